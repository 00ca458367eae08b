/*
 * Runs the reload prompt. Start pauses the game and hides the add-coin button. Yes adds a magazine
 * to the current weapon and closes the prompt, while No or back ends the game. Input is ignored
 * until the manager is Settled.
 */
using UnityEngine;

public class ReloadPopUpItemManager : GUIItemsManager
{	
	void Start () {
		Init();
		transform.parent = _screenManager.transform.parent;
		Debug.Log ("reload popup");
		GameDirector.Instance.pauseTheGame ();	
		HudLayerItemsManager.mInstance.mSetAddCoinBtnActive(false ); 
	}
	public override void OnSelectedEvent (GUIItem item)
	{
		if (meState != eGUI_ITEMS_MANAGER_STATE.Settled)
			return;
		
		base.OnSelectedEvent (item);
		
		PlayAudioSounds.Instance.playSound( "Button") ;
		DisableAllButtons();
		if (item.name == "YesBtn") {	
			Debug.Log ("yes btn reloadpopup");
			PlayAudioSounds.Instance.playSound( "Button") ;
			WeaponsManager.Instance.AddMagazineCurrentWeapon ();	
			// The game stays paused and the add-coin button hidden after a magazine is added.
			GameDirector.Instance.pauseTheGame();	
			HudLayerItemsManager.mInstance.mSetAddCoinBtnActive(false ); 
			_screenManager.closeCurrentItemsManager();
			
		}
		if (item.name == "NoBtn" || item.name == "backKeySelected" ) {
			
			
			if (item.name == "backKeySelected") {
				Destroy(item.gameObject);
			}
			_screenManager.closeCurrentItemsManager();
			GamePlayScene.Instance.gameOver() ;
		
		}
	}
}
