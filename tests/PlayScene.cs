// The gameplay scene as the game holds it, for the gameplay jobs' tests: LevelManager beside the scenes,
// and the "GamePlay" scene with its HUD, popups, weapons, animals and alpha layer. The game reaches it
// from the menu through GameDirector.replaceScene, as a Play does.
using System.Collections.Generic;
using UnityEngine;

public abstract class PlayTest : MenuTest
{
	/// <summary>
	/// The "GamePlay" object built once per test under the prefab holder; tests hold it to change
	/// its settings before Play clones it.
	/// </summary>
	protected GameObject mPlayScene;
	protected LevelManager mLevels;

	/// <summary>
	/// The LevelManager is made before the scene is built. Level One has speed 40, one animal and a
	/// level-up limit of 1; level Two has speed 8 and three animals.
	/// </summary>
	protected PlayTest()
	{
		mLevels = new GameObject("LevelManager").AddComponent<LevelManager>();
		mLevels._level = new[] { Level("One", 40, 1, 1), Level("Two", 8, 3, 1) };
		mPlayScene = BuildPlayScene();
	}

	protected static Level Level(string name, float speed, int animals, int levelUpLimit)
	{
		// Every level gets one target slot, one creation point at 0 and one speed, so the arrays
		// stay the same length. It also gets a miss limit of 3 and a duck cost of 10.
		return new Level { _levelName = name, _target = new GameObject[1], _targetCreationPoint = new[] { 0f }, _targetSpeed = new[] { speed },
			_misHitLimit = 3, _levelUpLimit = levelUpLimit, _NumberofDuck = animals, _DuckCost = 10 };
	}

	// Goes from the menu to the gameplay scene and waits for the rifle's first reload.
	protected void Play()
	{
		Director(mMenuScene, mPlayScene);
		// A short run lets the menu start before replaceScene is called, and the 0.8 s after it
		// covers the swap.
		Run(0.1f);
		GameDirector.Instance.replaceScene("GamePlay");
		Run(0.8f);
	}

	protected static HudLayerItemsManager Hud { get { return HudLayerItemsManager.Instance; } }
	protected static WeaponsManager Weapons { get { return WeaponsManager.Instance; } }
	/// <summary>
	/// The weapon camera's position is the aim. Tests move it to y 100 to shoot empty space and
	/// near y -50 to reach the animals.
	/// </summary>
	protected static Transform WeaponCamera { get { return Weapons.mWeaponCamera.transform; } }
	/// <summary>
	/// This is looked up on each call, so it lists only the animals spawned under DucksManager at
	/// that moment.
	/// </summary>
	protected static DuckBaseClass[] Animals { get { return DucksManager.Instance.GetComponentsInChildren<DuckBaseClass>(); } }
	/// <summary>
	/// Returns null when no object of that type exists, which is how tests check that a popup is
	/// closed.
	/// </summary>
	protected static T PopUp<T>() where T : Object { return Object.FindObjectOfType<T>(); }

	protected static WeaponBaseClass Rifle { get { return Weapons.GetComponentInChildren<WeaponBaseClass>(); } }

	// Clicks the fire button and waits out its firing frequency.
	protected static void Fire(int shots = 1)
	{
		// Each shot waits 0.3 s, so Fire(3) advances the game by 0.9 s.
		for (int i = 0; i < shots; i++)
		{
			Click(Hud.mFireWeaponButton.transform);
			Run(0.3f);
		}
	}

	// Clicks the item of that name on a screen or popup.
	protected static void Press(Component screen, string name)
	{
		// The first child with a matching name is clicked. An unknown name throws with that name,
		// so a mistyped button fails the test instead of being skipped.
		foreach (GUIItem item in screen.GetComponentsInChildren<GUIItem>())
			if (item.name == name)
			{
				Click(item);
				return;
			}
		throw new System.ArgumentException(name);
	}

