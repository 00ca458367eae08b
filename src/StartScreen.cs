/*
 * Handles the start scene. Update polls Android keys, and destroy, pause and resume are passed on
 * to the loading screen when a LoadingScene instance exists, closing its screen manager or
 * disabling and enabling its buttons.
 */
using UnityEngine;

public class StartScreen : SceneBase {
	
	void Update () {
		
		androidKeysDown();
		
	}
	
	
	public override void sceneLoadComplete()
	{	
		
		base.sceneLoadComplete();
		
	}
	
	public override void destroyScene()
	{
		
		base.destroyScene();
		
		if(LoadingScene.Instance!=null){
			
			LoadingScene.Instance._screenManager.closeScreenManager();

		}
		
	}
	
	public override void pauseTheScene()
	{
		
		base.pauseTheScene();
		if(LoadingScene.Instance!=null){
			LoadingScene.Instance.DisableAllButtons();
		}
		
	}
	
	public override void resumeTheScene()
	{
		
		base.resumeTheScene();
		
		if(LoadingScene.Instance!=null){
			LoadingScene.Instance.EnableAllButtons();
		}
	}
	
	protected override void backKeySelected()
	{
		
	}
}
