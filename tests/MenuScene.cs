// The main menu scene as the game holds it, for the menu jobs' tests: the objects beside the scenes
// (GameDataManager, GunLevels, EnvornmentManager, PlayAudioSounds), a GameDirector whose first scene is
// "MainMenu", and that scene with its screen manager, bonus timer, cameras and background.
using System.Reflection;
using UnityEngine;

/// <summary>
/// Scenes and screens are built under the inactive holder from Holder. Their running copies are
/// looked up by name, through Clone for the "(Clone)" ones.
/// </summary>
public abstract class MenuTest : GameTest
{
	protected GameObject mPrefabs;
	protected GameObject mMenuScene;

	/// <summary>
	/// One AudioClip is made per name, in this order. Playing compares the playing clip's name with
	/// these.
	/// </summary>
	protected static readonly string[] Clips = { "Button", "Slider", "BgMusic", "EnvornmentMusic1", "EnvornmentMusic2",
		"MagazineBtn", "CoinBtn", "Gun1Fire", "Gun1Reload", "Deer" };

	protected MenuTest()
	{
		// The base constructor runs first, resetting the engine and wiping preferences, so
		// BuildWorld starts from an empty world.
		BuildWorld();
	}

	// A new launch: the world is built again and the saved preferences are kept.
	protected void Relaunch()
	{
		EngineLoop.Reset();
		BuildWorld();
		// Director must come after BuildWorld so that it registers the new mMenuScene. The caller
		// then runs the frames.
		Director(mMenuScene);
	}

	void BuildWorld()
	{
		mPrefabs = Holder();
		GameDataManager data = new GameObject("GameDataManager").AddComponent<GameDataManager>();
		// Four coin-store rows. MenuTests expects "1000" in row 0, "For  $  1.99" in row 1 and
		// "20%" in row 2, and row 2 of the store adds the 3000 coins of _CoinsValue[1].
		data._CoinsValue = new[] { 1000, 3000, 6000, 10000 };
		data._DiscountValue = new[] { 0, 10, 20, 30 };
		data._Dolor = new[] { 0.99f, 1.99f, 2.99f, 4.99f };
		GunLevels guns = new GameObject("GunLevels").AddComponent<GunLevels>();
		// Gun prices are 0, 1500, 2500 and 4000. With 2000 start coins, MenuTests buys the Mauser
		// and is then 2000 short for the Savage.
		guns._level = new[] { Gun("Winchester", 0, GunLevelManager.eZoomType.OneX), Gun("Mauser", 1500, GunLevelManager.eZoomType.FourX),
			Gun("Savage", 2500, GunLevelManager.eZoomType.twoX), Gun("Modern", 4000, GunLevelManager.eZoomType.FourX) };
		EnvornmentManager environments = new GameObject("EnvornmentManager").AddComponent<EnvornmentManager>();
		environments._EnvornmentData = new EnvornmentData[4];
		// Environment i+1 costs 1000×i, so Forest1 is free and Forest2 costs 1000.
		for (int i = 0; i < 4; i++)
			environments._EnvornmentData[i] = new EnvornmentData { EnvornmentName = "Forest" + (i + 1), EnvornmentPrice = 1000 * i };
		PlayAudioSounds audio = new GameObject("PlayAudioSounds").AddComponent<PlayAudioSounds>();
		audio._Clips = System.Array.ConvertAll(Clips, name => new AudioClip { name = name });
		GameObject camera = new GameObject("Main Camera");
		// The tag lets Camera.main return this camera.
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		mMenuScene = BuildMenuScene();
	}

	static GunLevelManager Gun(string name, int price, GunLevelManager.eZoomType zoom)
	{
		// Every gun gets five bullets, three magazines at 100 each, a 0.5 s reload and a 0.3 s
		// firing interval.
		return new GunLevelManager { _GunName = name, NumberOfBullet = 5, GunReloadingTime = 0.5f, FireingFrequncy = 0.3f,
			TotalNoOfMagazine = 3, MagazinePrice = 100, GunPrice = price, _currenZoomType = zoom };
	}

	protected GameDirector Director(params GameObject[] scenes)
	{
		GameDirector director = new GameObject("GameDirector").AddComponent<GameDirector>();
		// Each scene is registered under its object's name. An empty call throws at scenes[0],
		// because the first scene is the one started first.
		director.mArrScenes = System.Array.ConvertAll(scenes, scene => new SceneData { _scenePrefab = scene, _sceneName = scene.name });
		director.mFirstScene = scenes[0].name;
		return director;
	}

