/*
 * Drives the gameplay HUD: counters whose setters write straight into their labels, the life and
 * bullet icons, the reload and magazine buttons, and the joystick or tap-to-shoot controls. Button
 * presses arrive through OnSelectedEvent and are forwarded to WeaponsManager, PopUpScreenManager
 * and GameDirector. Keyboard shortcuts in checkKeyBoardControls act only while isButtonsActive is
 * set by enableHudItemsManager. Fading text is done by coroutines that lower alpha one step at a
 * time and reschedule themselves until it reaches zero. Firing is throttled by AllowFire, which a
 * coroutine sets back to true FiringFrequncy seconds after each shot.
 */
using UnityEngine;
using System.Collections;
public class HudLayerItemsManager : GUIItemsManager {
	
	public static  HudLayerItemsManager mInstance = null;
	public static HudLayerItemsManager Instance {
	get {
			return mInstance;
		}
	}	
	
	public GameObject _MsgForMisedShot;
	public GUIText mDucksEscapedText;
	public CircularJoyStick _movingJoyStick;
	public GUITexture _JoistickBg;
	public GUITexture  _JoistBtn;
	public GUIItemButton _FireBtnForAccelaration;
	public GUIItemButton _FireBtnForJoistic;
	
	
	public GUIText mDucksKilledText;
	public GUIText mBulletsRemainingText;
	public GameObject mReloadButton;
	public GameObject mAddMagazineButton;
	public GameObject mFireWeaponButton;
	public GUITexture mReloadTextImage;
	public GUITexture mReloadingTextImage;
	public GUIText mMagazineRemaingText;
	public GUIText mCoinRemainingText;
	public Texture2D[] mTypeOfLife;
	public GUITexture[] mLifeCollection;
	public GUITexture mBulletTexture;
	public Texture2D[] mBulletTupe;
    public GUIText _TabToSute;
	
	
	private int mNoOfDucksEscaped;
	private int mNoOfDucksKilled;
	private int mNoOfBulletsRemaining;
	private int mNoOfMagazineRemaining;
	private int mNoOfCoinRemaining;	
	public GUIText _MisedMsg;
	public GUIText _ZoomText;
	/// <summary>
	/// Counts Zoom presses; the running total is passed to WeaponsManager.ZoomIn on each press.
	/// </summary>
	private int ClickCount;
	/// <summary>
	/// Cleared after each fire-button shot and set again by FireButtonAllow, so there is at most
	/// one shot per FiringFrequncy seconds.
	/// </summary>
	private bool AllowFire=true;
	public GUIItemButton _AddCoinBtn;
	public GUIItemButton _AddCoinBtnBg;
	private bool isButtonsActive;
	public float FiringFrequncy;
	public GUITexture _ZoomTexture;
	/// <summary>
	/// Each counter setter stores the value and refreshes its label, so assigning through the
	/// property keeps the HUD in step.
	/// </summary>
	public int NoOfDucksEscaped {
		get { return mNoOfDucksEscaped; }
		set { mNoOfDucksEscaped = value; 
			// update ducks escaped here
			mDucksEscapedText.text = ""+mNoOfDucksEscaped;
		}
	}

	public int NoOfDucksKilled {
		get { return mNoOfDucksKilled; }
		set { mNoOfDucksKilled = value; 
			mDucksKilledText.text = ""+mNoOfDucksKilled;
		}
	}

	public int NoOfBulletsRemaining {
		get { return mNoOfBulletsRemaining; }
		set { mNoOfBulletsRemaining = value; 
			mBulletsRemainingText.text = ""+mNoOfBulletsRemaining;
		}
	}
	