	// Frames until a live animal will be in front of the weapon camera on the next frame, when a click fires.
	protected static NormalDuck AnimalInFront()
	{
		// Holds each animal's x from the frame before. 2*x - last extrapolates one frame ahead:
		// with last 10 and x 12 the guess is 14, and a camera at x 13 gives |14 - 13| = 1 < 2.5,
		// so that animal is returned.
		Dictionary<NormalDuck, float> before = new Dictionary<NormalDuck, float>();
		for (int frame = 0; frame < 2000; frame++)
		{
			foreach (NormalDuck animal in DucksManager.Instance.GetComponentsInChildren<NormalDuck>())
			{
				float x = animal.transform.position.x, last;
				// Only animals tagged "Animals" count, so killed ones are skipped. An animal must
				// be seen on two frames before it can be chosen.
				if (animal.tag == "Animals" && before.TryGetValue(animal, out last) && Mathf.Abs(2 * x - last - WeaponCamera.position.x) < 2.5f)
					return animal;
				before[animal] = x;
			}
			EngineLoop.Step(Frame);
		}
		// Returns null after 2000 frames without a match.
		return null;
	}

	/// <summary>
	/// The scene is parented under mPrefabs, so it acts as a prefab for GameDirector to clone. A
	/// GameOverLimit of 3 matches the three misses MissUntilRevive fires.
	/// </summary>
	GameObject BuildPlayScene()
	{
		Transform prefabs = mPrefabs.transform;
		GameObject scene = Child("GamePlay", prefabs);
		GamePlayScene play = scene.AddComponent<GamePlayScene>();
		play.GameOverLimit = 3;
		// The HUD screen manager holds exactly one screen, the HUD built below.
		Add<HudLayerScreenManager>("HudLayerScreenManager", scene.transform).mArrScreens = new[] { BuildHud(prefabs) };
		Add<PopUpScreenManager>("PopUpScreenManager", scene.transform).mArrScreens = BuildPopUps(prefabs);

		WeaponsManager weapons = Child("WeaponsManager", scene.transform).AddComponent<WeaponsManager>();
		play.mWeaponsManager = weapons;
		GameObject weaponCamera = Child("WeaponCamera", weapons.transform);
		// The weapon camera starts at y -54.
		weaponCamera.transform.position = new Vector3(0, -54, 0);
		weapons.mWeaponCamera = weaponCamera.AddComponent<Camera>();
		play.mAccelerometerHandler = weaponCamera.AddComponent<AccelerometerPanning>();
		// SceneSwitchTests tilts the device along x and expects this camera's x to grow.
		play.mAccelerometerHandler.mMovementAllowedInDirectionX = 10;
		weapons.mPlaySceanCamera = Child("PlayCamera", scene.transform).AddComponent<Camera>();
		// The four rifle prefabs keep this order in the array, and each one gets its own rifle
		// component.
		weapons.mArrWeaponsPrefabs = new[] { Child("Winchester", prefabs), Child("Mauser", prefabs), Child("Savage", prefabs), Child("Modern", prefabs) };
		weapons.mArrWeaponsPrefabs[0].AddComponent<WinchesterRifle>();
		weapons.mArrWeaponsPrefabs[1].AddComponent<MauserRifle>();
		weapons.mArrWeaponsPrefabs[2].AddComponent<SavageRifle>();
		weapons.mArrWeaponsPrefabs[3].AddComponent<ModernRifle>();
		weapons._MisedFireParticalEffect = Child("MissEffect", prefabs);

		DucksManager ducks = Child("DucksManager", scene.transform).AddComponent<DucksManager>();
		play.mDucksManager = ducks;
		// The same single deer prefab is shared by all four environment collections, so every
		// environment spawns it.
		ducks.ColllectionOfAnimalForEnv1 = ducks.ColllectionOfAnimalForEnv2 = ducks.ColllectionOfAnimalForEnv3 =
			ducks.ColllectionOfAnimalForEnv4 = new[] { BuildAnimal(prefabs) };

		GameObject alphaLayer = Child("PopUpAlphaLayer", scene.transform);
		// The alpha layer starts fully transparent; the pause test expects its alpha to reach 0.9.
		alphaLayer.AddComponent<GUITexture>().color = new Color(0, 0, 0, 0);
		play.mPopUpAlphaLayer = alphaLayer.AddComponent<AlphaLayerHandler>();
		Child("ShortTypeSelection", scene.transform).AddComponent<ShortTypeSelection>().ShortType =
			new[] { Message("HeadShotMessage", prefabs), Message("BodyShotMessage", prefabs) };
		Child("OnScreenObjectTracker", scene.transform).AddComponent<OnScreenObjectTracker>();
		// The game-over restart test compares this renderer's material with the popup's first
		// background material.
		Child("BackGround", scene.transform).AddComponent<Renderer>();
		return scene;
	}