	// From the main page to the menu, as Play does once the daily bonus was seen; extra scenes join the list.
	protected void OpenMenu(params GameObject[] scenes)
	{
		// The menu scene goes first so that it is the starting scene, and the extra scenes follow
		// it.
		GameObject[] all = new GameObject[scenes.Length + 1];
		all[0] = mMenuScene;
		scenes.CopyTo(all, 1);
		Director(all);
		Run(0.1f);
		// This is set once the main page is up. With it, Play opens the menu rather than the daily
		// bonus, as MainPageTests shows.
		GameDirector.Instance.LoadFromStart = true;
		Click(GameObject.Find("PlayBtn").transform);
		Run(0.3f);
	}

	// Drags the pointer sideways by dx pixels low on the screen, as on a slider, and lets it settle.
	protected static void Drag(float dx)
	{
		// The point 640,72 is mid-width and a tenth of the height on the 1280 by 720 screen that
		// MenuTests assumes. Drag(-200) pages one item forward and Drag(200) one back.
		Input.SetMousePosition(new Vector3(640, 72, 0));
		Input.SetMouseButton(0, true);
		EngineLoop.Step(Frame);
		Input.SetMousePosition(new Vector3(640 + dx, 72, 0));
		EngineLoop.Step(Frame);
		Input.SetMouseButton(0, false);
		Run(0.25f);
	}

	GameObject BuildMenuScene()
	{
		// The scene holds the bonus timer, a popup camera, a water renderer and the screen
		// manager. The three screens sit beside it under the holder.
		GameObject scene = Child("MainMenu", mPrefabs.transform);
		scene.AddComponent<MainMenuScene>();
		GameObject timer = Child("BonusTimer", scene.transform);
		timer.AddComponent<WaitForBonus>();
		timer.AddComponent<BonusTimer>();
		Child("PopUpCamera", scene.transform).AddComponent<Camera>();
		Child("Water00", scene.transform).AddComponent<Renderer>();
		MainPageItemsManager mainPage = Add<MainPageItemsManager>("MainPageItemsManager", mPrefabs.transform);
		// PlayBtn is a named button so that tests can find it and click it.
		Button("PlayBtn", mainPage.transform);
		DailyBonusItemManager bonus = Child("DailyBonusItemManager", mPrefabs.transform).AddComponent<DailyBonusItemManager>();
		bonus._DayWiseBonus = new[] { 100, 200, 300, 400, 500, 600 };
		bonus._DayBttnTexture = new GUIItemButton[6];
		for (int i = 0; i < 6; i++)
		{
			// The day buttons are made and scaled before Fill. Fill fills only fields still null,
			// so they keep the names Day1Bg to Day6Bg and the 0.2 by 0.24 scale the pulse test
			// expects.
			bonus._DayBttnTexture[i] = Button("Day" + (i + 1) + "Bg", bonus.transform);
			bonus._DayBttnTexture[i].transform.localScale = new Vector3(0.2f, 0.24f, 1);
		}
		Fill(bonus);
		Button("No", bonus.transform);
		// The screens, in order, are the main page, the menu and the bonus.
		Add<MainMenuScreenManager>("MainMenuScreenManager", scene.transform).mArrScreens =
			new[] { mainPage.gameObject, BuildMenu().gameObject, bonus.gameObject };
		return scene;
	}

