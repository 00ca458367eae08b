/*
 * Shoots animals in the gameplay clone, using AnimalInFront to wait for a target and moving the
 * weapon camera to aim. The first test follows a body shot through its sound, death animation,
 * payment, fade and return to the pool. It then checks a head shot and a miss on scenery. The
 * second test fires directly and through the HUD button at short gaps and counts the bullets left
 * in the cartridge.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// A hit kills the animal and pays for it, a miss costs a life; the recoil and the fire button
// limit the rate of fire.
public class ShootingTests : PlayTest
{
	[Fact]
	public void BodyAndHeadShotsKillAndPayAndAMissCostsALife()
	{
		PlayerPrefs.SetInt("NoOfMagazine_1", 3);
		mLevels._level[0]._levelUpLimit = 5;
		Play();
		NormalDuck deer = AnimalInFront();
		int coins = Coins;
		EngineLoop.SoundsPlayed.Clear();
		Fire();
		Run(0.15f);
		Assert.Contains("Gun1Fire", EngineLoop.SoundsPlayed);
		Assert.True(deer.GetComponent<Animation>().IsPlaying("Die"));
		Assert.Equal("Killed", deer.tag);
		// The body shot pays 40. After the head shot the total gain is 100, so the head shot added
		// 60.
		Assert.Equal(coins + 40, Coins);
		Assert.Equal(new[] { "1", Coins.ToString() }, new[] { Hud.mDucksKilledText.text, Hud.mCoinRemainingText.text });
		Material skin = deer.transform.GetChild(0).GetComponent<Renderer>().material;
		Run(3.2f);
		// The dead deer's material fades below full alpha after 3.2 s.
		Assert.True(skin.color.a < 1);
		Run(1.2f);
		// After 1.2 s more, its root is back in the pool and its model is on layer 15.
		Assert.Contains(deer.transform.parent.gameObject, DucksManager.Instance.mArrNormalDucksPool.Cast<GameObject>());
		Assert.Equal(15, deer.transform.GetChild(0).gameObject.layer);

		WeaponCamera.position = new Vector3(7, -50, 0);
		AnimalInFront();
		Fire();
		Assert.Equal(coins + 100, Coins);
		Assert.Equal(1, GameDirector.Instance._TotalHeadShoot);

		// A hit on scenery that is no animal is a miss.
		WeaponCamera.position = new Vector3(0, 100, 0);
		// The tree's collider sits in front of the raised camera; hitting something with no animal
		// on it counts as a miss and turns the first life icon to mTypeOfLife[0].
		new GameObject("Tree").AddComponent<BoxCollider>().transform.position = new Vector3(0, 100, 50);
		Fire();
		Assert.Equal(1, Weapons.NoOfBulletMised);
		Assert.Same(Hud.mTypeOfLife[0], Hud.mLifeCollection[0].texture);
		Assert.NotNull(Clone("MissMessage"));
	}

	[Fact]
	public void RecoilAndTheFireButtonHoldTheNextShot()
	{
		// A limit of 10 lets the misses below pass without opening the revive popup.
		mPlayScene.GetComponent<GamePlayScene>().GameOverLimit = 10;
		Play();
		WeaponCamera.position = new Vector3(0, 100, 0);
		Weapons.fireCurrentWeapon();
		Weapons.fireCurrentWeapon();
		// Two calls in the same frame fire only once, taking the cartridge from 5 to 4.
		Assert.Equal(4, Rifle.BulletsRemainingInCatridge);
		Run(0.16f);
		Weapons.fireCurrentWeapon();
		Assert.Equal(3, Rifle.BulletsRemainingInCatridge);
		Run(0.16f);
		Click(Hud.mFireWeaponButton.transform);
		Run(0.16f);
		Click(Hud.mFireWeaponButton.transform);
		// Of two clicks 0.16 s apart, only one fires, taking the cartridge from 3 to 2.
		Assert.Equal(2, Rifle.BulletsRemainingInCatridge);
		Run(0.16f);
		Click(Hud.mFireWeaponButton.transform);
		Assert.Equal(1, Rifle.BulletsRemainingInCatridge);
	}
}
