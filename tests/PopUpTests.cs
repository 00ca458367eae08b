/*
 * Drives the cloned gameplay scene through its popups by pressing buttons by name, running game
 * time, then checking which popups exist, the coin total and the platform requests sent.
 * MissUntilRevive is the shared way in: it fires three misses to reach the revive popup. Paying
 * for revive, refusing it or letting its timer run out leads to the coin store or game over, and
 * the game-over and pause buttons leave for the menu or a fresh "GamePlay" clone. Coin checks
 * start from the 2000 coins held after Play: 1900 after a first revive, and 2100 after a game over
 * that pays one head shot.
 */
using UnityEngine;
using Xunit;

// Pause, revive, game over and the in-game shops.
public class PopUpTests : PlayTest
{
	// Misses until the miss limit, which opens the revive popup 0.7 s after the pause.
	static GameReviveGUIScript MissUntilRevive()
	{
		// At y 100 the camera faces nothing, so every shot misses; the loop stops at the third
		// miss, the scene's GameOverLimit.
		WeaponCamera.position = new Vector3(0, 100, 0);
		while (Weapons.NoOfBulletMised < 3)
			Fire();
		// The popup is absent right after the third miss. Together with the last Fire's 0.3 s, the
		// 0.6 s run takes about 0.9 s past the click.
		Assert.Null(PopUp<GameReviveGUIScript>());
		Run(0.6f);
		return PopUp<GameReviveGUIScript>();
	}

	[Fact]
	public void PausePopUpResumesRestartsOrGoesToTheMenu()
	{
		Play();
		Press(Hud, "PauseButton");
		// Pausing asks for a full-screen ad with "2" and stops both the animals and the fire
		// button.
		Assert.True(Sent(eEXTERNAL_REQ_TYPE.Show_FullScreen_Ads, "2"));
		Assert.False(DucksManager.Instance.enabled || Hud.mFireWeaponButton.GetComponent<GUIItemButton>().isEnabled());
		Run(0.5f);
		// Within 0.5 s the alpha layer fades from 0 to 0.9, compared to three decimals.
		Assert.Equal(0.9f, GameObject.Find("PopUpAlphaLayer").GetComponent<GUITexture>().color.a, 3);
		Press(PopUp<GamePausedItemsManager>(), "ResumeButton");
		Run(0.3f);
		Assert.True(DucksManager.Instance.enabled);
		PressEscape();
		Run(0.3f);
		GameObject scene = Clone("GamePlay");
		Press(PopUp<GamePausedItemsManager>(), "RestartButton");
		Run(0.3f);
		// Unity's == treats a destroyed object as null, so this shows the old clone is gone and a
		// new one exists.
		Assert.True(scene == null && Clone("GamePlay") != null);
		Run(0.6f);
		Press(Hud, "PauseButton");
		Run(0.3f);
		Press(PopUp<GamePausedItemsManager>(), "MenuButton");
		Run(0.3f);
		Assert.NotNull(Clone("MainMenu"));
	}

	[Fact]
	public void BackKeyTwiceInAPauseResumesOnce()
	{
		Play();
		PressEscape();
		Run(0.3f);
		PressEscape();
		// The two back presses come with no frame between them, yet the game should resume only
		// once.
		PressEscape();
		Run(0.3f);
		Assert.Null(PopUp<GamePausedItemsManager>());
		Assert.True(DucksManager.Instance.enabled);
	}

	[Fact]
	public void ReviveCostsMoreEachTimeOrLeadsToTheCoinStoreOrGameOver()
	{
		PlayerPrefs.SetInt("NoOfMagazine_1", 3);
		Play();
		GameReviveGUIScript revive = MissUntilRevive();
		// The first revive costs 100 and the second 200.
		Assert.Equal("Continue For 100", revive._ReviveAmount.text);
		Run(5);
		Assert.Equal("5", revive._TimerText.text);
		Press(revive, "YesBtn");
		Run(0.3f);
		// Paying 100 from the 2000 held leaves 1900; the misses reset to 0 and the first life icon
		// returns to mTypeOfLife[1].
		Assert.Equal(1900, Coins);
		Assert.Equal(0, Weapons.NoOfBulletMised);
		Assert.Same(Hud.mTypeOfLife[1], Hud.mLifeCollection[0].texture);
		Assert.True(DucksManager.Instance.enabled);

		revive = MissUntilRevive();
		Assert.Equal("Continue For 200", revive._ReviveAmount.text);
		// 150 is below the 200 the second revive costs, so Yes opens the low-balance panel and
		// disables the revive Yes button.
		PlayerPrefs.SetInt("TotalCoin", 150);
		Run(0.2f);
		Press(revive, "YesBtn");
		Assert.True(revive._LowBalanceNoBtn.gameObject.activeSelf && !revive._ReviveYesBtn.isEnabled());
		Press(revive, "LowBalanceYesBtn");
		Run(0.3f);
		Press(PopUp<BuyCoinPupUp>(), "CloseBuyCoinPupUp");
		Run(1);
		revive = PopUp<GameReviveGUIScript>();
		// Closing the coin store without buying goes back to the revive popup with 150 coins. Its
		// timer then reaches "0" and game over opens.
		Assert.Equal(150, Coins);
		Run(11.2f);
		Assert.Equal("0", revive._TimerText.text);
		Assert.NotNull(PopUp<GameOverItemsManager>());
	}