	static GameObject BuildHud(Transform prefabs)
	{
		HudLayerItemsManager hud = Add<HudLayerItemsManager>("HudLayerItemsManager", prefabs);
		// Pairs a HUD field with the child name it is found under, giving the names that Press and
		// the tests use.
		Rename(hud, "mFireWeaponButton=FireWeaponButton", "mReloadButton=ReloadButton", "mAddMagazineButton=AddMagazineButton",
			"_AddCoinBtn=AddCoinBtn", "_AddCoinBtnBg=AddCoinBtnBg");
		Button("PauseButton", hud.transform);
		Button("Zoom", hud.transform);
		hud._TabToSute.color = Color.white;
		// The joystick background gets a position and scale before CircularJoyStick is added to
		// the same object.
		hud._JoistickBg.transform.position = new Vector3(0.15f, 0.2f, 0);
		hud._JoistickBg.transform.localScale = new Vector3(0.2f, 0.2f, 1);
		hud._movingJoyStick = hud._JoistickBg.gameObject.AddComponent<CircularJoyStick>();
		// ShootingTests expects a clone of this prefab after a miss.
		GameObject missMessage = Child("MissMessage", prefabs);
		missMessage.transform.position = new Vector3(0.5f, 0.6f, 1);
		missMessage.AddComponent<MisedItemManager>();
		hud._MsgForMisedShot = missMessage;
		return hud.gameObject;
	}

	static GameObject[] BuildPopUps(Transform prefabs)
	{
		GamePausedItemsManager paused = Add<GamePausedItemsManager>("GamePausedItemsManager", prefabs);
		GameOverItemsManager over = Add<GameOverItemsManager>("GameOverItemsManager", prefabs);
		// The pause and game-over popups both get Menu, Restart and Resume buttons.
		foreach (GUIItemsManager popUp in new GUIItemsManager[] { paused, over })
			foreach (string name in new[] { "MenuButton", "RestartButton", "ResumeButton" })
				Button(name, popUp.transform);
		GameReviveGUIScript revive = Add<GameReviveGUIScript>("GameRevivePopUp", prefabs);
		Rename(revive, "_ReviveYesBtn=YesBtn", "_ReviveNoBtn=NoBtn", "_LowBalanceYesBtn=LowBalanceYesBtn",
			"_LowBalanceNoBtn=LowBalanceNoBtn", "_LowBalanceOkBtn=LowBalanceOkBtn");
		// The revive popup's low-balance panel uses its own LowBalance buttons.
		revive._Obj = LowBalance(revive.transform, revive._LowBalanceYesBtn, revive._LowBalanceNoBtn, revive._LowBalanceOkBtn);
		BuyCoinPupUp coins = Add<BuyCoinPupUp>("BuyCoinPupUp", prefabs);
		foreach (string name in new[] { "CloseBuyCoinPupUp", "BuyCoinBtn1", "BuyCoinBtn2", "BuyCoinBtn3", "BuyCoinBtn4" })
			Button(name, coins.transform);
		ReloadPopUpItemManager reload = Add<ReloadPopUpItemManager>("RloadPopUp", prefabs);
		Button("YesBtn", reload.transform);
		Button("NoBtn", reload.transform);
		BuyMagazineGUIItemManagerScript shop = Add<BuyMagazineGUIItemManagerScript>("BuyMagazinePupUp", prefabs);
		Rename(shop, "_YesBtn=YesBtn", "_NoBtn=NoBtn", "_Buy1=BuyMagazineBtn1", "_Buy2=BuyMagazineBtn2", "_Buy3=BuyMagazineBtn3",
			"_Buy4=BuyMagazineBtn4", "_LowBlanceCloseBtn=LowBalancePopUpClose", "_OkBtn=OkBtn");
		Button("MagazinePopUPClose", shop.transform);
		// The shop's low-balance panel reuses the shop's Yes, No and Ok buttons instead.
		shop._Obj = LowBalance(shop.transform, shop._YesBtn, shop._NoBtn, shop._OkBtn);
		// This order is the order of the PopUpScreenManager's screen array.
		return new[] { paused.gameObject, over.gameObject, revive.gameObject, coins.gameObject, reload.gameObject, shop.gameObject };
	}

