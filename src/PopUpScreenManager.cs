/*
 * Acts as the single access point for the gameplay popups, with mInstance set in Start. Each
 * loader pauses the game, then loads its screen by name, except that the revive popup waits 0.7
 * seconds. backSelected forwards a back press to whichever popup is current.
 */
using UnityEngine;

public class PopUpScreenManager : ScreenManager
{
	private static PopUpScreenManager mInstance=null;
	public static PopUpScreenManager Instance
	{
		get
		{
			return mInstance;
		}
	}
	
	void Start()
	{
		mInstance = this;
	
	}
	public  void loadPausePopUp() 
	{
		GameDirector.Instance.pauseTheGame();
		LoadScreen("GamePausedItemsManager");
	}
	public void loadGameOverPopUp()
	{
		GameDirector.Instance.pauseTheGame();
		LoadScreen("GameOverItemsManager");
	}
	public void loadGameRevivePopUp() {
		GameDirector.Instance.pauseTheGame();
		// Invoke finds LoadRevive by its name as a string, so renaming that method would silently
		// stop the revive popup from loading.
		Invoke ( "LoadRevive", 0.7f ) ;
	}
	private void LoadRevive () {
		LoadScreen("GameRevivePopUp");
	}
	public void loadPurchgeCoinPupUp() {
		GameDirector.Instance.pauseTheGame();
		LoadScreen ("BuyCoinPupUp");
	}
	public void loadReloadPupUp(){
		GameDirector.Instance.pauseTheGame();
		LoadScreen ("RloadPopUp");
	}
	public void loadPurchgeMagazinePupUp(){
		GameDirector.Instance.pauseTheGame() ; 
		LoadScreen ("BuyMagazinePupUp");
	}
	public void backSelected ()
	{
		// Popups recognise the back key by this item name; the item is destroyed after the event
		// in case the popup does not destroy it.
		GameObject BackBtn = new GameObject ();
		GUIItem menuButtonItem = BackBtn.AddComponent <GUIItem> ();
		BackBtn.name = "backKeySelected";
		mcurGUIItemsManager.OnSelectedEvent( menuButtonItem) ;
		Destroy(BackBtn);
	}

}