	[Fact]
	public void BackKeyOnTheRevivePopUpEndsTheGameOnce()
	{
		Play();
		// One head shot makes game over pay 100, so 2000 becomes 2100. Single ad and score
		// requests show that the back key ends the game only once.
		GameDirector.Instance._TotalHeadShoot = 1;
		MissUntilRevive();
		Run(0.2f);
		PressEscape();
		Run(0.5f);
		Assert.Single(Platform.Requests, r => r.Key == eEXTERNAL_REQ_TYPE.Show_FullScreen_Ads && r.Value == "3");
		Assert.Single(Platform.Requests, r => r.Key == eEXTERNAL_REQ_TYPE.Send_Score);
		Assert.Equal(2100, Coins);
	}

	[Theory]
	[InlineData("MenuButton", "MainMenu")]
	[InlineData("RestartButton", "GamePlay")]
	public void GameOverShowsTheScorePaysHeadShotsAndLeaves(string button, string scene)
	{
		Play();
		// At y -50 AnimalInFront finds a deer and one shot kills it, so game over shows 1 kill, a
		// best of 1 and a bonus of "100".
		WeaponCamera.position = new Vector3(0, -50, 0);
		AnimalInFront();
		Fire();
		Run(0.2f);
		int coins = Coins;
		Press(MissUntilRevive(), "NoBtn");
		Run(0.1f);
		GameOverItemsManager over = PopUp<GameOverItemsManager>();
		Assert.True(Sent(eEXTERNAL_REQ_TYPE.Show_FullScreen_Ads, "3") && Sent(eEXTERNAL_REQ_TYPE.Send_Score, "1") && Sent(eEXTERNAL_REQ_TYPE.RateApplication, ""));
		Assert.Equal(new[] { "1", "1", "100" }, new[] { over.mDucksKilledText.text, over.mBestKillText.text, over._BonusCoinForHeadSot.text });
		Assert.Equal(1, GameDataManager._instances.GetBestKill());
		Assert.Equal(coins + 100, Coins);
		GameObject playScene = Clone("GamePlay");
		HudLayerItemsManager hud = Hud;
		Renderer background = GameObject.Find("BackGround").GetComponent<Renderer>();
		Press(over, button);
		Run(0.3f);
		// The old scene still exists 0.3 s after the first press. The button is pressed again, and
		// 0.3 s later the old scene is gone and the target scene exists.
		Assert.True(playScene != null);
		Run(0.2f);
		Press(over, button);
		if (button == "RestartButton")
			Assert.True(background.material == over.BgMaterial[0] && hud.mLifeCollection[0].texture == hud.mTypeOfLife[1]);
		Run(0.3f);
		Assert.True(playScene == null && Clone(scene) != null);
	}

	[Fact]
	public void InGameMagazineShopSellsPacksAndSendsLowBalanceToTheCoinStore()
	{
		Play();
		GameDataManager._instances.SetTotalCoins(8000);
		Press(Hud, "AddMagazineButton");
		Run(0.6f);
		BuyMagazineGUIItemManagerScript shop = PopUp<BuyMagazineGUIItemManagerScript>();
		Assert.Equal("0", shop._TotalMagazineInSelectedGun.text);
		Run(0.2f);
		foreach (int pack in new[] { 2, 3, 1, 4 })
			Press(shop, "BuyMagazineBtn" + pack);
		Assert.True(Sent(eEXTERNAL_REQ_TYPE.Show_Video_Ads, "2"));
		Assert.Equal(91, GameDataManager._instances.GetNoOfMagazine_1());
		Assert.Equal("91", shop._TotalMagazineInSelectedGun.text);
		Assert.Equal(0, Coins);
		// With 0 coins the purchase opens the low-balance panel, offering Yes and No but not Ok.
		Press(shop, "BuyMagazineBtn2");
		Assert.True(shop._BalanceLowMsgBG.gameObject.activeSelf && !shop._Buy2.isEnabled());
		Assert.True(shop._YesBtn.isEnabled() && shop._NoBtn.isEnabled() && !shop._OkBtn.isEnabled());
		Press(shop, "YesBtn");
		Run(0.3f);
		BuyCoinPupUp store = PopUp<BuyCoinPupUp>();
		// Each coin pack sends an InAppConsumable request with its number; the coins stay at 0
		// because nothing answers the request.
		for (int i = 1; i <= 4; i++)
		{
			Press(store, "BuyCoinBtn" + i);
			Assert.True(Sent(eEXTERNAL_REQ_TYPE.InAppConsumable, i.ToString()));
		}
		Assert.Equal(0, Coins);
		Press(store, "CloseBuyCoinPupUp");
		Run(0.3f);
		shop = PopUp<BuyMagazineGUIItemManagerScript>();
		// With a Custom build, low balance offers only Ok. Closing it resumes play with the
		// reloading image and the animals enabled.
		Platform.BuildType = eEXTERNAL_Build_Type.Custom;
		Run(0.2f);
		Press(shop, "BuyMagazineBtn2");
		Assert.True(!shop._YesBtn.isEnabled() && shop._OkBtn.isEnabled());
		Press(shop, "LowBalancePopUpClose");
		Run(0.3f);
		Assert.True(Hud.mReloadingTextImage.enabled && DucksManager.Instance.enabled);
	}
}