	public int NoOfMagazineRemaining {
		get { return mNoOfMagazineRemaining; }
		set { mNoOfMagazineRemaining = value; 
			mMagazineRemaingText.text = ""+mNoOfMagazineRemaining;
		}
	}
	public int NoOfCoinRemaining {
		get { return mNoOfCoinRemaining; }
		set { mNoOfCoinRemaining = value; 
			mCoinRemainingText.text = ""+mNoOfCoinRemaining;
		}
	}
	
	
	
	
	void Start() {
		ExternalInterfaceHandler.Instance.ExternalBackGroundAds=eEXTERNAL_BackGround_FullAds.Deactivate;
		
		// The static instance is set here in Start, so Instance reads null for anything that asks
		// before this Start runs.
		mInstance=this;
		mCustomBuild();
        _TabToSute.text=string.Empty;
		Init();

		mJoisticAcclometarImgManager();
		// WeaponToLoad values 0 to 3 select which of the four magazine counts is shown; any other
		// value leaves the label unchanged.
		if(PlayerPrefs.GetInt("WeaponToLoad")==0){
			mMagazineRemaingText.text=""+GameDataManager._instances.GetNoOfMagazine_1();
		}
		if(PlayerPrefs.GetInt("WeaponToLoad")==1){
			mMagazineRemaingText.text=""+GameDataManager._instances.GetNoOfMagazine_2();
		}
		if(PlayerPrefs.GetInt("WeaponToLoad")==2){
			mMagazineRemaingText.text=""+GameDataManager._instances.GetNoOfMagazine_3();
		}
		if(PlayerPrefs.GetInt("WeaponToLoad")==3){
			mMagazineRemaingText.text=""+GameDataManager._instances.GetNoOfMagazine_4();
		}
		// Starts the reload text pulse, then hides the reload, magazine and reloading items;
		// hideReloading also re-enables the fire button.
		animateReloadText();
		hideReloadButton();
		hideAddMagazinButton();
		hideReloading();
		
 // The tap-to-shoot hint fades in only when the tutorial flag is set and control mode is 1; the
 // flag is then cleared so the hint does not repeat. Otherwise the hint is made invisible at once.
 if(GameDataManager._instances._IsTutorialActive && GameDataManager._instances.ControlSelecte==1) {
    SetAlphaTabToSute();
	GameDataManager._instances._IsTutorialActive=false;
		}else {
          _TabToSute.color=new Color(_TabToSute.color.r,_TabToSute.color.g,_TabToSute.color.b,0.0f);
		}
		ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.GoogleAnalyticsEvent, "Session_GamePlay_Success",null);
		
		
		
		
		
		
	}
	/// <summary>
	/// Each call lowers alpha by 0.01 and, while it stays above zero, schedules the next call 0.2 s
	/// later, so from alpha 1 it takes 100 steps, about 20 seconds, to vanish.
	/// </summary>
	void SetAlphaTabToSute(){
			_TabToSute.color=new Color(_TabToSute.color.r,_TabToSute.color.g,_TabToSute.color.b,_TabToSute.color.a-0.01f);
		if(_TabToSute.color.a>0.0f){
			StartCoroutine(mChangeColor(0.2f));			
		}
	}
	
	public void Kill(int pShotType){
		ShortTypeSelection._instance.InstanceShortTyp(pShotType);
		// A hit hides the missed message by setting its alpha to zero.
		_MisedMsg.color=new Color(_MisedMsg.color.r,_MisedMsg.color.g,_MisedMsg.color.b,0.0f);
	}
	public void Mised() {
     Instantiate(_MsgForMisedShot);
	 }
	
	/// <summary>
	/// Lowers the miss message's alpha by 0.1 every 0.05 s; from alpha 1 that is 10 steps, about
	/// half a second.
	/// </summary>
	void SetAlphaForMised(){
		_MisedMsg.color=new Color(_MisedMsg.color.r,_MisedMsg.color.g,_MisedMsg.color.b,_MisedMsg.color.a-0.1f);
			if(_MisedMsg.color.a>0.0f){
			StartCoroutine(mChangeColorForMises(0.05f));			
		}
	}
	
	IEnumerator mChangeColorForMises(float waitTime){
		yield return new WaitForSeconds(waitTime);
		SetAlphaForMised();
	}
	IEnumerator mChangeColor(float waitTime){
		yield return new WaitForSeconds(waitTime);
		SetAlphaTabToSute();
	}
	void checkKeyBoardControls() {
		// Escape disables the HUD before opening the pause popup, so later key presses are ignored
		// until enableHudItemsManager runs.
		if(!isButtonsActive)
			return;
		if(Input.GetKeyDown(KeyCode.Escape )){
			disableHudItemsManager();
			PlayAudioSounds.Instance.playSound("Button");
			PopUpScreenManager.Instance.loadPausePopUp();
		}
		if(Input.GetKeyDown(KeyCode.Space) ){
			PlayAudioSounds.Instance.playSound("Button");
			WeaponsManager.Instance.fireCurrentWeapon();
		}
		if(Input.GetKeyDown(KeyCode.R) ){
			PlayAudioSounds.Instance.playSound("Button");
			WeaponsManager.Instance.reloadCurrentWeapon();
			hideReloadButton();
			hideAddMagazinButton();
		}
	}
	
	public void mJoisticAcclometarImgManager(){
		Debug.Log("SniperCtr_" + PlayerPrefs.GetInt("SniperCtr")%2);
		// An even SniperCtr moves the joystick to layer 15 and an odd one to layer 11.
		if(PlayerPrefs.GetInt("SniperCtr")%2==0){
			mSetJoisticBtnActive(false);
		}else{
			mSetJoisticBtnActive(true);
		}

	}

	public void SetFireBtnActive(bool pState){
		_FireBtnForJoistic.setDisabled(!pState);
		
	}
	public override void OnSelectedEvent (GUIItem item)
	{
		base.OnSelectedEvent (item);
  	// Any selection clears the tap-to-shoot hint at once.
  	_TabToSute.color=new Color(_TabToSute.color.r,_TabToSute.color.g,_TabToSute.color.b,0.0f);
		if(item.name=="PauseButton" || item.name=="backKeySelected"){
			mSetJoisticBtnActive(false);
			mSetAddCoinBtnActive(false);
			pauseSelected();
			 
		}else if (item.name == "FireWeaponButton" && AllowFire && !_ZoomTexture.HitTest(Input.mousePosition)) {
		WeaponsManager.Instance.fireCurrentWeapon();
		AllowFire=false;
		StartCoroutine(FireButtonAllow(FiringFrequncy));
		
		}else if(item.name=="Zoom"){
			ClickCount++;
			WeaponsManager.mInstance.ZoomIn(ClickCount,_ZoomText);	
		}else if(item.name=="ReloadButton"){
			PlayAudioSounds.Instance.playSound("Button");
			WeaponsManager.Instance.reloadCurrentWeapon();
			hideReloadButton();
		}else if(item.name=="AddMagazineButton"){
			PlayAudioSounds.Instance.playSound("Button");
			WeaponsManager.Instance.AddMagazineCurrentWeapon();
			// Adding a magazine also pauses the game through GameDirector and disables the coin
			// and magazine buttons.
			GameDirector.Instance.pauseTheGame();
			mSetAddCoinBtnActive(false);
			hideAddMagazinButton();
		}
		// This is a separate if, not part of the chain above, so the coin buttons are checked on
		// every selection.
		if(item.name=="AddCoinBtn" || item.name=="AddCoinBtnBg"){
		PlayAudioSounds.Instance.playSound("Button");
			mSetAddCoinBtnActive(false);
			PopUpScreenManager.Instance.loadPurchgeCoinPupUp();
		}
	}
	
	void JoistVisubilityCnt (){
		if(PlayerPrefs.GetInt("SniperCtr")%2==0){
			
		}else{

		}
	}
	
	public void mChangeTextureOfLife(){
		// The miss count works as a 1-based slot: after 2 misses, icon 1 gets texture 0.
		mLifeCollection[WeaponsManager.mInstance.NoOfBulletMised-1].texture=mTypeOfLife[0];
		
	}
	public void mResetTextureOfLife(){
		// Resets exactly five life icons, so mLifeCollection needs at least five entries.
		for(int i=0;i<5;i++){
			mLifeCollection[i].texture=mTypeOfLife[1];
		}
	}
	
	public void mChangeTheTextureOfBullet(int NoOfBullet){
       mBulletTexture.texture=mBulletTupe[NoOfBullet];
	}
	
	public void pauseSelected() {
     _TabToSute.color=new Color(_TabToSute.color.r,_TabToSute.color.g,_TabToSute.color.b,0.0f);
     DisableAllButtons();
     PlayAudioSounds.Instance.playSound("Button");
     PopUpScreenManager.Instance.loadPausePopUp(); 
	}
	
	public void CoinPurchageButton(){
	
	 DisableAllButtons();
     PlayAudioSounds.Instance.playSound("Button");
	 PopUpScreenManager.Instance.loadPurchgeCoinPupUp(); 
	}
	
	public void MagazinePurchageButton(){
		DisableAllButtons();
     PlayAudioSounds.Instance.playSound("Button");
	 PopUpScreenManager.Instance.loadPurchgeMagazinePupUp(); 
	}
	
	public void showReloadButton(){
		mReloadButton.GetComponent<GUIItemButton>().setDisabled(false);
		// Showing reload also disables fire until hideReloading enables it again.
		mFireWeaponButton.GetComponent<GUIItemButton>().setDisabled(true);
		mReloadTextImage.enabled=true;
	}
	public void showAddMagazineButton(){
		PlayAudioSounds.Instance.playSound("Button");
      PopUpScreenManager.Instance.loadReloadPupUp();
	}
	public void hideReloadButton(){
		mReloadButton.GetComponent<GUIItemButton>().setDisabled(true);
		mReloadTextImage.enabled=false;
	}
	public void hideAddMagazinButton(){
		mAddMagazineButton.GetComponent<GUIItemButton>().setDisabled(true);
		mReloadTextImage.enabled=false;
	}
	public void showReloading(){
		mReloadingTextImage.enabled=true;
	}
	public void hideReloading(){

		mReloadingTextImage.enabled=false;
		mFireWeaponButton.GetComponent<GUIItemButton>().setDisabled(false);
	}
	
	
    private void animateReloadText () {
    	
		Vector2 baseScale=mReloadTextImage.transform.localScale;
		// Scales up to 1.5x over 0.3 s and back to 1x over 0.3 s, repeated with a repeat count of
		// -1 on the reload text.
		CScaleTo scaleUpAction=CScaleTo.create(mReloadTextImage.gameObject,mReloadTextImage.gameObject,baseScale*1.5f,0.3f);
		CScaleTo scaleDownAction=CScaleTo.create(mReloadTextImage.gameObject,mReloadTextImage.gameObject,baseScale*1f,0.3f);
		CSequence  actionForSequence= CSequence.create(mReloadTextImage.gameObject,scaleUpAction,scaleDownAction);
		CRepeat _repeat=CRepeat.create(mReloadTextImage.gameObject,actionForSequence,-1);
		_repeat.runAction();

    }
	
	
	
	
	public void disableHudItemsManager(){
		Debug.Log("disableHudItemsManager");
		isButtonsActive=false;
		DisableAllButtons();
	}
	
	public void enableHudItemsManager(){
		Debug.Log("enableHudItemsManager");
		isButtonsActive=true;
		EnableAllButtons();

	}
	public void sendScore(){
		if(NoOfDucksKilled==0)
			return;
		// The score is sent as the 1-based weapon number and the kill count, so weapon 0 with 12
		// kills sends "1_12"; zero kills sends nothing.
		ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Send_Score,""+(PlayerPrefs.GetInt("WeaponToLoad")+1)+"_"+NoOfDucksKilled,null);
	}
	
	IEnumerator FireButtonAllow(float waitTime){
	 yield return new WaitForSeconds(waitTime);
		AllowFire=true;
	
	}
	
	public void mSetAddCoinBtnActive(bool Status){
		// Custom builds keep the coin buttons disabled, as mCustomBuild does at start.
		if(ExternalInterfaceHandler.Instance.BuildType==eEXTERNAL_Build_Type.Custom)
			return;
	   _AddCoinBtn.setDisabled(!Status);
	   _AddCoinBtnBg.setDisabled(!Status);
	}
	void mCustomBuild (){
		if(ExternalInterfaceHandler.Instance.BuildType==eEXTERNAL_Build_Type.Custom){
			_AddCoinBtn.setDisabled(true);
			_AddCoinBtnBg.setDisabled(true);
		}
	}
	public void mSetJoisticBtnActive(bool Status){
		if(!Status){
			// A false Status puts both joystick textures on layer 15, and a true one puts them on
			// layer 11.
			_JoistBtn.gameObject.layer=15;
			_JoistickBg.gameObject.layer=15;
		}else{
			_JoistBtn.gameObject.layer=11;
			_JoistickBg.gameObject.layer=11;
		}
	}
	
	
}
