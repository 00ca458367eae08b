/*
 * Opens the menu with OpenMenu and drives it with clicks, drags and the back key. It checks coins,
 * unlock flags in PlayerPrefs, button states, popup heights and requests to the platform. A popup
 * at y 0.5 is shown, while 1.5 and 2 are the heights it is parked at after closing.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The main menu's sliders, purchases, shops, settings and back key.
public class MenuTests : MenuTest
{
	static float Y(GameObject popUp) { return popUp.transform.position.y; }

	[Fact]
	public void GunSliderPagesToALockedGunWhichBuyUnlocksOrShowsLowBalance()
	{
		OpenMenu();
		// Only the first gun and the first environment start unlocked, and the coin sums below
		// show a start of 2000.
		Assert.Equal(1, PlayerPrefs.GetInt("Gun_1Enabled") * PlayerPrefs.GetInt("Envornment_1Enabled"));
		Assert.True(Menu._StartBttn.isEnabled() && !Menu._UnLockBttn.isEnabled());
		Assert.Equal(Color.white, Menu._Dots[0].color);
		Assert.Equal(new[] { true, true, true, true, false }, Menu._SliderVartualBtn.Take(5).Select(button => button.isEnabled()));
		// Paging left reaches the Mauser, which is locked: Unlock replaces Start and the second
		// dot turns white.
		Drag(-200);
		Assert.True(!Menu._StartBttn.isEnabled() && Menu._UnLockBttn.isEnabled());
		Assert.Equal(new[] { Menu._DotsColor[0], Color.white }, Menu._Dots.Take(2).Select(dot => dot.color));
		Assert.Contains("Slider", EngineLoop.SoundsPlayed);
		Click(Menu._UnLockBttn);
		Run(0.3f);
		Assert.Equal("Buy Gun for 1500 Coins", Menu._GunUnLockPrice.text);
		Assert.Equal("Mauser", Menu._GunName.text);
		Click(Menu.mBuyBtton);
		Run(0.3f);
		// 2000 - 1500 leaves 500, and the purchase popup returns to 1.5.
		Assert.Equal(500, Coins);
		Assert.Equal(1, PlayerPrefs.GetInt("Gun_2Enabled"));
		Assert.True(Menu._StartBttn.isEnabled());
		Assert.Equal(1.5f, Y(Menu.mPurchasePopUp), 3);
		// The Savage costs 2500, more than the 500 left, so nothing is bought and the low-balance
		// popup rises to 0.5.
		Drag(-200);
		Click(Menu._UnLockBttn);
		Run(0.3f);
		Click(Menu.mBuyBtton);
		Run(0.3f);
		Assert.Equal(500, Coins);
		Assert.Equal(0, PlayerPrefs.GetInt("Gun_3Enabled"));
		Assert.Equal(0.5f, Y(Menu.mLowBalanceMsgPopUp), 3);
	}

	[Fact]
	public void EnvironmentSliderUnlocksAndPlayLoadsTheGameWithTheGun()
	{
		GameObject gamePlay = Child("GamePlay", mPrefabs.transform);
		gamePlay.AddComponent<SceneBase>();
		OpenMenu(gamePlay);
		Click(Menu._StartBttn);
		Run(0.4f);
		Assert.Equal(MainMenuItemsManager.eSlider.Envornment, Menu._emSlider);
		Assert.True(Menu._PlayBttn.isEnabled());
		Drag(-200);
		Assert.True(!Menu._PlayBttn.isEnabled() && Menu._UnLockEnvBtn.isEnabled());
		Click(Menu._UnLockEnvBtn);
		Run(0.3f);
		// The label is built from the price of Forest2, which is 1000 × 1.
		Assert.Equal("Buy Environment for  \n1000 Coins", Menu._GunUnLockPrice.text);
		Click(Menu.mBuyBtton);
		Run(0.3f);
		// 2000 - 1000 leaves 1000.
		Assert.Equal(1000, Coins);
		Click(Menu._PlayBttn);
		// Half a second into loading, the bar shows 10% to 50% and a tip. Three seconds in, the
		// game scene runs with the second environment's music and weapon 0 saved.
		Run(0.5f);
		int percent = int.Parse(Menu._LoadingPlayAreaObj._ParcentageTxt.text.TrimEnd('%'));
		Assert.InRange(percent, 10, 50);
		Assert.StartsWith("Tip: ", Menu._LoadingPlayAreaObj._LoadingMsg.text);
		Assert.True(Menu._LoadingPlayAreaObj._LoadingMsg.text.Length > 10);
		Run(2.5f);
		Assert.Equal(0, PlayerPrefs.GetInt("WeaponToLoad"));
		Assert.True(Playing("EnvornmentMusic2"));
		Assert.NotNull(Clone("GamePlay"));
	}

	[Fact]
	public void MagazineShopSellsPacksAndTheVideoMagazineOrShowsLowBalance()
	{
		OpenMenu();
		GameDataManager._instances.SetTotalCoins(8000);
		int[] packs = { 10, 30, 50 }, prices = { 2000, 3000, 5000 };
		// Each round opens the magazine shop for the first gun and buys one pack. The pack of 10,
		// 30 or 50 costs 2000, 3000 or 5000, and both the coin and magazine displays update at
		// once.
		for (int i = 0; i < 3; i++)
		{
			int magazines = GameDataManager._instances.GetNoOfMagazine_1(), coins = Coins;
			Click(Menu.AddMagazineBtn1);
			Run(0.3f);
			Assert.Equal(magazines.ToString(), Menu._TotalMagazineForSelectedGunDisply.text);
			Click(new[] { Menu.MagazineBuy2, Menu.MagazineBuy3, Menu.MagazineBuy4 }[i]);
			Assert.Equal(magazines + packs[i], GameDataManager._instances.GetNoOfMagazine_1());
			Assert.Equal(coins - prices[i], Coins);
			Assert.Equal(Coins.ToString(), Menu.mCoins.text);
			Assert.Equal((magazines + packs[i]).ToString(), Menu._TotalMagazine[0].text);
			PressEscape();
			Run(0.3f);
		}
		Click(Menu.AddMagazineBtn1);
		Run(0.3f);
		// The video magazine asks the platform for video ad "2". After it, the first gun has 91
		// magazines and no coins are left.
		Click(GameObject.Find("BuyMagazineBtn1").transform);
		Assert.True(Sent(eEXTERNAL_REQ_TYPE.Show_Video_Ads, "2"));
		Assert.Equal(91, GameDataManager._instances.GetNoOfMagazine_1());
		Assert.Equal(0, Coins);
		PressEscape();
		Run(0.3f);
		Click(Menu.AddMagazineBtn1);
		Run(0.3f);
		Click(Menu.MagazineBuy2);
		Run(0.3f);
		Assert.Equal(0.5f, Y(Menu.mLowBalanceMsgPopUp), 3);
		// A pack bought with no coins raises the low-balance popup with Yes and No active and Ok
		// disabled.
		Assert.True(Menu.LowBalanceMsgYesBtn.isEnabled() && Menu.LowBalanceMsgNoBtn.isEnabled() && !Menu._Obj.OkBtn.isEnabled());

		// After a relaunch the spent coins are still gone. On the second gun, the magazine button
		// raises the purchase popup to 0.5 instead.
		Relaunch();
		Run(0.1f);
		GameDirector.Instance.LoadFromStart = true;
		Click(GameObject.Find("PlayBtn").transform);
		Run(0.3f);
		Drag(-200);
		Click(Menu.AddMagazineBtn1);
		Run(0.3f);
		Assert.Equal(0.5f, Y(Menu.mPurchasePopUp), 3);
	}

	[Fact]
	public void CoinStoreShowsItsRowsAnswersUnpaidAndTheVideoGivesCoins()
	{
		OpenMenu();
		CoinStoreDataSetter store = Menu.mBuyCoinsPopUp.GetComponent<CoinStoreDataSetter>();
		// The store rows show the coin, dollar and discount values set up in BuildWorld.
		Assert.Equal(new[] { "1000", "For  $  1.99", "20%" }, new[] { store._CoinValueTxt[0].text, store._DolarValueTxt[1].text, store._DiscountTxt[2].text });
		for (int i = 1; i <= 4; i++)
		{
			Click(Menu.AddCoinBtn);
			Run(0.3f);
			Click(GameObject.Find("BuyCoinBtn" + i + "Bg").transform);
			// Until purchases succeed, each row only sends an InAppConsumable request with its row
			// number from 1 to 4, and the coins stay at 2000.
			Assert.True(Sent(eEXTERNAL_REQ_TYPE.InAppConsumable, i.ToString()));
			Assert.Equal(2000, Coins);
			PressEscape();
			Run(0.3f);
		}
		Click(GameObject.Find("1_1_Video_BG").transform);
		// The video adds 100 coins.
		Assert.Equal(2100, Coins);
		Assert.Equal("2100", Menu._TotalCoin.text);
		Platform.PurchasesSucceed = true;
		Click(GameObject.Find("BuyCoinBtn2Bg").transform);
		// Once purchases succeed, row 2 adds 3000: 2100 + 3000 = 5100.
		Assert.Equal("5100", Menu._TotalCoin.text);
	}

	[Fact]
	public void ControlSchemeFollowsTheCounterOnEntryAndOnItsButtons()
	{
		OpenMenu();
		Click(Menu._JoisticBtn);
		Assert.Equal(2, GameDataManager._instances.ControlSelecte);
		Assert.True(!Menu._JoisticBtn.isEnabled() && Menu._AccelarationBtn.isEnabled());
		Click(Menu._AccelarationBtn);
		// After the two clicks, SniperCtr reads 2 and ControlSelecte is back at 1, with the
		// joystick button enabled again.
		Assert.Equal(new[] { 2, 1 }, new[] { PlayerPrefs.GetInt("SniperCtr"), GameDataManager._instances.ControlSelecte });
		Assert.True(Menu._JoisticBtn.isEnabled() && !Menu._AccelarationBtn.isEnabled());
		PlayerPrefs.SetInt("SniperCtr", 3);
		PressEscape();
		Run(0.3f);
		Click(GameObject.Find("PlayBtn").transform);
		Run(0.3f);
		// With SniperCtr saved as 3 before the menu opens again, the joystick button shows as
		// chosen once more.
		Assert.True(!Menu._JoisticBtn.isEnabled() && Menu._AccelarationBtn.isEnabled());
	}

	[Fact]
	public void EffectsAndMusicButtonsFlipTheirSettings()
	{
		// Effects off and music on: the music buttons on entry follow the music flag.
		PlayerPrefs.SetInt("IsFirstTime", 1);
		PlayerPrefs.SetInt("IsMusicEnable", 1);
		OpenMenu();
		Assert.True(Menu.mMusicsOnButton.activeSelf && !Menu.mMusicsOffButton.activeSelf);
		Assert.True(Playing("BgMusic"));
		Click(Menu.mSFXOffBtn.transform);
		// Clicking the effects-off button sets IsSoundEnable to 1.
		Assert.Equal(1, PlayerPrefs.GetInt("IsSoundEnable"));
		EngineLoop.SoundsPlayed.Clear();
		Click(Menu.mSFXOnBtn.transform);
		PlayAudioSounds.Instance.playSound("Button");
		// SoundsPlayed was cleared, and after the effects-on click it holds only the direct
		// playSound call.
		Assert.Equal(new[] { "Button" }, EngineLoop.SoundsPlayed);
		Click(Menu.mMusicsOnButton.transform);
		// Music off clears the flag and stops BgMusic, and music on restores both.
		Assert.Equal(0, PlayerPrefs.GetInt("IsMusicEnable"));
		Assert.False(Playing("BgMusic"));
		Click(Menu.mMusicsOffButton.transform);
		Assert.Equal(1, PlayerPrefs.GetInt("IsMusicEnable"));
		Assert.True(Playing("BgMusic"));
	}

	[Fact]
	public void SensitivityBarFollowsThePointerWithinItsLimitsAndIsSaved()
	{
		OpenMenu();
		// The limits sit at x 0.2 and 0.8 at the pointer's height.
		Menu._LeftLimitImg.transform.position = new Vector3(0.2f, 0.25f, 0);
		Menu._RightLimitImg.transform.position = new Vector3(0.8f, 0.25f, 0);
		Click(Menu.SettingBtn);
		Run(0.3f);
		Input.SetMouseButton(0, true);
		// The pointer moves to 0.5, 0.6, 0.1 and 0.9 of the width, and the bar clamps to 0.2–0.8,
		// so 0.1 gives 0.2 and 0.9 gives 0.8.
		foreach (float x in new[] { 0.5f, 0.6f, 0.1f, 0.9f })
		{
			Input.SetMousePosition(new Vector3(x * 1280, 0.25f * 720, 0));
			EngineLoop.Step(Frame);
			Assert.Equal(Mathf.Clamp(x, 0.2f, 0.8f), Menu.SettingScale.transform.position.x, 3);
		}
		Input.SetMouseButton(0, false);
		EngineLoop.Step(Frame);
		Menu.mColseSettingBtton.transform.position = new Vector3(0.9f, 0.9f, 0);
		Click(Menu.mColseSettingBtton);
		// The last position, 0.8, is saved, and SetAccrationSpeed then gives a gun movement of
		// 200.
		Assert.Equal(0.8f, PlayerPrefs.GetFloat("AccelerationBarXaxis"), 3);
		GunLevels._instances.SetAccrationSpeed();
		Assert.Equal(200, GunLevels._instances._currentGunMovement, 3);
	}

	[Fact]
	public void SettingsButtonsReachThePlatform()
	{
		OpenMenu();
		Click(Menu.AddRemoveBtn);
		// Remove-ads sends non-consumable request "1", and GetAddsBool reads 0 afterwards.
		Assert.True(Sent(eEXTERNAL_REQ_TYPE.InAppNonConsumable, "1"));
		Assert.Equal(0, GameDataManager._instances.GetAddsBool());
		Click(GameObject.Find("5_3_GameCenter_Button").transform);
		Assert.True(Sent(eEXTERNAL_REQ_TYPE.Show_Score, ""));
		Click(Menu._OptOutOn.transform);
		// Opt-out On sends MicStatus "1" and swaps in the Off button. Off sends "0" and swaps
		// back.
		Assert.True(Sent(eEXTERNAL_REQ_TYPE.MicStatus, "1") && Menu._OptOutOff.activeSelf && !Menu._OptOutOn.activeSelf);
		Click(Menu._OptOutOff.transform);
		Assert.True(Sent(eEXTERNAL_REQ_TYPE.MicStatus, "0") && Menu._OptOutOn.activeSelf && !Menu._OptOutOff.activeSelf);
		Click(GameObject.Find("PrivacyPolicy").transform);
		// The privacy item opens a page, which is recorded in EngineLoop.OpenedURL.
		Assert.Equal("http://studio.example/privacy-policy/", EngineLoop.OpenedURL);
	}

	[Fact]
	public void BackKeyClosesTheOpenPopUpOrGoesBackASlider()
	{
		OpenMenu();
		Click(Menu._StartBttn);
		Run(0.4f);
		// Back from the environment slider returns to the gun slider at its 0.55 rest height.
		PressEscape();
		Run(0.4f);
		Assert.Equal(MainMenuItemsManager.eSlider.Gun, Menu._emSlider);
		Assert.Equal(0.55f, Y(Menu.mSliderForGun), 3);
		Drag(-200);
		Click(Menu._UnLockBttn);
		Run(0.3f);
		// The back key closes the purchase popup, and below it the settings popup, each to 1.5.
		PressEscape();
		Run(0.3f);
		Assert.Equal(1.5f, Y(Menu.mPurchasePopUp), 3);
		Click(Menu.SettingBtn);
		Run(0.3f);
		PressEscape();
		Run(0.3f);
		Assert.Equal(1.5f, Y(Menu.mSettingPopUp), 3);
		// Paging back to the first gun with TotalCoin at 0 makes the pack raise low balance over
		// the magazine shop. A single back key parks both popups at 2.
		Drag(200);
		PlayerPrefs.SetInt("TotalCoin", 0);
		Click(Menu.AddMagazineBtn1);
		Run(0.3f);
		Click(Menu.MagazineBuy2);
		Run(0.3f);
		PressEscape();
		Run(0.3f);
		Assert.Equal(new[] { 2f, 2f }, new[] { Y(Menu.mBuyMagazinePopUp), Y(Menu.mLowBalanceMsgPopUp) });
		// With no popup left open, the back key leaves the menu for the main page.
		PressEscape();
		Run(0.3f);
		Assert.NotNull(Clone("MainPageItemsManager"));
		Assert.Null(Clone("MainMenuItemsManager"));
	}
}
