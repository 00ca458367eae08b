/*
 * Hooks the main menu into the scene lifecycle. Awake removes a leftover loading-screen clone, and
 * Update polls the Android keys. Pause and resume lock and unlock the menu buttons, and destroying
 * the scene closes the menu's screen manager. A back key press is sent as a short-lived GUIItem
 * named "backKeySelected" to whichever menu manager exists.
 */
using UnityEngine;

public class MainMenuScene : SceneBase
{	
	void Awake(){
		
		if (GameObject.Find("loadingScreen(Clone)")!=null) {
			DestroyImmediate( GameObject.Find("loadingScreen(Clone)"));
		}
		
	}

	void Update ()
	{	
		androidKeysDown();
	}
	
	public override void sceneLoadComplete ()
	{
		base.sceneLoadComplete ();
	}
	
	public override	void destroyScene ()
	{
		base.destroyScene ();
		if (MainMenuItemsManager.Instance != null) {			
			MainMenuItemsManager.Instance._screenManager.closeScreenManager ();
		}		
	}

	public override void pauseTheScene ()
	{
		base.pauseTheScene();
		if (MainMenuItemsManager.Instance!=null) {			
			MainMenuItemsManager.Instance.DisableAllButtons();
		}
	}
	
	public override  void resumeTheScene(){
		base.resumeTheScene();
		if (MainMenuItemsManager.Instance!=null) {
			MainMenuItemsManager.Instance.EnableAllButtons();
		}
	}

	protected override void backKeySelected ()
	{
		if (MainMenuItemsManager.Instance != null) {
			// Each manager gets its own throwaway item, which is destroyed right after the event
			// so no stray object remains.
			GameObject BackBtn = new GameObject ();
			GUIItem menuButtonItem = BackBtn.AddComponent <GUIItem> ();
			BackBtn.name = "backKeySelected";
			MainMenuItemsManager.Instance.OnSelectedEvent (menuButtonItem);			
			Destroy (BackBtn);
		}	
		if (MainPageItemsManager.Instance != null) {
			GameObject BackBtn = new GameObject ();
			GUIItem menuButtonItem = BackBtn.AddComponent <GUIItem> ();
			BackBtn.name = "backKeySelected";
			MainPageItemsManager.Instance.OnSelectedEvent (menuButtonItem);
			Destroy (BackBtn);
		}
	}
}