	protected static CustomLowBalancePopup LowBalance(Transform parent, GUIItemButton yes, GUIItemButton no, GUIItemButton ok)
	{
		CustomLowBalancePopup popUp = Child("LowBalance", parent).AddComponent<CustomLowBalancePopup>();
		popUp.YesBtn = yes;
		popUp.NoBtn = no;
		popUp.OkBtn = ok;
		return Fill(popUp);
	}

	// A deer: its root, the "duck_animation" node with the script, animation and body collider, then the
	// model and a "Head" collider above the body.
	static GameObject BuildAnimal(Transform prefabs)
	{
		GameObject root = Child("Deer", prefabs);
		GameObject node = Child("duck_animation", root.transform);
		NormalDuck deer = node.AddComponent<NormalDuck>();
		node.AddComponent<Animation>();
		BoxCollider body = node.AddComponent<BoxCollider>();
		// The body box is 6 high around the node, spanning y -3 to 3. The head sits at local y 4
		// with height 2, spanning 3 to 5, so it meets the body's top.
		body.size = new Vector3(1, 6, 10);
		Child("Model", node.transform).AddComponent<SkinnedMeshRenderer>().material = new Material(new Shader());
		GameObject head = Child("Head", node.transform);
		// The "Head" tag marks this collider as the head.
		head.tag = "Head";
		head.transform.localPosition = new Vector3(0, 4, 0);
		head.AddComponent<BoxCollider>().size = new Vector3(1, 2, 6);
		deer.mYxies = new[] { 100f, 110f, 120f, 130f, 140f, 150f };
		deer.mDuckCreateBoundXaxis = 268.72f;
		deer.mDuckCollider = body;
		deer._InisialShader = new Shader();
		deer._AfterKillShader = new Shader();
		deer._ParticalEfectCubePrefab = Child("Blood", prefabs);
		// One moving text counts coins and the other counts kills (see Points).
		deer._MovingPoinTxt = Points("CoinPoints", prefabs, true);
		deer._MovingDeerKilledTxt = Points("KillPoints", prefabs, false);
		return root;
	}

	static GameObject Points(string name, Transform prefabs, bool coins)
	{
		GameObject points = Child(name, prefabs);
		points.AddComponent<GUIText>();
		MovingPoinText text = points.AddComponent<MovingPoinText>();
		// The two flags are always opposite: true makes a coin counter, false a kill counter.
		text._isForCoinCount = coins;
		text._isForDeerCount = !coins;
		return points;
	}

	static GameObject Message(string name, Transform prefabs)
	{
		GameObject message = Child(name, prefabs);
		AnimationForShort animation = message.AddComponent<AnimationForShort>();
		animation._MsgTxt = message.AddComponent<GUIText>();
		// Each message gets two texts built from its name, such as "HeadShotMessage A" and
		// "HeadShotMessage B".
		animation._MsgForStar = new[] { name + " A", name + " B" };
		animation._Counter = 0.1f;
		animation.mUpScale = 1;
		animation.mDownScale = 0.2f;
		animation._WaitTime = 0.5f;
		return message;
	}
}
