/*
 * Runs a menu screen where the player picks a gun on one horizontal slider, then an environment on
 * a second slider, unlocking either with coins and buying magazines before play. The selected gun
 * and environment come from the screen-change counters on GameDirector. Unlock flags and control
 * and sound settings live in PlayerPrefs, and coin and magazine counts go through GameDataManager.
 * OnSelectedEvent dispatches button presses by object name. Popups open and close through eased
 * move sequences whose completion callbacks re-enable buttons, and iPopUpNo records which popup is
 * open so the back key can close the right one.
 */
using System;
using UnityEngine;
/// <summary>
/// The base GUIItemsManager supplies meState, _screenManager and the ManagerEntered, ManagerExited
/// and OnSelectedEvent hooks that this class overrides.
/// </summary>
public class MainMenuItemsManager : GUIItemsManager
{
	public LoadingPlayAreaBar _LoadingPlayAreaObj;

	public MainMenuItemsManager.eSlider _emSlider;

	public CustomLowBalancePopup _Obj;

	public GameObject _BackGroundCube;

	public Texture2D[] _BackGroundTexture;

	public GUITexture[] _EnvornmentLock;

	public Texture2D[] _AlphaNLock;

	/// <summary>
	/// Assigned in Awake, so it refers to the most recently awakened instance.
	/// </summary>
	public static MainMenuItemsManager Instance;

	/// <summary>
	/// 0 while the gun slider is in front, 1 once Start has raised it and the environment slider is
	/// showing. Back uses it to choose between leaving the screen and returning to the gun slider,
	/// and ManagerExited loads GamePlay when it is 1.
	/// </summary>
	private int mSelectedSlider;

	public GameObject VideoAdsBtn;

	public GUITexture[] _Dots;

	public GameObject _DotsParent;

	public GameObject _LoadingScreenForPlayArea;

	public GUIItemButton[] _SliderVartualBtn;

	public GUIItemButton[] _EnvornmentSliderBtn;

	public Color[] _DotsColor;

	public GUIItemButton _AccelarationBtn;

	public GUIItemButton _JoisticBtn;

	public Texture2D[] _ControlLvlImg;

	public GUITexture _AccelartionImg;

	public GUITexture _JoisticImg;

	public GUIText _AdsRemoveText;

	public GUIText _GunUnLockPrice;

	public GUIItemButton _PlayBttn;

	public GUIItemButton _UnLockBttn;

	public GUIItemButton _StartBttn;

	public GUIItemButton _UnLockEnvBtn;

	public GUIItemButton _PlayBttnBg;

	public Texture2D[] mAddMagzineBtnTexture;

	public Camera _PopUpCamera;

	public GameObject mGunArry;

	public GameObject mPurchasePopUp;

	public GameObject mBuyMagazinePopUp;

	public GameObject mSettingPopUp;

	public GameObject mBuyCoinsPopUp;

	public GameObject mSliderForGun;

	public GameObject mSliderForEnvornment;

	public GameObject mLowBalanceMsgPopUp;

	public GameObject mMusicsOnButton;

	public GameObject _GunsTitle;

	public GameObject _EnvTitle;

	public GUIItemButton Gun1;

	public GUIItemButton Gun2;

	public GUIItemButton Gun3;

	public GUIItemButton Gun4;

	public GameObject mMusicsOffButton;

	public GameObject mSFXOnBtn;

	public GameObject mSFXOffBtn;

	public GameObject _OptOutOn;

	public GameObject _OptOutOff;

	public GUIText[] mArrGunBestKills;

	public GUIText mCoins;

	public GUITexture mAlphaLayer;

	public GUIItemButton mBuyBtton;

	public GUIItemButton mCancelButton;

	public GameObject[] mArrLockImages;

	public GameObject[] mGunImage;

	public GUITexture SettingScale;

	public GUIItemButton mColseSettingBtton;

	public GUIItemButton AddMagazineBtn1;

	public GUIItemButton AddMagazineBtn2;

	public GUIItemButton AddMagazineBtn3;

	public GUIItemButton AddMagazineBtn4;

	public GUIItemButton CoinsBuyBtn1;

	public GUIItemButton CoinsBuyBtn2;

	public GUIItemButton CoinsBuyBtn3;

	public GUIItemButton SettingBtn;

	public GUIItemButton AddRemoveBtn;

	public GUIItemButton AddCoinBtn;

	public GUIItemButton AddCoinBtnAlpha;

	public GUIItemButton BackBtn;

	public GUIItemButton MagazineBuy2;

	public GUIItemButton MagazineBuy3;

	public GUIItemButton MagazineBuy4;

	public GUIItemButton MagazineCloseBtn;

	public GUIItemButton LowBalanceMsgYesBtn;

	public GUIItemButton LowBalanceMsgNoBtn;

	public GameObject _VideoAdsGui;

	private GUILayer test;

	public GUITexture _mCoinPic;

	public GUITexture _CoinBg;

	private GameObject mcam;

	/// <summary>
	/// Horizontal position of the acceleration bar as a viewport fraction. Start loads it from
	/// GameDataManager, Update follows the drag, and closing the settings popup saves it back.
	/// </summary>
	private float newMousePos;

	private float oldMousePos;

	/// <summary>
	/// True only between AccelerationSetting and the settings popup closing; it gates all drag
	/// handling in Update.
	/// </summary>
	private bool AllowSetting;

	/// <summary>
	/// Cleared while a popup is open and set again when it hides.
	/// </summary>
	public bool mAllowSlider;

	private float CurrentXPos;

	private float CurrentYPos;

	public GUITexture[] _bulletButton;

	public GUIText _TotalCoin;

	public GUIText[] _TotalMagazine;

	public GUIText _TotalMagazineForSelectedGunDisply;

	/// <summary>
	/// Gun number starting at 1, derived from the gun slider's screen-change count. mSlide
	/// recomputes it, and it also picks the price, unlock flag and magazine counter.
	/// </summary>
	private int mCurrentSelectedGun = -1;

	/// <summary>
	/// Environment number starting at 1, recomputed by mSlideEnvornment from the environment
	/// slider's screen-change count.
	/// </summary>
	private int mSelectedEnvornment = -1;

	/// <summary>
	/// Open popup code read by mBackKeySelected: 0 none, 1 purchase, 2 magazine, 3 buy coins, 4
	/// settings. The low-balance popup adds 5, giving 5 from no popup and 7 when raised over the
	/// magazine popup.
	/// </summary>
	public int iPopUpNo;

	public Material[] BgMaterial;

	public Material[] SkyBox;

	public GUIItemButton _AddsBtn;

	public Material _bgmat;

	public GameObject _loadingScreen;

	public GameObject _gameObject;

	/// <summary>
	/// Duration passed to each title, slider and popup move and to the alpha fade; SlideGunArry
	/// uses its own 0.1 instead.
	/// </summary>
	private float purchasePopUpAnimationSpeed = 0.3f;

	public GUIText _GunName;

	public GUITexture _LineBar;

	/// <summary>
	/// Drag zone for the acceleration bar as viewport fractions. Start widens x to the full 0 to 1
	/// range, leaving y between 0.2 and 0.3.
	/// </summary>
	private float xLeftBoundry = 0.14f;

	private float xRightBoundry = 0.74f;

	private float yUpBoundry = 0.3f;

	private float yDownBoundry = 0.2f;

	public GUITexture _LeftLimitImg;

	public GUITexture _RightLimitImg;

	public GUITexture _SliderAlphaBg;

	/// <summary>
	/// Counts Play presses that reached the loading branch, so the loading screen and bar start
	/// only on the first one.
	/// </summary>
	private int oneTym;

	/// <summary>
	/// Gun chosen when the magazine popup opened, kept so the magazine purchase credits that gun
	/// even if the selection changes afterwards.
	/// </summary>
	private int SelectedGunForMagazine = -1;

	/// <summary>
	/// Screen size captured once in Start, used to turn mouse pixel positions into viewport
	/// fractions.
	/// </summary>
	private float mfWidth;

	private float mfHeight;

	private int mSize;

	[SerializeField]
	private Texture DotsTexture;

	private float mStarPosX;

	private float mEndPosX;

	public bool SFXEnable = true;

	/// <summary>
	/// A stored 1 under IsSoundEnable means sound effects are on; any other value, including the 0
	/// that GetInt returns for a missing key, reads as off.
	/// </summary>
	public static bool SoundEnable
	{
		get
		{
			return PlayerPrefs.GetInt("IsSoundEnable") == 1;
		}
		set
		{
			PlayerPrefs.SetInt("IsSoundEnable", (!value) ? 0 : 1);
		}
	}

	/// <summary>
	/// The getter is true only when IsMusicEnable holds 1.
	/// </summary>
	public static bool SoundEnable1
	{
		get
		{
			return PlayerPrefs.GetInt("IsMusicEnable") == 1;
		}
		set
		{
			PlayerPrefs.SetInt("IsMusicEnable", (!value) ? 1 : 0);
		}
	}

	private void Awake()
	{
		MainMenuItemsManager.Instance = this;
		// Sets the external handler's background full-screen ad mode to Activate as soon as the
		// menu wakes.
		ExternalInterfaceHandler.Instance.ExternalBackGroundAds = eEXTERNAL_BackGround_FullAds.Activate;
	}

