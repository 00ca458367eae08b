/*
 * Swaps the main menu background material based on the director's environment screen counter, and
 * can destroy the objects held in a three-slot array.
 */
using UnityEngine;

public class EnvornmentSelection3DEffect : MonoBehaviour {

	public static EnvornmentSelection3DEffect _instance;
	public GameObject[] _EnvornmentAnimals;
	private GameObject[] mRenderTexture;
	private MainMenuItemsManager mMainMenuObj;

	void Awake()
	{
		_instance = this;
	}
	void Start () {
		mRenderTexture = new GameObject[3];
		mMainMenuObj = GameObject.Find("MainMenuItemsManager(Clone)").GetComponent<MainMenuItemsManager>();
	}

	public void InstanceEnvornment3dEffect(int pIndex)
	{
		// The counter is negated before indexing, so it must be zero or negative for the lookup to
		// stay in range; for example, -2 selects BgMaterial[2].
		mMainMenuObj._gameObject.transform.GetComponent<Renderer>().material = mMainMenuObj.BgMaterial[-1 * GameDirector.Instance._ScreenChangedCountForEnv];
	}

	public void DestroyAllRenderTexture()
	{
		for(int i=0; i< mRenderTexture.Length; i++)
		{
			Destroy(mRenderTexture[i]);
		}
	}
}