	MainMenuItemsManager BuildMenu()
	{
		// Add fills every field of the menu with placeholders first. Rename then gives those
		// placeholder objects the names the tests find and click.
		MainMenuItemsManager menu = Add<MainMenuItemsManager>("MainMenuItemsManager", mPrefabs.transform);
		Rename(menu, "_StartBttn=StartBtn", "_UnLockBttn=UnLockBtn", "_PlayBttn=PlayBtn", "_UnLockEnvBtn=UnlockEnvBtn",
			"mBuyBtton=BuyButton", "mCancelButton=CancelButton", "AddMagazineBtn1=Magazine_AddBtn", "MagazineBuy2=BuyMagazineBtn2",
			"MagazineBuy3=BuyMagazineBtn3", "MagazineBuy4=BuyMagazineBtn4", "CoinsBuyBtn1=BuyCoinBtn1Bg", "CoinsBuyBtn2=BuyCoinBtn2Bg",
			"CoinsBuyBtn3=BuyCoinBtn3Bg", "LowBalanceMsgYesBtn=Yes", "LowBalanceMsgNoBtn=No", "_AccelarationBtn=AccelarationBtn",
			"_JoisticBtn=JoisticBtn", "mSFXOnBtn=SFXButtonOn", "mSFXOffBtn=SFXButtonOff", "mMusicsOnButton=MusicsButtonOn",
			"mMusicsOffButton=MusicsButtonOff", "SettingBtn=5_1_Setting_Button", "mColseSettingBtton=CloseSettingPopUp",
			"AddRemoveBtn=5_2_RemoveAds_Button", "_OptOutOn=OptOutOn", "_OptOutOff=OptOutOff", "AddCoinBtn=1_1_Coins_AddButton",
			"BackBtn=BackBtnBg");
		// These are plain items rather than buttons, made only so tests can find them by name.
		foreach (string name in new[] { "1_1_Video_BG", "BuyMagazineBtn1", "BuyCoinBtn4Bg", "5_3_GameCenter_Button", "PrivacyPolicy", "CloseBuyCoinPupUp" })
			Item(name, menu.transform);
		// Rest heights: the gun slider at 0.55 and the environment slider at -0.45. The back-key
		// test expects the gun slider back at 0.55.
		menu.mSliderForGun.transform.position = new Vector3(0, 0.55f, 0);
		menu.mSliderForEnvornment.transform.position = new Vector3(0, -0.45f, 0);
		// A dim dot marks every other page and a white dot the current one, as MenuTests checks
		// after paging.
		menu._DotsColor = new[] { new Color(0.2f, 0.2f, 0.2f, 1), Color.white };
		// Each moving popup, slider and title gets the move, ease, callback and sequence actions.
		foreach (GameObject popUp in new[] { menu.mPurchasePopUp, menu.mBuyMagazinePopUp, menu.mSettingPopUp, menu.mBuyCoinsPopUp,
			menu.mSliderForGun, menu.mSliderForEnvornment, menu.mLowBalanceMsgPopUp, menu._GunsTitle, menu._EnvTitle })
		{
			popUp.AddComponent<CMoveTo>();
			popUp.AddComponent<CEaseExponential>();
			popUp.AddComponent<CCallFunc>();
			popUp.AddComponent<CSequence>();
		}
		menu.mAlphaLayer.gameObject.AddComponent<CChangeColorGUITexture>();
		foreach (GameObject slider in new[] { menu.mSliderForGun, menu.mSliderForEnvornment })
		{
			// Fill runs first, then Set replaces two private values: four pages per slider and a
			// speed of 50.
			GuiScroll scroll = Fill(slider.AddComponent<GuiScroll>());
			Set(scroll, "_TotalScreen", 4f);
			Set(scroll, "_Speed", 50f);
		}
		// The low-balance popup reuses the menu's Yes and No buttons plus a new Ok. Fill runs
		// after they are assigned, so they are kept.
		CustomLowBalancePopup lowBalance = menu.mLowBalanceMsgPopUp.AddComponent<CustomLowBalancePopup>();
		lowBalance.YesBtn = menu.LowBalanceMsgYesBtn;
		lowBalance.NoBtn = menu.LowBalanceMsgNoBtn;
		lowBalance.OkBtn = Button("Ok", menu.transform);
		menu._Obj = Fill(lowBalance);
		menu._LoadingPlayAreaObj = Fill(menu._LoadingScreenForPlayArea.AddComponent<LoadingPlayAreaBar>());
		// The loading bar gets a reference back to this menu.
		menu._LoadingPlayAreaObj._MainMenuObj = menu;
		CoinStoreDataSetter store = menu.mBuyCoinsPopUp.AddComponent<CoinStoreDataSetter>();
		store._CoinValueTxt = Texts("Coins", menu.mBuyCoinsPopUp.transform);
		store._DolarValueTxt = Texts("Dollars", menu.mBuyCoinsPopUp.transform);
		store._DiscountTxt = Texts("Discount", menu.mBuyCoinsPopUp.transform);
		Add<EnvornmentSelection3DEffect>("EnvornmentSelection3DEffect", menu.transform);
		return menu;
	}

	static GUIText[] Texts(string name, Transform parent)
	{
		// Four texts, one per coin-store row.
		GUIText[] texts = new GUIText[4];
		for (int i = 0; i < 4; i++)
			texts[i] = Child(name + i, parent).AddComponent<GUIText>();
		return texts;
	}

	// "field=Name" names the object a field holds, as the game's buttons are named.
	protected static void Rename(Component owner, params string[] pairs)
	{
		foreach (string pair in pairs)
		{
			string[] parts = pair.Split('=');
			// GetField without flags finds public fields only. An unknown name or an unset field
			// leaves held null, and the name assignment then throws.
			object held = owner.GetType().GetField(parts[0]).GetValue(owner);
			((Object)held).name = parts[1];
		}
	}

	protected static void Set(object owner, string field, object value)
	{
		// This also reaches non-public fields, but a private field declared on a base class is not
		// found and the call throws.
		owner.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(owner, value);
	}

	protected static MainMenuItemsManager Menu { get { return MainMenuItemsManager.Instance; } }

	/// <summary>
	/// Running copies carry Unity's "(Clone)" suffix. GameObject.Find returns null when no active
	/// copy exists.
	/// </summary>
	protected static GameObject Clone(string name) { return GameObject.Find(name + "(Clone)"); }

	protected static int Coins { get { return GameDataManager._instances.GetTotalCoins(); } }

	protected static bool Playing(string clip)
	{
		AudioSource music = PlayAudioSounds.Instance.GetComponent<AudioSource>();
		// True only while a clip of that name is the one playing.
		return music.isPlaying && music.clip.name == clip;
	}
}
