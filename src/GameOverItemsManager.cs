/*
 * Runs the game-over screen. Awake asks for a full-screen ad. Start pays the headshot bonus, shows
 * the kill count and the best score, sends the score out, saves a new best and asks for an app
 * rating. A click records a choice and closes the manager, and the scene change waits for
 * ManagerExited.
 */
using UnityEngine;

public class GameOverItemsManager : GUIItemsManager
{
	public GUIText mDucksKilledText;
	public GUIText mBestKillText;
	
	public GameObject mNewBestKillImage;
	public GameObject _gameObject;
	
	public Material[] BgMaterial;
	private int currentButtonSelected = -1;
	
	public GUIText _BonusCoinForHeadSot;
	
	void Awake(){
		ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_FullScreen_Ads,  "3", null );
	}
	void Start()
	{
		Init();
		
		// Each headshot is worth 100 coins, so 3 headshots show 300 and add 300 to the saved
		// total.
		_BonusCoinForHeadSot.text = GameDirector.Instance._TotalHeadShoot * 100 + string.Empty ;
		
		GameDataManager._instances.SetTotalCoins (GameDirector.Instance._TotalHeadShoot * 100  );
		
		transform.parent = _screenManager.transform.parent;
		
		int _ducksKilled = HudLayerItemsManager.Instance.NoOfDucksKilled;
		int _bestKill = GameDataManager._instances.GetBestKill();
			
		mDucksKilledText.text =_ducksKilled.ToString();
		mBestKillText.text = _bestKill.ToString();
		_gameObject = GameObject.Find("BackGround");
		ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Send_Score,_ducksKilled+string.Empty, ExternalCallBack );
		// The best-kill text was set from the old record first; only a strictly higher count
		// replaces it, so a tie keeps the old record.
		if(_ducksKilled > _bestKill)
		{
			mBestKillText.text = _ducksKilled.ToString();
			GameDataManager._instances.SetBestKill(_ducksKilled);
		}
		ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.RateApplication, string.Empty, null );
	}
	
	public override  void OnSelectedEvent (GUIItem item)
	{
		// Clicks made before the manager is Settled are dropped, and DisableAllButtons after the
		// first accepted click blocks a second choice.
		if (meState != eGUI_ITEMS_MANAGER_STATE.Settled)
			return;
		base.OnSelectedEvent (item);
		PlayAudioSounds.Instance.playSound( "Button") ;
		DisableAllButtons();
		if(item.name=="MenuButton"  || item.name == "backKeySelected"){
			currentButtonSelected = 0;
			_screenManager.closeCurrentItemsManager();	
			if (item.name =="backKeySelected"){
				Destroy ( item.gameObject ) ;
			}
		}
		else if (item.name == "RestartButton")
		{
			currentButtonSelected = 1;
			// The index is the negated _ScreenChangedCountForEnv, so that count must be zero or
			// negative and its size must stay below the length of BgMaterial.
			_gameObject.transform.GetComponent<Renderer>().material = BgMaterial[-1*GameDirector.Instance._ScreenChangedCountForEnv];
			
			_screenManager.closeCurrentItemsManager();
			
			HudLayerItemsManager.mInstance.mResetTextureOfLife();
		}	
	}
	protected override void ManagerEntered ()
	{
		base.ManagerEntered ();
	}
	
	protected override	void ManagerExited ()
	{
		base.ManagerExited ();
		// Choice 0 loads MainMenu and choice 1 loads GamePlay, and both first close the HUD screen
		// manager.
		switch(currentButtonSelected)
		{
		case 0: HudLayerScreenManager.Instance.closeCurrentItemsManager();
			GameDirector.Instance.replaceScene("MainMenu");
			break;
		case 1: HudLayerScreenManager.Instance.closeCurrentItemsManager();
			GameDirector.Instance.replaceScene("GamePlay");
			break;

		}

		if (currentButtonSelected != 0)
		currentButtonSelected = -1;

		
	}
	private void loadGamePlay()
	{
		GameDirector.Instance.replaceScene("GamePlay");		
	}
	private void loadMainMenu()
	{
		GameDirector.Instance.replaceScene("MainMenu");
	}
	
	private void ExternalCallBack(eEXTERNAL_REQ_TYPE reqType, string requestedId, string receivedStatus) {
	}
}