	private void ShowBannerAds()
	{
		ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_Banner_Bottom_Ads, string.Empty, null);
	}

	private void Start()
	{
		// Build-type adjustments run first, so later code sees the coin and video-ad controls
		// already hidden for Custom and Premium builds.
		this.mBuildCustum();
		this._LoadingScreenForPlayArea.SetActive(false);
		// The environment scroller starts disabled; only the gun slider reacts to swipes until
		// Start is pressed.
		this.mSliderForEnvornment.GetComponent<GuiScroll>().enabled = false;
		this.mSize = 5;
		this.mfWidth = Screen.width;
		this.mfHeight = Screen.height;
		// Overwritten with 0 further down, and mSlide then derives the real value from the
		// screen-change count.
		this.mCurrentSelectedGun = 1;
		this.mSelectedEnvornment = 1;
		this.mAllowSlider = true;
		GameDataManager._instances._IsTutorialActive = true;
		// Replaces the field defaults so the acceleration bar can be dragged anywhere across the
		// width.
		this.xLeftBoundry = 0f;
		this.xRightBoundry = 1f;
		this.Init();
		// Gun 1 and environment 1 are marked unlocked on every launch, so the first choice is
		// always playable.
		PlayerPrefs.SetInt("Gun_1Enabled", 1);
		PlayerPrefs.SetInt("Envornment_1Enabled", 1);
		// All action buttons start disabled; mSlide, run at the end of Start, turns on Start or
		// Unlock for the current gun.
		this._StartBttn.setDisabled(true);
		this._PlayBttn.setDisabled(true);
		this._UnLockEnvBtn.setDisabled(true);
		this._UnLockBttn.setDisabled(true);
		// The parity of the persisted SniperCtr picks the control mode: even disables the
		// acceleration button with textures 1 and 2, odd disables the joystick button with
		// textures 0 and 2. OnSelectedEvent uses the same rule.
		if (PlayerPrefs.GetInt("SniperCtr") % 2 == 0)
		{
			this._AccelarationBtn.setDisabled(true);
			this._AccelartionImg.texture = this._ControlLvlImg[1];
			this._JoisticBtn.setDisabled(false);
			this._JoisticImg.texture = this._ControlLvlImg[2];
		}
		else
		{
			this._JoisticBtn.setDisabled(true);
			this._JoisticImg.texture = this._ControlLvlImg[0];
			this._AccelartionImg.texture = this._ControlLvlImg[2];
			this._AccelarationBtn.setDisabled(false);
		}
		// The remove-ads label is blanked when ads are already removed or the build is Premium.
		if (GameDataManager._instances.GetAddsBool() == 1 || ExternalInterfaceHandler.Instance.BuildType == eEXTERNAL_Build_Type.Premium)
		{
			this._AdsRemoveText.text = string.Empty;
		}
		if (GameDirector.Instance.mCurrentThreeDEffect != null)
		{
			UnityEngine.Object.Destroy(GameDirector.Instance.mCurrentThreeDEffect);
		}
		// Each on/off pair has one button disabled to match the stored flag, so only the control
		// for the opposite state can be pressed.
		mSFXOnBtn.GetComponent<GUIItemButton>().setDisabled(MainMenuItemsManager.SoundEnable == false);
		mSFXOffBtn.GetComponent<GUIItemButton>().setDisabled(MainMenuItemsManager.SoundEnable == true);
		mMusicsOnButton.GetComponent<GUIItemButton>().setDisabled(MainMenuItemsManager.SoundEnable1 == false);
		mMusicsOffButton.GetComponent<GUIItemButton>().setDisabled(MainMenuItemsManager.SoundEnable1 == true);
		this.reloadBestKill();
		this.ReloadCoins();
		this.ReloadMagazine();
		this.mcam = GameObject.Find("PopUpCamera");
		this._PopUpCamera = this.mcam.GetComponent<Camera>();
		// A stored bar value of 0 counts as unset and is replaced by 0.4, which is also saved, so
		// the bar never starts at the far left.
		if (GameDataManager._instances.GetAccelerationBar() == 0f)
		{
			this.newMousePos = 0.4f;
			GameDataManager._instances.SetAccelerationBar(this.newMousePos);
		}
		else
		{
			this.newMousePos = GameDataManager._instances.GetAccelerationBar();
		}
		this._gameObject = GameObject.Find("Water00");
		// Only x is taken from the saved value; the bar keeps its y and z.
		this.SettingScale.transform.position = new Vector3(this.newMousePos, this.SettingScale.transform.position.y, this.SettingScale.transform.position.z);
		this._Dots[0].color = this._DotsColor[1];
		// Both slider counters are reset, so the screen always opens on gun 1 and environment 1:
		// mSlide computes -1 * 0 + 1 = 1.
		GameDirector.Instance._ScreenChangedCountForEnv = 0;
		GameDirector.Instance._ScreenChangedCount = 0;
		this.mCurrentSelectedGun = 0;
		this.mSlide();
		this.mControlEnvornmentLock();
	}

	private void Update()
	{
		if (this.AllowSetting)
		{
			// Dividing by the width and height captured in Start gives viewport fractions; for
			// example mouse (960, 270) on a 1920 x 1080 screen gives x 0.5 and y 0.25.
			this.CurrentXPos = Input.mousePosition.x / this.mfWidth;
			this.CurrentYPos = Input.mousePosition.y / this.mfHeight;
			// The bar follows the pointer only while the button is held and the pointer is inside
			// the drag zone. With the default band, y 0.25 qualifies and y 0.35 does not.
			if (Input.GetMouseButton(0) && this.CurrentXPos > this.xLeftBoundry && this.CurrentXPos < this.xRightBoundry && this.CurrentYPos > this.yDownBoundry && this.CurrentYPos < this.yUpBoundry)
			{
				this.newMousePos = Input.mousePosition.x / this.mfWidth;
				this.SettingScale.transform.position = new Vector3(this.newMousePos, this.SettingScale.transform.position.y, this.SettingScale.transform.position.z);
			}
			// The bar is clamped to the two limit images after any move, and the saved value follows
			// it. Clamping copies the whole limit position, including y and z.
			if (this.SettingScale.transform.position.x >= this._RightLimitImg.transform.position.x)
			{
				this.SettingScale.transform.position = this._RightLimitImg.transform.position;
			}
			if (this.SettingScale.transform.position.x <= this._LeftLimitImg.transform.position.x)
			{
				this.SettingScale.transform.position = this._LeftLimitImg.transform.position;
			}
			this.newMousePos = this.SettingScale.transform.position.x;
		}
	}

	public void mSlide()
	{
		// The guns title moves to 0.805, into view, and the environment title to 1.805, out of
		// view; EnvornmentSliderActivated swaps the two targets.
		this.moveTitle(this._GunsTitle, 0.805f, null, EaseType.CEaseType_EaseExponentialOut);
		this.moveTitle(this._EnvTitle, 1.805f, null, EaseType.CEaseType_EaseExponentialIn);
		
		// Environment buttons are all disabled while the gun slider is in front.
		for (int i = 0; i < this._EnvornmentSliderBtn.Length; i++)
		{
			this._EnvornmentSliderBtn[i].setDisabled(true);
		}

		// The gun slider's count is 0 or negative as it scrolls right, so count 0 gives gun 1 and
		// count -2 gives gun 3.
		this.mCurrentSelectedGun = -1 * GameDirector.Instance._ScreenChangedCount + 1;

		// Every virtual button is enabled first; the loop below then disables all but the current
		// gun's block of four.
		for (int j = 0; j < this._SliderVartualBtn.Length; j++)
		{
			this._SliderVartualBtn[j].setDisabled(false);
			this._SliderVartualBtn[j].GetComponent<GUIItemButton>().enabled = true;
		}

		for (int k = 0; k < this._SliderVartualBtn.Length; k++)
		{
			// Virtual buttons are laid out in blocks of four per gun. For gun 2 the block starts
			// at index 4. The block for the current gun is jumped over and stays enabled, while
			// every other button is disabled; the loop's own step makes the fourth.
			if (k == 4 * (this.mCurrentSelectedGun - 1))
			{
				k += 3;
			}
			else
			{
				this._SliderVartualBtn[k].setDisabled(true);
				this._SliderVartualBtn[k].GetComponent<GUIItemButton>().enabled = false;
			}
		}

		// Dots 1 to 4 map to _Dots 0 to 3; the current gun's dot gets highlight colour 1 and the
		// rest colour 0.
		for (int l = 1; l <= 4; l++)
		{
			if (l != this.mCurrentSelectedGun)
			{
				this._Dots[l - 1].color = this._DotsColor[0];
			}
			else
			{
				this._Dots[l - 1].color = this._DotsColor[1];
			}
		}
		// Start is offered for an unlocked gun and Unlock for a locked one, never both.
		if (this.isGunEnabled(this.mCurrentSelectedGun))
		{
			this._StartBttn.setDisabled(false);
			this._UnLockBttn.setDisabled(true);
		}
		else
		{
			this._StartBttn.setDisabled(true);
			this._UnLockBttn.setDisabled(false);
		}
	}

	/// <summary>
	/// Completion callback for the environment slider moving in. It swaps the titles, hands swipe
	/// control from the gun scroller to the environment scroller and refreshes the environment
	/// selection.
	/// </summary>
	private void EnvornmentSliderActivated()
	{
		this.moveTitle(this._GunsTitle, 1.805f, null, EaseType.CEaseType_EaseExponentialIn);
		this.moveTitle(this._EnvTitle, 0.805f, null, EaseType.CEaseType_EaseExponentialOut);
		// The fourth dot's texture is removed and the dots are re-centred at x 0.52;
		// GunSliderActivated restores the texture and x 0.5.
		this._Dots[3].texture = null;
		Vector3 position = this._DotsParent.transform.position;
		position.x = 0.52f;
		this._DotsParent.transform.position = position;
		this._emSlider = MainMenuItemsManager.eSlider.Envornment;
		this._StartBttn.setDisabled(true);
		this._PlayBttn.setDisabled(true);
		this._UnLockBttn.setDisabled(true);
		this._UnLockEnvBtn.setDisabled(true);
		// mStart is called on the environment scroller here and also when returning to the gun
		// slider.
		this.mSliderForEnvornment.GetComponent<GuiScroll>().mStart();
		this.mSliderForGun.GetComponent<GuiScroll>().enabled = false;
		this.mSliderForEnvornment.GetComponent<GuiScroll>().enabled = true;
		this.mSlideEnvornment();
	}

	/// <summary>
	/// Completion callback for the environment slider moving away on Back. It restores the gun
	/// slider's dot layout, gives swipe control back to the gun scroller and reruns mSlide.
	/// </summary>
	private void GunSliderActivated()
	{
		this._emSlider = MainMenuItemsManager.eSlider.Gun;
		this._PlayBttnBg.setDisabled(false);
		this._Dots[3].texture = this.DotsTexture;
		Vector3 position = this._DotsParent.transform.position;
		position.x = 0.5f;
		this._DotsParent.transform.position = position;
		this._StartBttn.setDisabled(true);
		this._PlayBttn.setDisabled(true);
		this._UnLockBttn.setDisabled(true);
		this._UnLockEnvBtn.setDisabled(true);
		this.mSliderForEnvornment.GetComponent<GuiScroll>().mStart();
		this.mSliderForGun.GetComponent<GuiScroll>().enabled = true;
		this.mSliderForEnvornment.GetComponent<GuiScroll>().enabled = false;

		this.mSlide();
	}

	public void mSlideEnvornment()
	{
		this._PlayBttnBg.setDisabled(false);
		// Same mapping as the gun slider: count 0 is environment 1, count -1 is environment 2.
		this.mSelectedEnvornment = -1 * GameDirector.Instance._ScreenChangedCountForEnv + 1;
		// Asks the 3D preview for the selected environment before the buttons are updated.
		EnvornmentSelection3DEffect._instance.InstanceEnvornment3dEffect(this.mSelectedEnvornment);
		// _EnvornmentSliderBtn[i] belongs to environment i + 1, and only the selected one stays
		// enabled and active.
		for (int i = 0; i < this._EnvornmentSliderBtn.Length; i++)
		{
			if (i + 1 != this.mSelectedEnvornment)
			{
				this._EnvornmentSliderBtn[i].setDisabled(true);
				this._EnvornmentSliderBtn[i].GetComponent<GUIItemButton>().enabled = false;
			}
			else
			{
				this._EnvornmentSliderBtn[i].setDisabled(false);
				this._EnvornmentSliderBtn[i].GetComponent<GUIItemButton>().enabled = true;
			}
		}
		for (int j = 1; j <= 4; j++)
		{
			if (j != this.mSelectedEnvornment)
			{
				this._Dots[j - 1].color = this._DotsColor[0];
			}
			else
			{
				this._Dots[j - 1].color = this._DotsColor[1];
			}
		}
		// Play is offered for an unlocked environment and Unlock for a locked one.
		if (this.isEnvornmentEnabled(this.mSelectedEnvornment))
		{
			this._PlayBttn.setDisabled(false);
			this._UnLockEnvBtn.setDisabled(true);
		}
		else
		{
			this._PlayBttn.setDisabled(true);
			this._UnLockEnvBtn.setDisabled(false);
		}

		// Environment 4 overrides the result above: Play, Unlock and the play background are all
		// disabled, so it can be neither played nor bought here.
		if (this.mSelectedEnvornment == 4)
		{
			this._PlayBttn.setDisabled(true);
			this._UnLockEnvBtn.setDisabled(true);
			this._PlayBttn.setDisabled(true);
			this._UnLockEnvBtn.setDisabled(true);
			this._PlayBttnBg.setDisabled(true);
		}
	}

	/// <summary>
	/// Music buttons are shown here from SoundEnable1 (the music flag), and both are left enabled.
	/// </summary>
	protected override void ManagerEntered()
	{
		base.ManagerEntered();
		this.mMusicsOffButton.SetActive(!MainMenuItemsManager.SoundEnable1);
		this.mMusicsOnButton.SetActive(MainMenuItemsManager.SoundEnable1);
		this.mMusicsOnButton.GetComponent<GUIItemButton>().setDisabled(false);
		this.mMusicsOffButton.GetComponent<GUIItemButton>().setDisabled(false);
	}

	public void reloadBestKill()
	{
	}

	public void ReloadCoins()
	{
		this.mCoins.text = GameDataManager._instances.GetTotalCoins().ToString();
	}

	/// <summary>
	/// Completion callback after the gun slider has moved off screen; it deactivates the slider
	/// object.
	/// </summary>
	private void Done()
	{
		this.mSliderForGun.SetActive(false);
	}

	/// <summary>
	/// _EnvornmentLock[i] shows environment i + 1: texture 0 when its flag is set, texture 1 when
	/// it is locked. Call again after an unlock to refresh the icons.
	/// </summary>
	private void mControlEnvornmentLock()
	{
		for (int i = 0; i < this._EnvornmentLock.Length; i++)
		{
			if (this.isEnvornmentEnabled(i + 1))
			{
				this._EnvornmentLock[i].texture = this._AlphaNLock[0];
			}
			else
			{
				this._EnvornmentLock[i].texture = this._AlphaNLock[1];
			}
		}
	}

	public void mLoadGamePlayArea()
	{
		// The gun slider is reactivated here because Done deactivated it when the environment
		// slider came in.
		this._VideoAdsGui.SetActive(true);
		this.mSliderForGun.SetActive(true);
		PlayAudioSounds.Instance.playSound("Button");
		UnityEngine.Object.Destroy(GameDirector.Instance.mCurrentThreeDEffect);
		// The background material is indexed by the negated environment count, so count 0 uses
		// BgMaterial[0] and count -1 uses BgMaterial[1].
		this._gameObject.transform.GetComponent<Renderer>().material = this.BgMaterial[-1 * GameDirector.Instance._ScreenChangedCountForEnv];
		// The first environment plays EnvornmentMusic1 and any other plays EnvornmentMusic2.
		if (-1 * GameDirector.Instance._ScreenChangedCountForEnv == 0)
		{
			PlayAudioSounds.Instance.playBgMusic("EnvornmentMusic1");
		}
		else
		{
			PlayAudioSounds.Instance.playBgMusic("EnvornmentMusic2");
		}
		PlayAudioSounds.Instance.playSound("Button");
		this.DisableAllButtons();
		// The next scene receives a weapon index starting at 0, so gun 1 is stored as 0.
		UnityEngine.PlayerPrefs.SetInt("WeaponToLoad", this.mCurrentSelectedGun - 1);
		// Closing the manager leads to ManagerExited, which replaces the scene with GamePlay when
		// mSelectedSlider is 1.
		this._screenManager.closeCurrentItemsManager();
	}

	private void mBuildCustum()
	{
		// Custom builds lose both coin buttons and the video-ad panel; Premium builds lose only
		// the video-ad panel.
		if (ExternalInterfaceHandler.Instance.BuildType == eEXTERNAL_Build_Type.Custom)
		{
			this.AddCoinBtn.setDisabled(true);
			this.AddCoinBtnAlpha.setDisabled(true);
			this._VideoAdsGui.SetActive(false);
		}
		if (ExternalInterfaceHandler.Instance.BuildType == eEXTERNAL_Build_Type.Premium)
		{
			this._VideoAdsGui.SetActive(false);
		}
	}

	/// <summary>
	/// No effect on Custom builds, so the coin buttons that mBuildCustum disabled stay disabled
	/// whatever later code asks for.
	/// </summary>
	private void mSetActiveBuyCoinBtn(bool pState)
	{
		if (ExternalInterfaceHandler.Instance.BuildType == eEXTERNAL_Build_Type.Custom)
		{
			return;
		}
		this.AddCoinBtn.setDisabled(!pState);
		this.AddCoinBtnAlpha.setDisabled(!pState);
	}

	/// <summary>
	/// The video-ad panel is toggled only for the Free and FreeWithAlphonso builds; other builds
	/// leave it as it is.
	/// </summary>
	private void mSetActiveVideoAdsBtn(bool pState)
	{
		if (ExternalInterfaceHandler.Instance.BuildType == eEXTERNAL_Build_Type.Free || ExternalInterfaceHandler.Instance.BuildType == eEXTERNAL_Build_Type.FreeWithAlphonso)
		{
			this._VideoAdsGui.SetActive(pState);
		}
	}

	public override void OnSelectedEvent(GUIItem item)
	{
		// Presses arriving while the manager is exiting are dropped before the base handler sees
		// them.
		if (this.meState == eGUI_ITEMS_MANAGER_STATE.Exiting)
		{
			return;
		}
		base.OnSelectedEvent(item);
        
		// Item names differ, so each press matches at most one of the branches below, even where
		// the if chains are separate.
		if (item.name == "StartBtn")
		{
			if (this.isGunEnabled(this.mCurrentSelectedGun))
			{
				// For an unlocked gun the gun slider moves up to 1.55 and the environment slider
				// to 0.55. Done hides the gun slider once it arrives, and
				// EnvornmentSliderActivated runs when the environment slider arrives.
				this.mSelectedSlider = 1;
				this._PlayBttnBg.setDisabled(true);
				this._StartBttn.setDisabled(true);
				this._PlayBttn.setDisabled(true);
				this._UnLockBttn.setDisabled(true);
				this._UnLockEnvBtn.setDisabled(true);
				this.moveGunSliderToUp(1.55f, new CCallFunc.CallBack(this.Done), EaseType.CEaseType_EaseExponentialIn);
				this.moveEnvornMentSliderToUp(0.55f, new CCallFunc.CallBack(this.EnvornmentSliderActivated), EaseType.CEaseType_EaseExponentialOut);
				// Run at once so the environment buttons reflect the selection during the move;
				// the arrival callback runs it again.
				this.mSlideEnvornment();
				PlayAudioSounds.Instance.playSound("Button");
			}
			else
			{
				// A locked gun opens the purchase popup instead, with its buttons set up by the
				// low-balance popup's mCustomBtns.
				PlayAudioSounds.Instance.playSound("Button");
				this.DisableAllButtons();
				this.showPurchaseGunPopUp();
				this._Obj.mCustomBtns();
			}
		}
		else if (item.name == "UnLockBtn")
		{
			PlayAudioSounds.Instance.playSound("Button");
			this.DisableAllButtons();
			this.showPurchaseGunPopUp();
		}
		else if (item.name == "PlayBtn")
		{
			if (this.isEnvornmentEnabled(this.mSelectedEnvornment))
			{
				PlayAudioSounds.Instance.playSound("Button");				
				EnvornmentSelection3DEffect._instance.DestroyAllRenderTexture();
				this.mSliderForEnvornment.GetComponent<GuiScroll>().enabled = false;
				this.DisableLowBalanceButton();
				this.disablePurchaseButtons();
				this.DisableBuyMagazineButton();
				this.DisableAddMagzineBtn(true);
				this.DisableAllButtons();
				this._VideoAdsGui.SetActive(false);
				// The post-increment compares the old value, so only the first press starts the
				// loading bar; later presses only repeat the disabling above.
				if (this.oneTym++ == 0)
				{
					this._LoadingScreenForPlayArea.SetActive(true);
					this._LoadingPlayAreaObj.StartLoadingBar();
				}
			}
			else
			{
				PlayAudioSounds.Instance.playSound("Button");
				this.DisableAllButtons();
				this.showPurchaseGunPopUp();
			}
		}
		else if (item.name == "UnlockEnvBtn")
		{
			PlayAudioSounds.Instance.playSound("Button");
			this.DisableAllButtons();
			this.showPurchaseGunPopUp();
		}
		else if (item.name == "BackBtnBg")
		{
			// From the gun slider Back leaves to the main page. From the environment slider it
			// moves the gun slider back to 0.55 and the environment slider down to -0.45, and the
			// two callbacks re-enable buttons and reactivate the gun slider.
			if (this.mSelectedSlider == 0)
			{
				this._screenManager.LoadScreen("MainPageItemsManager");
			}
			else
			{
				PlayAudioSounds.Instance.playSound("Button");
				this.mSelectedSlider = 0;
				this.mSliderForGun.SetActive(true);
				this.moveGunSliderToUp(0.55f, new CCallFunc.CallBack(this.EnableAllButtons), EaseType.CEaseType_EaseExponentialOut);
				this.moveEnvornMentSliderToUp(-0.45f, new CCallFunc.CallBack(this.GunSliderActivated), EaseType.CEaseType_EaseExponentialOut);				
			}
		}
		// This check and the next are complementary: an unlocked gun opens the magazine popup
		// showing that gun's count, and a locked gun opens the purchase popup.
		if (item.name == "Magazine_AddBtn" && this.isGunEnabled(this.mCurrentSelectedGun))
		{
			PlayAudioSounds.Instance.playSound("Button");
			// Records the gun here because SetMagazineForGun credits SelectedGunForMagazine, not
			// the live selection.
			this.SelectedGunForMagazine = this.mCurrentSelectedGun;
			switch (this.mCurrentSelectedGun)
			{
			case 1:
				this._TotalMagazineForSelectedGunDisply.text = GameDataManager._instances.GetNoOfMagazine_1().ToString();
				break;
			case 2:
				this._TotalMagazineForSelectedGunDisply.text = GameDataManager._instances.GetNoOfMagazine_2().ToString();
				break;
			case 3:
				this._TotalMagazineForSelectedGunDisply.text = GameDataManager._instances.GetNoOfMagazine_3().ToString();
				break;
			case 4:
				this._TotalMagazineForSelectedGunDisply.text = GameDataManager._instances.GetNoOfMagazine_4().ToString();
				break;
			}
			this.DisableAllButtons();	
			this.BuyMagazinePopUp();
		}
		if (item.name == "Magazine_AddBtn" && !this.isGunEnabled(this.mCurrentSelectedGun))
		{
			PlayAudioSounds.Instance.playSound("Button");
			this.DisableAllButtons();
			this.showPurchaseGunPopUp();
		}
		// Yes on the low-balance message closes it and the magazine popup, then opens the coin
		// shop.
		if (item.name == "Yes")
		{
			this.DisableAllButtons();
			PlayAudioSounds.Instance.playSound("Button");
			this.hideLowBalanceMsgPopUp();
			this.hideBuyMagazinePopUp();
			this.BuyCoinsPopUp();
			this.DisableGunBtn(true);
			this.DisableAddNSettingBtn();
			this.DisableAddMagazineBtn();
		}
		// No and Ok both close the low-balance and magazine popups and restore the coin, settings
		// and magazine-purchase buttons.
		if (item.name == "No" || item.name == "Ok")
		{
			this.hideLowBalanceMsgPopUp();
			this.hideBuyMagazinePopUp();
			PlayAudioSounds.Instance.playSound("Button");
			this.enableBuyMagazineButton();
			this.EnableAddNSettingBtn();
			this.enableBuyCoinsButton();
			this.enableGunBtn();
		}
		
		if (item.name == "AccelarationBtn" || item.name == "JoisticBtn")
		{
			// Either button increments the same counter, so each press flips the parity. For
			// example 3 becomes 4, which is even, giving ControlSelecte 1 with the acceleration
			// button disabled.
			PlayerPrefs.SetInt("SniperCtr", PlayerPrefs.GetInt("SniperCtr") + 1);
			PlayAudioSounds.Instance.playSound("Button");
			if (PlayerPrefs.GetInt("SniperCtr") % 2 == 0)
			{
				GameDataManager._instances.ControlSelecte = 1;
				this._AccelarationBtn.setDisabled(true);
				this._AccelartionImg.texture = this._ControlLvlImg[1];
				this._JoisticBtn.setDisabled(false);
				this._JoisticImg.texture = this._ControlLvlImg[2];
			}
			else
			{
				GameDataManager._instances.ControlSelecte = 2;
				this._JoisticBtn.setDisabled(true);
				this._JoisticImg.texture = this._ControlLvlImg[0];
				this._AccelartionImg.texture = this._ControlLvlImg[2];
				this._AccelarationBtn.setDisabled(false);
			}
		}

		if (item.name == "SFXButtonOff" || item.name == "SFXButtonOn")
		{
			PlayAudioSounds.Instance.playSound("Button");
            this.toggleSFX();
		}
		// This if starts a new else-if chain that runs through the video-ad branch; it does not
		// continue the SFX check above.
		if (item.name == "MusicsButtonOff" || item.name == "MusicsButtonOn")
		{
			PlayAudioSounds.Instance.playSound("Button");
			this.toggleBG();
		}
		else if (item.name == "5_1_Setting_Button")
		{
			this.DisableAllButtons();
			// The ad banner is hidden while the settings popup is open; the back-key path sends
			// the same hide request when that popup closes.
			this.AccelerationSetting();
			PlayAudioSounds.Instance.playSound("Button");
			ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Hide_Banner_Ads, string.Empty, null);
		}
		else if (item.name == "BuyButton")
		{ 
			this.DisableAllButtons();
			PlayAudioSounds.Instance.playSound("Button");
			// The price is checked against the gun or the environment depending on which slider is
			// in front, so the same Buy button serves both popups.
			if (this._emSlider == MainMenuItemsManager.eSlider.Gun)
			{
				if (GameDataManager._instances.GetTotalCoins() >= GunLevels._instances.GunPricTable(this.mCurrentSelectedGun))
				{
					// The total is updated by passing the price negated, then the unlock persists
					// the flag and hides the popup.
					GameDataManager._instances.SetTotalCoins(-GunLevels._instances.GunPricTable(this.mCurrentSelectedGun));
					this.unlockCurrentSelectedGun();
					this.ReloadCoins();
				}
				else
				{
					// When coins are short the purchase popup is hidden and the low-balance
					// message is shown, which adds 5 to the popup code that the hide just reset to
					// 0.
					this.mSetActiveBuyCoinBtn(true);
					this.mSetActiveVideoAdsBtn(true);
					this.hidePurchaseGunPopUp();
					this.DisableGunBtn(true);
					this.DisableAddNSettingBtn();
					this.DisableBuyMagazineButton();
					this.LowBalanceMsgPopUp();
				}
			}
			else if (GameDataManager._instances.GetTotalCoins() >= EnvornmentManager._instance.GetEnvPricTable(this.mSelectedEnvornment))
			{
				GameDataManager._instances.SetTotalCoins(-EnvornmentManager._instance.GetEnvPricTable(this.mSelectedEnvornment));
				this.unlockCurrentSelectedEnvornment();
				this.ReloadCoins();
			}
			else
			{
				this.mSetActiveBuyCoinBtn(true);
				this.mSetActiveVideoAdsBtn(true);
				this.hidePurchaseGunPopUp();
				this.DisableGunBtn(true);
				this.DisableAddNSettingBtn();
				this.DisableBuyMagazineButton();
				this.LowBalanceMsgPopUp();
			}
			// These run after either outcome, so the final state of the coin and video-ad controls
			// is off, overriding the true calls in the low-balance branches.
			this.mSetActiveBuyCoinBtn(false);
			this.mSetActiveVideoAdsBtn(false);
		}
		else if (item.name == "CancelButton")
		{
			this.backKeySelected();
			PlayAudioSounds.Instance.playSound("Button");
			this.mSetActiveBuyCoinBtn(true);
			this.mSetActiveVideoAdsBtn(true);
		}
		else if (item.name == "CloseSettingPopUp")
		{
			// Cancels any pending SetMicButtonStatus invocation and saves the bar position before
			// the settings popup slides away.
			base.CancelInvoke("SetMicButtonStatus");
			this.mSetActiveBuyCoinBtn(true);
			this.mSetActiveVideoAdsBtn(true);
			PlayAudioSounds.Instance.playSound("Button");
			this.AllowSetting = false;
			GameDataManager._instances.SetAccelerationBar(this.newMousePos);
			this.backKeySelectedForAccelaration();
		}
		else if (item.name == "1_1_Coins_AddButton" || item.name == "1_1_Coins_BtnAlpha")
		{
			PlayAudioSounds.Instance.playSound("Button");
			this.DisableAllButtons();
			this.BuyCoinsPopUp();
		}
		else if (item.name == "1_1_Video_BG")
		{
			PlayAudioSounds.Instance.playSound("Button");
			// Points GameDataManager at the coin and ads labels before the request, and
			// InAppPurchase is given as the callback for the result.
			GameDataManager._instances.SetTextReferance(this._TotalCoin, this._AdsRemoveText);
			ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_Video_Ads, "1", new ExternalInterfaceHandler.ReceivedCallBack(GameDataManager._instances.InAppPurchase));
		}
		if (item.name == "BuyCoinBtn1Bg" || item.name == "BuyCoinBtn2Bg" || item.name == "BuyCoinBtn3Bg" || item.name == "BuyCoinBtn4Bg")
		{
			this.DisableAllButtons();
			GameDataManager._instances.SetTextReferance(this._TotalCoin, this._AdsRemoveText);
			PlayAudioSounds.Instance.playSound("Button");
			// Character 10 of the name is the pack digit: B-u-y-C-o-i-n-B-t-n occupy indexes 0 to
			// 9, so BuyCoinBtn3Bg sends product "3".
			switch (item.name[10])
			{
			case '1':
				ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.InAppConsumable, "1", new ExternalInterfaceHandler.ReceivedCallBack(GameDataManager._instances.InAppPurchase));
				break;
			case '2':
				ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.InAppConsumable, "2", new ExternalInterfaceHandler.ReceivedCallBack(GameDataManager._instances.InAppPurchase));
				break;
			case '3':
				ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.InAppConsumable, "3", new ExternalInterfaceHandler.ReceivedCallBack(GameDataManager._instances.InAppPurchase));
				break;
			case '4':
				ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.InAppConsumable, "4", new ExternalInterfaceHandler.ReceivedCallBack(GameDataManager._instances.InAppPurchase));
				break;
			}
		}
		if (item.name == "backKeySelected")
		{
			// An item named backKeySelected acts as a back-key signal: the popup is closed by code
			// and the item's object is destroyed.
			this.mBackKeySelected();
			UnityEngine.Object.DestroyObject(item.gameObject);
		}
		if (item.name == "CloseBuyCoinPupUp")
		{
			this.DisableAllButtons();
			PlayAudioSounds.Instance.playSound("Button");
			this.hideBuyCoinsPopUp();
			this.enableGunBtn();
			this.EnableAddNSettingBtn();
			this.EnableAddMagazineBtn();
		}
		if (item.name == "BuyMagazineBtn1" || item.name == "BuyMagazineBtn2" || item.name == "BuyMagazineBtn3" || item.name == "BuyMagazineBtn4")
		{
			this.DisableAllButtons();
			PlayAudioSounds.Instance.playSound("Button");
			// Character 14 is the pack digit after BuyMagazineBtn. Pack 1 requests a video ad with
			// id "2", and packs 2, 3 and 4 buy 10, 30 or 50 magazines for 2000, 3000 or 5000
			// coins.
			switch (item.name[14])
			{
			case '1':
				ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_Video_Ads, "2", new ExternalInterfaceHandler.ReceivedCallBack(GameDataManager._instances.InAppPurchase));
				break;
			case '2':
				this.SetMagazineForGun(10, 2000);
				break;
			case '3':
				this.SetMagazineForGun(30, 3000);
				break;
			case '4':
				this.SetMagazineForGun(50, 5000);
				break;
			}
		}
		if (item.name == "CloseBuyMagazinePupUp")
		{
			this.DisableAllButtons();
			PlayAudioSounds.Instance.playSound("Button");
			this.hideBuyMagazinePopUp();
			this.enableGunBtn();
			this.EnableAddNSettingBtn();
		}
		if (item.name == "5_2_RemoveAds_Button")
		{
			// Hands the remove-ads button to GameDataManager before requesting the non-consumable
			// purchase.
			GameDataManager._instances.SetAddRemoveBtn(this.AddRemoveBtn);
			ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.InAppNonConsumable, "1", new ExternalInterfaceHandler.ReceivedCallBack(GameDataManager._instances.InAppPurchase));
		}
		if (item.name == "5_3_GameCenter_Button")
		{
			ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_Score, string.Empty, new ExternalInterfaceHandler.ReceivedCallBack(this.ExternalCallBack));
		}
		// Both opt-out buttons send the new mic status and refresh the pair through MicCallback.
		if (item.name == "OptOutOn")
		{
			PlayAudioSounds.Instance.playSound("Button");
			ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.MicStatus, "1", new ExternalInterfaceHandler.ReceivedCallBack(this.MicCallback));
		}
		else if (item.name == "OptOutOff")
		{
			PlayAudioSounds.Instance.playSound("Button");
			ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.MicStatus, "0", new ExternalInterfaceHandler.ReceivedCallBack(this.MicCallback));
		}
		else if (item.name == "PrivacyPolicy")
		{
			PlayAudioSounds.Instance.playSound("Button");
			Application.OpenURL("http://studio.example/privacy-policy/");
		}
	}

	/// <summary>
	/// The request's result arguments are ignored; the buttons are redrawn from the handler's
	/// current IsMicOn.
	/// </summary>
	private void MicCallback(eEXTERNAL_REQ_TYPE requestType, string requestedID, string result)
	{
		this.SetMicButtonStatus();
	}

	private void SetMicButtonStatus()
	{
		// The pair shows the action opposite to the current state: OptOutOff while the mic is on,
		// OptOutOn while it is off.
		bool isMicOn = ExternalInterfaceHandler.Instance.IsMicOn;
		if (isMicOn)
		{
			this._OptOutOff.gameObject.SetActive(true);
			this._OptOutOn.gameObject.SetActive(false);
		}
		else
		{
			this._OptOutOff.gameObject.SetActive(false);
			this._OptOutOn.gameObject.SetActive(true);
		}
	}

	private void mRemoveAdd()
	{
		GameDataManager._instances.SetAddsBool();
		this.AddRemoveBtn.setDisabled(true);
	}

	public void SetMagazineForGun(int NoOfMagazine, int SelectedMagzinePrice)
	{
		// The balance check allows an exact match: a price of 2000 against 2000 coins succeeds and
		// leaves 0.
		if (SelectedMagzinePrice <= GameDataManager._instances.GetTotalCoins())
		{
			PlayAudioSounds.Instance.playSound("MagazineBtn");
			// Only guns 1 to 4 are handled; the count on display is refreshed from the stored
			// value after the update.
			switch (this.SelectedGunForMagazine)
			{
			case 1:
				GameDataManager._instances.SetNoOfMagazine_1(NoOfMagazine);
				this._TotalMagazineForSelectedGunDisply.text = GameDataManager._instances.GetNoOfMagazine_1().ToString();
				break;
			case 2:
				GameDataManager._instances.SetNoOfMagazine_2(NoOfMagazine);
				this._TotalMagazineForSelectedGunDisply.text = GameDataManager._instances.GetNoOfMagazine_2().ToString();
				break;
			case 3:
				GameDataManager._instances.SetNoOfMagazine_3(NoOfMagazine);
				this._TotalMagazineForSelectedGunDisply.text = GameDataManager._instances.GetNoOfMagazine_3().ToString();
				break;
			case 4:
				GameDataManager._instances.SetNoOfMagazine_4(NoOfMagazine);
				this._TotalMagazineForSelectedGunDisply.text = GameDataManager._instances.GetNoOfMagazine_4().ToString();
				break;
			}
			// The price is deducted after the magazines are credited, and both the coin label and
			// the four magazine labels are reloaded.
			GameDataManager._instances.SetTotalCoins(-SelectedMagzinePrice);
			this.ReloadCoins();
			this.ReloadMagazine();
		}
		else
		{
			// Not enough coins locks the magazine buttons and raises the low-balance message over
			// the magazine popup, so the popup code becomes 7.
			PlayAudioSounds.Instance.playSound("Button");
			this.DisableBuyMagazineButton();
			this.LowBalanceMsgPopUp();
			this._Obj.mCustomBtns();
		}
	}

	public void backKeySelected()
	{
		PlayAudioSounds.Instance.playSound("Button");
		// The cancel button's enabled state stands in for whether the purchase popup is up, since
		// only enablePurchaseButtons turns it on.
		if (this.mCancelButton.isEnabled())
		{
			this.hidePurchaseGunPopUp();
			this.DisableAllButtons();
		}
		else
		{
			Debug.Log("backKeySelectedMainMenu");
			this._screenManager.LoadScreen("MainPageItemsManager");
		}
	}

	public void backKeySelectedForAccelaration()
	{
		PlayAudioSounds.Instance.playSound("Button");
		// Same approach for settings: the close button is enabled only after the settings popup
		// finishes moving in.
		if (this.mColseSettingBtton.isEnabled())
		{
			this.hideSettingGunPopUp();
			this.DisableAllButtons();
		}
	}

	private void toggleSFX()
	{
		// Flips the stored flag, then shows the button for the new state and disables it, so only
		// the hidden counterpart would respond.
		MainMenuItemsManager.SoundEnable = !MainMenuItemsManager.SoundEnable;
		this.mSFXOffBtn.SetActive(!MainMenuItemsManager.SoundEnable);
		this.mSFXOnBtn.SetActive(MainMenuItemsManager.SoundEnable);
		this.mSFXOnBtn.GetComponent<GUIItemButton>().setDisabled(MainMenuItemsManager.SoundEnable == false);
		this.mSFXOffBtn.GetComponent<GUIItemButton>().setDisabled(MainMenuItemsManager.SoundEnable == true);
	}

	private void toggleBG()
	{
		MainMenuItemsManager.SoundEnable1 = !MainMenuItemsManager.SoundEnable1;
		this.mMusicsOffButton.SetActive(MainMenuItemsManager.SoundEnable1);
		this.mMusicsOnButton.SetActive(!MainMenuItemsManager.SoundEnable1);
		this.mMusicsOnButton.GetComponent<GUIItemButton>().setDisabled(MainMenuItemsManager.SoundEnable1);
		this.mMusicsOffButton.GetComponent<GUIItemButton>().setDisabled(!MainMenuItemsManager.SoundEnable1);
		if (PlayerPrefs.GetInt("IsMusicEnable") == 0)
		{
			PlayerPrefs.SetInt("IsMusicEnable", 1);
		}
		else
		{
			PlayerPrefs.SetInt("IsMusicEnable", 0);
		}
		PlayAudioSounds.Instance.toggleBgMusic();
	}

	private bool isGunEnabled(int gunIndex)
	{
		// Keys are built from the number, so gun 2 reads Gun_2Enabled; a missing key reads 0 and
		// counts as locked.
		return PlayerPrefs.GetInt("Gun_" + gunIndex + "Enabled") == 1;
	}

	private void enableGunAfterPurchase(int gunIndex)
	{
		PlayerPrefs.SetInt("Gun_" + gunIndex + "Enabled", 1);
	}

	private bool isEnvornmentEnabled(int envIndex)
	{
		// Same scheme for environments, for example Envornment_3Enabled; the spelling must match
		// the keys written in Start.
		return PlayerPrefs.GetInt("Envornment_" + envIndex + "Enabled") == 1;
	}

	private void enableEnvornmentAfterPurchase(int envIndex)
	{
		PlayerPrefs.SetInt("Envornment_" + envIndex + "Enabled", 1);
	}

	protected override void ManagerExited()
	{
		base.ManagerExited();
		// A scene change happens only if the environment slider was reached; leaving from the gun
		// slider loads nothing here.
		if (this.mSelectedSlider == 1)
		{
			GameDirector.Instance.replaceScene("GamePlay");
		}
	}

	private void showPurchaseGunPopUp()
	{
		this.iPopUpNo = 1;
		this.mAllowSlider = false;
		this.DisableAddMagazineBtn();
		if (this._emSlider == MainMenuItemsManager.eSlider.Gun)
		{
			// CurrentLevelData is called first because it fills the price and name fields that are
			// read on the next lines.
			GunLevels._instances.CurrentLevelData(this.mCurrentSelectedGun);
			this._GunUnLockPrice.text = "Buy Gun for " + GunLevels._instances._CurrentGunPrice + " Coins";
			this._GunName.text = GunLevels._instances._currentGunName;
		}
		else
		{
			Debug.Log("mSelectedEnvornment_" + this.mSelectedEnvornment);
			EnvornmentManager._instance.CurrentDataForEnvornment(this.mSelectedEnvornment);
			this._GunUnLockPrice.text = "Buy Environment for  \n" + EnvornmentManager._instance._CurrentEnvornmentPrice + " Coins";
			this._GunName.text = EnvornmentManager._instance._CurrentEnvornmentName;
		}
		this.mSetActiveBuyCoinBtn(false);
		this.mSetActiveVideoAdsBtn(false);
		// The dim layer fades in while the popup moves to 0.5; Buy and Cancel are enabled only
		// when the move completes, so they cannot be pressed mid-animation.
		this.fadeAlphaLayerTo(0.47058824f, EaseType.CEaseType_EaseExponentialIn);
		this.movePurchaseGunPopUpTo(0.5f, new CCallFunc.CallBack(this.enablePurchaseButtons), EaseType.CEaseType_EaseExponentialIn);
	}

	private void hidePurchaseGunPopUp()
	{
		// Reverses showPurchaseGunPopUp: the purchase buttons are disabled at once and the other
		// buttons come back only after the popup reaches 1.5, beyond the top of the viewport.
		this.iPopUpNo = 0;
		this.mAllowSlider = true;
		this.EnableAddMagazineBtn();
		this.disablePurchaseButtons();
		this.fadeAlphaLayerTo(0f, EaseType.CEaseType_EaseExponentialOut);
		this.movePurchaseGunPopUpTo(1.5f, new CCallFunc.CallBack(this.EnableAllButtons), EaseType.CEaseType_EaseExponentialOut);
	}

	private void hideSettingGunPopUp()
	{
		this.iPopUpNo = 0;
		this.mAllowSlider = true;
		this.EnableAddMagazineBtn();
		this.disableCloseSettingButtons();
		this.fadeAlphaLayerTo(0f, EaseType.CEaseType_EaseExponentialOut);
		Vector3 position = this.mAlphaLayer.transform.position;
		// Puts the dim layer back at z 2 after AccelerationSetting raised it to 15.5; for GUI
		// layer elements z sets the draw order.
		position.z = 2f;
		this.mAlphaLayer.transform.position = position;
		this.moveSettingPopUpTo(1.5f, new CCallFunc.CallBack(this.EnableAllButtons), EaseType.CEaseType_EaseExponentialOut);
	}

	private void hideBuyCoinsPopUp()
	{
		this.iPopUpNo = 0;
		this.mAllowSlider = true;
		this.EnableAddMagazineBtn();
		this.DisableBuyCoinsButton();
		this.fadeAlphaLayerTo(0f, EaseType.CEaseType_EaseExponentialOut);
		this.moveBuyCoinsPopUpTo(1.55f, new CCallFunc.CallBack(this.EnableAllButtons), EaseType.CEaseType_EaseExponentialOut);
	}

	private void hideLowBalanceMsgPopUp()
	{
		this.iPopUpNo = 0;
		this.mAllowSlider = true;
		this.EnableAddMagazineBtn();
		this.fadeAlphaLayerTo(0f, EaseType.CEaseType_EaseExponentialOut);
		// The move to y 2 ends off screen, and EnableAllButtons runs on arrival.
		this.moveLowBalanceMsgPopUpTo(2f, new CCallFunc.CallBack(this.EnableAllButtons), EaseType.CEaseType_EaseExponentialOut);
	}

	private void hideBuyMagazinePopUp()
	{
		this.iPopUpNo = 0;
		this.mAllowSlider = true;
		this.EnableAddMagazineBtn();
		// The coin-purchase buttons are disabled as the magazine popup leaves.
		this.DisableBuyCoinsButton();
		this.fadeAlphaLayerTo(0f, EaseType.CEaseType_EaseExponentialOut);
		this.moveBuyMagazinePopUpTo(2f, new CCallFunc.CallBack(this.EnableAllButtons), EaseType.CEaseType_EaseExponentialOut);
	}

	private void enablePurchaseButtons()
	{
		this.mBuyBtton.setDisabled(false);
		this.mCancelButton.setDisabled(false);
	}

	private void enableCloseSettingButton()
	{
		this.mColseSettingBtton.setDisabled(false);
	}

	private void enableBuyCoinsButton()
	{
		this.CoinsBuyBtn1.setDisabled(false);
		this.CoinsBuyBtn2.setDisabled(false);
		this.CoinsBuyBtn3.setDisabled(false);
	}

	private void enableBuyMagazineButton()
	{
		this.MagazineBuy2.setDisabled(false);
		this.MagazineBuy3.setDisabled(false);
		this.MagazineBuy4.setDisabled(false);
		this.MagazineCloseBtn.setDisabled(false);
	}

	private void enableGunBtn()
	{
	}

	private void DisableAddMagazineBtn()
	{
		// Slider virtual buttons and environment buttons are disabled too, so taps through an open
		// popup cannot change the selection.
		for (int i = 0; i < this._SliderVartualBtn.Length; i++)
		{
			this._SliderVartualBtn[i].setDisabled(true);
		}
		for (int j = 0; j < this._EnvornmentSliderBtn.Length; j++)
		{
			this._EnvornmentSliderBtn[j].setDisabled(true);
		}
		this.AddMagazineBtn1.setDisabled(true);
		this.AddMagazineBtn2.setDisabled(true);
		this.AddMagazineBtn3.setDisabled(true);
		this.AddMagazineBtn4.setDisabled(true);
	}

	private void EnableAddMagazineBtn()
	{
		for (int i = 0; i < this._SliderVartualBtn.Length; i++)
		{
			this._SliderVartualBtn[i].setDisabled(false);
		}
		for (int j = 0; j < this._EnvornmentSliderBtn.Length; j++)
		{
			this._EnvornmentSliderBtn[j].setDisabled(false);
		}
		this.AddMagazineBtn1.setDisabled(false);
		this.AddMagazineBtn2.setDisabled(false);
		this.AddMagazineBtn3.setDisabled(false);
		this.AddMagazineBtn4.setDisabled(false);
	}

	private void DisableGunBtn(bool pState)
	{
	}

	private void DisableAddNSettingBtn()
	{
		this.mSetActiveBuyCoinBtn(false);
		this.mSetActiveVideoAdsBtn(false);
		this.SettingBtn.setDisabled(true);
	}

	private void EnableAddNSettingBtn()
	{
		this.mSetActiveBuyCoinBtn(true);
		this.mSetActiveVideoAdsBtn(true);
		this.SettingBtn.setDisabled(false);
	}

	private void enableLowBalanceButton()
	{
		this.LowBalanceMsgNoBtn.setDisabled(false);
		this.LowBalanceMsgYesBtn.setDisabled(false);
		// Also calls mCustomBtns on the popup so it can set up its own buttons once it has
		// arrived.
		this.mLowBalanceMsgPopUp.GetComponent<CustomLowBalancePopup>().mCustomBtns();
	}

	private void DisableLowBalanceButton()
	{
		this.LowBalanceMsgNoBtn.setDisabled(true);
		this.LowBalanceMsgYesBtn.setDisabled(true);
	}

	private void DisableBuyCoinsButton()
	{
		this.CoinsBuyBtn1.setDisabled(true);
		this.CoinsBuyBtn2.setDisabled(true);
		this.CoinsBuyBtn3.setDisabled(true);
	}

	private void DisableBuyMagazineButton()
	{
		this.MagazineBuy2.setDisabled(true);
		this.MagazineBuy3.setDisabled(true);
		this.MagazineBuy4.setDisabled(true);
		this.MagazineCloseBtn.setDisabled(true);
	}

	private void disablePurchaseButtons()
	{
		this.mBuyBtton.setDisabled(true);
		this.mCancelButton.setDisabled(true);
	}

	private void disableCloseSettingButtons()
	{
		this.mColseSettingBtton.setDisabled(true);
	}

	private void DisableAddMagzineBtn(bool pState)
	{
	}

	private void moveTitle(GameObject gObj, float yPos, CCallFunc.CallBack moveCompletedCallBack, EaseType easeType)
	{
		// The four components must already be attached to the object. The eased CMoveTo is
		// sequenced before the CCallFunc, so the callback, possibly null for titles, runs when the
		// move ends; the other move helpers below follow the same pattern.
		CMoveTo moveTo = gObj.GetComponent<CMoveTo>();
		CEaseExponential ease = gObj.GetComponent<CEaseExponential>();
		CCallFunc callFunc = gObj.GetComponent<CCallFunc>();
		CSequence sequence = gObj.GetComponent<CSequence>();
		moveTo.actionWith(gObj, new Vector2(0.5f, yPos), this.purchasePopUpAnimationSpeed);
		ease.actionWithAction(moveTo, easeType);
		callFunc.actionWithCallBack(moveCompletedCallBack);
		sequence.actionWithActions(new CAction[]
		{
			ease,
			callFunc
		});
		sequence.runAction();
	}

	private void movePurchaseGunPopUpTo(float yPos, CCallFunc.CallBack moveCompletedCallBack, EaseType easeType)
	{
		CMoveTo moveTo = this.mPurchasePopUp.GetComponent<CMoveTo>();
		CEaseExponential ease = this.mPurchasePopUp.GetComponent<CEaseExponential>();
		CCallFunc callFunc = this.mPurchasePopUp.GetComponent<CCallFunc>();
		CSequence sequence = this.mPurchasePopUp.GetComponent<CSequence>();
		moveTo.actionWith(this.mPurchasePopUp, new Vector2(0.5f, yPos), this.purchasePopUpAnimationSpeed);
		ease.actionWithAction(moveTo, easeType);
		callFunc.actionWithCallBack(moveCompletedCallBack);
		sequence.actionWithActions(new CAction[]
		{
			ease,
			callFunc
		});
		sequence.runAction();
	}

	private void SlideGunArry(float xPos, CCallFunc.CallBack moveCompletedCallBack, EaseType easeType)
	{
		CMoveTo moveTo = this.mGunArry.GetComponent<CMoveTo>();
		CEaseExponential ease = this.mGunArry.GetComponent<CEaseExponential>();
		CCallFunc callFunc = this.mGunArry.GetComponent<CCallFunc>();
		CSequence sequence = this.mGunArry.GetComponent<CSequence>();
		// Moves the gun strip by xPos from where it is now at a fixed y of 0.55 and a duration of
		// 0.1.
		moveTo.actionWith(this.mGunArry, new Vector2(this.mGunArry.transform.position.x + xPos, 0.55f), 0.1f);
		ease.actionWithAction(moveTo, easeType);
		callFunc.actionWithCallBack(moveCompletedCallBack);
		sequence.actionWithActions(new CAction[]
		{
			ease,
			callFunc
		});
		sequence.runAction();
		Debug.Log(this.isGunEnabled(this.mCurrentSelectedGun) + "Selected Gun Status" + this.mCurrentSelectedGun);
		// Play and Unlock are set from the current gun when the slide starts, not when it
		// finishes.
		if (this.isGunEnabled(this.mCurrentSelectedGun))
		{
			this._PlayBttn.setDisabled(false);
			this._UnLockBttn.setDisabled(true);
		}
		else
		{
			this._PlayBttn.setDisabled(true);
			this._UnLockBttn.setDisabled(false);
		}
	}

	private void moveSettingPopUpTo(float yPos, CCallFunc.CallBack moveCompletedCallBack, EaseType easeType)
	{
		CMoveTo moveTo = this.mSettingPopUp.GetComponent<CMoveTo>();
		CEaseExponential ease = this.mSettingPopUp.GetComponent<CEaseExponential>();
		CCallFunc callFunc = this.mSettingPopUp.GetComponent<CCallFunc>();
		CSequence sequence = this.mSettingPopUp.GetComponent<CSequence>();
		moveTo.actionWith(this.mSettingPopUp, new Vector2(0.5f, yPos), this.purchasePopUpAnimationSpeed);
		ease.actionWithAction(moveTo, easeType);
		callFunc.actionWithCallBack(moveCompletedCallBack);
		sequence.actionWithActions(new CAction[]
		{
			ease,
			callFunc
		});
		sequence.runAction();
	}

	private void moveBuyCoinsPopUpTo(float yPos, CCallFunc.CallBack moveCompletedCallBack, EaseType easeType)
	{
		CMoveTo moveTo = this.mBuyCoinsPopUp.GetComponent<CMoveTo>();
		CEaseExponential ease = this.mBuyCoinsPopUp.GetComponent<CEaseExponential>();
		CCallFunc callFunc = this.mBuyCoinsPopUp.GetComponent<CCallFunc>();
		CSequence sequence = this.mBuyCoinsPopUp.GetComponent<CSequence>();
		moveTo.actionWith(this.mBuyCoinsPopUp, new Vector2(0.5f, yPos), this.purchasePopUpAnimationSpeed);
		ease.actionWithAction(moveTo, easeType);
		callFunc.actionWithCallBack(moveCompletedCallBack);
		sequence.actionWithActions(new CAction[]
		{
			ease,
			callFunc
		});
		sequence.runAction();
	}

	private void moveGunSliderToUp(float yPos, CCallFunc.CallBack moveCompletedCallBack, EaseType easeType)
	{
		CMoveTo moveTo = this.mSliderForGun.GetComponent<CMoveTo>();
		CEaseExponential ease = this.mSliderForGun.GetComponent<CEaseExponential>();
		CCallFunc callFunc = this.mSliderForGun.GetComponent<CCallFunc>();
		CSequence sequence = this.mSliderForGun.GetComponent<CSequence>();
		// The current x is kept, so only the height changes: 0.55 shows the gun slider and 1.55
		// takes it off screen.
		moveTo.actionWith(this.mSliderForGun, new Vector2(this.mSliderForGun.transform.position.x, yPos), this.purchasePopUpAnimationSpeed);
		ease.actionWithAction(moveTo, easeType);
		callFunc.actionWithCallBack(moveCompletedCallBack);
		sequence.actionWithActions(new CAction[]
		{
			ease,
			callFunc
		});
		sequence.runAction();
	}

	private void moveEnvornMentSliderToUp(float yPos, CCallFunc.CallBack moveCompletedCallBack, EaseType easeType)
	{
		CMoveTo moveTo = this.mSliderForEnvornment.GetComponent<CMoveTo>();
		CEaseExponential ease = this.mSliderForEnvornment.GetComponent<CEaseExponential>();
		CCallFunc callFunc = this.mSliderForEnvornment.GetComponent<CCallFunc>();
		CSequence sequence = this.mSliderForEnvornment.GetComponent<CSequence>();
		moveTo.actionWith(this.mSliderForEnvornment, new Vector2(this.mSliderForEnvornment.transform.position.x, yPos), this.purchasePopUpAnimationSpeed);
		ease.actionWithAction(moveTo, easeType);
		callFunc.actionWithCallBack(moveCompletedCallBack);
		sequence.actionWithActions(new CAction[]
		{
			ease,
			callFunc
		});
		sequence.runAction();
	}

	private void moveLowBalanceMsgPopUpTo(float yPos, CCallFunc.CallBack moveCompletedCallBack, EaseType easeType)
	{
		CMoveTo moveTo = this.mLowBalanceMsgPopUp.GetComponent<CMoveTo>();
		CEaseExponential ease = this.mLowBalanceMsgPopUp.GetComponent<CEaseExponential>();
		CCallFunc callFunc = this.mLowBalanceMsgPopUp.GetComponent<CCallFunc>();
		CSequence sequence = this.mLowBalanceMsgPopUp.GetComponent<CSequence>();
		moveTo.actionWith(this.mLowBalanceMsgPopUp, new Vector2(0.5113928f, yPos), this.purchasePopUpAnimationSpeed);
		ease.actionWithAction(moveTo, easeType);
		callFunc.actionWithCallBack(moveCompletedCallBack);
		sequence.actionWithActions(new CAction[]
		{
			ease,
			callFunc
		});
		sequence.runAction();
	}

	private void moveBuyMagazinePopUpTo(float yPos, CCallFunc.CallBack moveCompletedCallBack, EaseType easeType)
	{
		CMoveTo moveTo = this.mBuyMagazinePopUp.GetComponent<CMoveTo>();
		CEaseExponential ease = this.mBuyMagazinePopUp.GetComponent<CEaseExponential>();
		CCallFunc callFunc = this.mBuyMagazinePopUp.GetComponent<CCallFunc>();
		CSequence sequence = this.mBuyMagazinePopUp.GetComponent<CSequence>();
		moveTo.actionWith(this.mBuyMagazinePopUp, new Vector2(0.5f, yPos), this.purchasePopUpAnimationSpeed);
		ease.actionWithAction(moveTo, easeType);
		callFunc.actionWithCallBack(moveCompletedCallBack);
		sequence.actionWithActions(new CAction[]
		{
			ease,
			callFunc
		});
		sequence.runAction();
	}

	private void fadeAlphaLayerTo(float alpha, EaseType easeType)
	{
		CChangeColorGUITexture fade = this.mAlphaLayer.GetComponent<CChangeColorGUITexture>();
		// The tint stays white and only alpha changes, fading the dim layer between transparent
		// and partly opaque.
		fade.actionWith(this.mAlphaLayer, new Color(1f, 1f, 1f, alpha), this.purchasePopUpAnimationSpeed);
		fade.runAction();
	}

	private void unlockCurrentSelectedGun()
	{
		// The flag is written before the popup hides, so the hide callback's button refresh sees
		// the gun as unlocked.
		this.enableGunAfterPurchase(this.mCurrentSelectedGun);
		this._StartBttn.setDisabled(false);
		this._UnLockBttn.setDisabled(true);
		this.hidePurchaseGunPopUp();
	}

	private void unlockCurrentSelectedEnvornment()
	{
		this.enableEnvornmentAfterPurchase(this.mSelectedEnvornment);
		// The environment lock icons are refreshed before Play is enabled.
		this.mControlEnvornmentLock();
		this._PlayBttn.setDisabled(false);
		this._UnLockEnvBtn.setDisabled(true);
		this.hidePurchaseGunPopUp();
	}

	private void AccelerationSetting()
	{
		this.iPopUpNo = 4;
		this.mSetActiveBuyCoinBtn(false);
		this.mSetActiveVideoAdsBtn(false);
		this.mAllowSlider = false;
		this.DisableAddMagazineBtn();
		this.fadeAlphaLayerTo(0.47058824f, EaseType.CEaseType_EaseExponentialIn);
		Vector3 position = this.mAlphaLayer.transform.position;
		// The dim layer is raised to z 15.5 while settings are open; hideSettingGunPopUp puts it
		// back to 2.
		position.z = 15.5f;
		this.mAlphaLayer.transform.position = position;
		this.moveSettingPopUpTo(0.5f, new CCallFunc.CallBack(this.enableCloseSettingButton), EaseType.CEaseType_EaseExponentialIn);
		this.FixAccelerationBar();
		// Dragging is allowed only after the popup has started moving in and stops when the close
		// button is pressed.
		this.AllowSetting = true;
	}

	private void BuyCoinsPopUp()
	{
		this.iPopUpNo = 3;
		this.DisableAddMagazineBtn();
		this.mAllowSlider = false;
		this.AddCoinBtn.setDisabled(true);
		this._VideoAdsGui.SetActive(false);
		this.fadeAlphaLayerTo(0.47058824f, EaseType.CEaseType_EaseExponentialIn);
		// The coin shop stops at y 0.33 rather than centre, and its buy buttons are enabled on
		// arrival.
		this.moveBuyCoinsPopUpTo(0.33f, new CCallFunc.CallBack(this.enableBuyCoinsButton), EaseType.CEaseType_EaseExponentialIn);
	}

	private void LowBalanceMsgPopUp()
	{
		// Adds rather than assigns: from no popup the code becomes 5, and over the magazine popup
		// (2) it becomes 7, which mBackKeySelected closes as a pair.
		this.iPopUpNo += 5;
		this.mAllowSlider = false;
		this.DisableAddMagazineBtn();
		this.fadeAlphaLayerTo(0.47058824f, EaseType.CEaseType_EaseExponentialIn);
		this.moveLowBalanceMsgPopUpTo(0.5f, new CCallFunc.CallBack(this.enableLowBalanceButton), EaseType.CEaseType_EaseExponentialIn);

		this.mSetActiveBuyCoinBtn(false);
		this.mSetActiveVideoAdsBtn(false);
	}

	private void BuyMagazinePopUp()
	{
		this.iPopUpNo = 2;
		this.mAllowSlider = false;
		this.DisableAddMagazineBtn();
		this.AddCoinBtn.setDisabled(true);
		this._VideoAdsGui.SetActive(false);
		this.fadeAlphaLayerTo(0.47058824f, EaseType.CEaseType_EaseExponentialIn);
		// The magazine popup moves to y 0, and its purchase and close buttons are enabled when it
		// arrives.
		this.moveBuyMagazinePopUpTo(0f, new CCallFunc.CallBack(this.enableBuyMagazineButton), EaseType.CEaseType_EaseExponentialIn);
	}

	private void ReloadMagazine()
	{
		// Labels 0 to 3 show the stored counts for guns 1 to 4.
		this._TotalMagazine[0].text = GameDataManager._instances.GetNoOfMagazine_1().ToString();
		this._TotalMagazine[1].text = GameDataManager._instances.GetNoOfMagazine_2().ToString();
		this._TotalMagazine[2].text = GameDataManager._instances.GetNoOfMagazine_3().ToString();
		this._TotalMagazine[3].text = GameDataManager._instances.GetNoOfMagazine_4().ToString();
	}

	private void FixAccelerationBar()
	{
	}

	private void mBackKeySelected()
	{
		// Closes whichever popup iPopUpNo names; code 0 means none, so the back key then acts like
		// the Back button.
		switch (this.iPopUpNo)
		{
		case 1:
			this.hidePurchaseGunPopUp();
			break;
		case 2:
			this.DisableAllButtons();
			PlayAudioSounds.Instance.playSound("Button");
			this.hideBuyMagazinePopUp();
			this.enableGunBtn();
			this.EnableAddNSettingBtn();
			break;
		case 3:
			this.DisableAllButtons();
			PlayAudioSounds.Instance.playSound("Button");
			this.hideBuyCoinsPopUp();
			this.enableGunBtn();
			this.EnableAddNSettingBtn();
			this.EnableAddMagazineBtn();
			break;
		case 4:
			this.hideSettingGunPopUp();
			base.CancelInvoke("SetMicButtonStatus");
			ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Hide_Banner_Ads, string.Empty, null);
			break;
		case 5:
			this.hideLowBalanceMsgPopUp();
			this.enableGunBtn();
			this.EnableAddNSettingBtn();
			this.EnableAddMagazineBtn();
			break;
		// Code 7 means the low-balance message is over the magazine popup, so both are hidden.
		case 7:
			this.hideBuyMagazinePopUp();
			this.hideLowBalanceMsgPopUp();
			break;
		case 0:
			if (this.mSelectedSlider == 0)
			{
				this._screenManager.LoadScreen("MainPageItemsManager");
			}
			else
			{
				this.mSelectedSlider = 0;
				this.mSliderForGun.SetActive(true);
				this.moveGunSliderToUp(0.55f, new CCallFunc.CallBack(this.EnableAllButtons), EaseType.CEaseType_EaseExponentialOut);
				this.moveEnvornMentSliderToUp(-0.45f, new CCallFunc.CallBack(this.GunSliderActivated), EaseType.CEaseType_EaseExponentialOut);
			}
			break;
		}
		// After any case the coin and video-ad controls are offered again, subject to the
		// build-type checks in these helpers.
		this.mSetActiveBuyCoinBtn(true);
		this.mSetActiveVideoAdsBtn(true);
	}

	private void GetCallBackFromSlider()
	{
		// Records where the gun strip now sits as the exit animation's end position before buttons
		// are re-enabled.
		this.mGunArry.GetComponent<MenuItemExitAnim>()._EndPos = this.mGunArry.transform.position;
		this.EnableAllButtons();
	}

	private void ExternalCallBack(eEXTERNAL_REQ_TYPE reqType, string requestedId, string receivedStatus)
	{
	}

	/// <summary>
	/// Which slider is in front; it decides whether Buy and the purchase popup use gun or
	/// environment prices.
	/// </summary>
	public enum eSlider
	{
		Gun,
		Envornment
	}
}
