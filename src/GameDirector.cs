/*
 * Owns the active scene and swaps scenes through a pending name and a pending instance, which
 * Update processes over two frames. On the first frame after replaceScene it instantiates and
 * pauses the new prefab. On the next frame it destroys the old scene's root, promotes the new
 * scene, resumes it and signals load completion. It also pauses or resumes the game together with
 * the HUD controls and background ads.
 */
using UnityEngine;

[System.Serializable]
public class SceneData
{
	public GameObject _scenePrefab;
	public string _sceneName = string.Empty;
}

public class GameDirector : MonoBehaviour {

	public SceneData[] mArrScenes;
	private SceneBase _scene;
	private SceneBase _nextScene;
	private static GameDirector mInstance = null;
	public string mFirstScene = string.Empty;
	private string _nextSceneToLoad = string.Empty;
	[HideInInspector]
	public int _ScreenChangedCount;//for background
	[HideInInspector]
	public int _LastBG;
	[HideInInspector]
	public int _ScreenChangedCountForEnv;//for Envornment bg
	[HideInInspector]
	public int _CurrentAnimalPrice;
	public GameObject mCurrentThreeDEffect;
	public bool _BonusStatus;
	public bool LoadFromStart;
	public int _CurrentDayForBonus;
	public int _TotalHeadShoot;
	
	void Awake()
	{
		mInstance = this;
	}

	public static GameDirector Instance
	{
		get {return mInstance;}
	}

	void Start () {
		loadWithScene(mFirstScene);
	}
	
	void Update () {
		// This check runs before the instantiation below, so a new scene stays paused for one
		// whole frame before the old one is torn down.
		if(_nextScene != null)
		{
			_scene.destroyScene();
			Destroy(_scene.transform.root.gameObject);
			_scene = _nextScene;
			_nextScene = null;
			_scene.resumeTheScene();
			_scene.sceneLoadComplete();
		}

		if(_nextSceneToLoad!= string.Empty)
		{
			_nextScene = (GameObject.Instantiate(getScenePrefab(_nextSceneToLoad)) as GameObject).GetComponent<SceneBase>();
			_nextScene.gameObject.SetActive(true);
			_nextSceneToLoad = string.Empty;
			_nextScene.pauseTheScene();
		}
	}

	public void loadWithScene(string sceneName)
	{
		// Sets _scene directly, with none of the pausing, teardown or completion callbacks that
		// replaceScene goes through.
		_scene = (GameObject.Instantiate(getScenePrefab(sceneName)) as GameObject).GetComponent<SceneBase>();
		_scene.gameObject.SetActive(true);

	}

	public void replaceScene(string sceneName)
	{
		_nextSceneToLoad = sceneName;
		_scene.pauseTheScene();
	}
    
	public void pauseTheGame()
	{
		Debug.Log("pauseTheGame");
        HudLayerItemsManager.mInstance.SetFireBtnActive(false);
		HudLayerItemsManager.mInstance.mSetJoisticBtnActive(false);
		ExternalInterfaceHandler.Instance.ExternalBackGroundAds = eEXTERNAL_BackGround_FullAds.Activate;
		_scene.pauseTheScene();
	}
	public void resumeTheGame()
	{
		Debug.Log("resumeTheGame");
		ExternalInterfaceHandler.Instance.ExternalBackGroundAds = eEXTERNAL_BackGround_FullAds.Deactivate;
        HudLayerItemsManager.mInstance.SetFireBtnActive(true);
		if((PlayerPrefs.GetInt("SniperCtr")%2) ==1)//when there is only one touch
		{
			HudLayerItemsManager.mInstance.mJoisticAcclometarImgManager();
		}
		_scene.resumeTheScene();
	}

  private GameObject getScenePrefab(string sceneName)
	{
		// Searches the list by name. An unknown name returns null, which Instantiate rejects, so
		// every requested name must appear in mArrScenes.
		for(int i=0; i< mArrScenes.Length; i++)
		{
			if(mArrScenes[i]._sceneName == sceneName)
			{
				return mArrScenes[i]._scenePrefab;
			}
		}

		return null;
	}
}
