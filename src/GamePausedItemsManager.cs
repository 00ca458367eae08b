/*
 * Runs the pause popup. Awake asks for a full-screen ad, and Start hides the add-coin button and
 * finds the background object. Menu and Restart reset the camera and close both this manager and
 * the HUD manager. Resume or back closes only this one. ManagerExited then maps the stored choice
 * 0, 1 or 2 to the main menu, a fresh game or resuming, and clears the choice to -1.
 */
using UnityEngine;

public class GamePausedItemsManager : GUIItemsManager
{
	public GameObject _gameObject;
	
	public Material[] BgMaterial;
	private int currentButtonSelected = -1;
	void Awake(){		
		
		ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_FullScreen_Ads,  "2", null );
	}
	void Start()
	{
		
		Init();
		transform.parent = _screenManager.transform.parent;
		HudLayerItemsManager.mInstance.mSetAddCoinBtnActive( false) ;
		_gameObject = GameObject.Find("BackGround");
	}
	
	public override  void OnSelectedEvent (GUIItem item)
	{
		if (meState != eGUI_ITEMS_MANAGER_STATE.Settled)
			return;
		base.OnSelectedEvent (item);
		PlayAudioSounds.Instance.playSound( "Button") ;
		DisableAllButtons();
		if( item.name == "MenuButton"){
			WeaponsManager.mInstance.ReSetCamera();
			currentButtonSelected = 0;
			
			_screenManager.closeCurrentItemsManager();	
			HudLayerScreenManager.Instance.closeCurrentItemsManager();
		}
		else if (item.name == "RestartButton")
		{
			// As on the game-over screen, the negated environment count must be a valid index into
			// BgMaterial.
			_gameObject.transform.GetComponent<Renderer>().material = BgMaterial[-1*GameDirector.Instance._ScreenChangedCountForEnv];
			WeaponsManager.mInstance.ReSetCamera();
			currentButtonSelected = 1;
			
			_screenManager.closeCurrentItemsManager();
			
			HudLayerScreenManager.Instance.closeCurrentItemsManager();
		}
		else if( item.name == "ResumeButton" || item.name == "backKeySelected" )
		{
			// Only this popup closes; the HUD stays, and the game resumes in ManagerExited through
			// choice 2.
			currentButtonSelected = 2;
			_screenManager.closeCurrentItemsManager();				
			if (item.name =="backKeySelected"){
				Destroy ( item.gameObject ) ;
			}
			HudLayerItemsManager.mInstance.mSetAddCoinBtnActive( true) ;
		}
		
	}
	protected override void ManagerEntered ()
	{
		base.ManagerEntered ();
	}
	
	
	protected override	void ManagerExited ()
	{
		base.ManagerExited ();
		

		switch(currentButtonSelected)
		{
		case 0: GameDirector.Instance.replaceScene("MainMenu");
			break;
		case 1: GameDirector.Instance.replaceScene("GamePlay");
			break;
		case 2: GameDirector.Instance.resumeTheGame();
			break;
		}
		currentButtonSelected = -1;
	}
}
