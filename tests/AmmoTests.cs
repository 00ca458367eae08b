/*
 * Plays with one magazine and fires until the cartridge and then the magazine run out, checking in
 * turn the bullet icon, the reload image, the reload popup, the magazine popup and the game-over
 * popup.
 */
using UnityEngine;
using Xunit;

// The cartridge, its icon, the automatic reload and the reload popup.
public class AmmoTests : PlayTest
{
	[Fact]
	public void EmptyCartridgeReloadsFromAMagazineOrAsksForOne()
	{
		PlayerPrefs.SetInt("NoOfMagazine_1", 1);
		mPlayScene.GetComponent<GamePlayScene>().GameOverLimit = 20;
		Play();
		Assert.Equal(5, Rifle.BulletsRemainingInCatridge);
		Assert.Equal(1, GameDataManager._instances.GetNoOfMagazine_1());
		WeaponCamera.position = new Vector3(0, 100, 0);
		Fire(4);
		// Four of five shots select the second bullet icon; the fifth empties the cartridge and
		// shows the reloading image.
		Assert.Same(Hud.mBulletTupe[1], Hud.mBulletTexture.texture);
		Fire();
		Assert.True(Hud.mReloadingTextImage.enabled);
		Run(0.3f);
		Assert.Equal(5, Rifle.BulletsRemainingInCatridge);
		Assert.Equal(0, GameDataManager._instances.GetNoOfMagazine_1());
		Assert.False(Hud.mReloadingTextImage.enabled);
		Fire(5);
		ReloadPopUpItemManager reload = PopUp<ReloadPopUpItemManager>();
		Assert.False(DucksManager.Instance.enabled);
		Press(reload, "YesBtn");
		// The magazine popup is expected between 0.4 and 0.6 s after Yes is pressed.
		Run(0.4f);
		Assert.Null(PopUp<BuyMagazineGUIItemManagerScript>());
		Run(0.2f);
		Assert.NotNull(PopUp<BuyMagazineGUIItemManagerScript>());
		Run(0.2f);
		Press(PopUp<BuyMagazineGUIItemManagerScript>(), "MagazinePopUPClose");
		Run(0.3f);
		Press(PopUp<ReloadPopUpItemManager>(), "NoBtn");
		Run(0.3f);
		Assert.NotNull(PopUp<GameOverItemsManager>());
	}
}
