/*
 * Runs the launch screen. Awake records the screen ratio, sends analytics events and picks a 0.1 s
 * wait for the first launch or 3 s otherwise. Start waits that long, asks the external interface
 * to initialize and sign in, then loads the GamePlay scene asynchronously once the sign-in
 * callback returns, whatever its status.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;

public class LoadingScene : GUIItemsManager {
	
	public static  LoadingScene mInstance = null;
	public static LoadingScene Instance {
	get {
			return mInstance;
		}
	}	
	
	private float mScrWidth;
	private float mScrHeight;
	private float mfRatio;
	public GUITexture _LoadingBG;
	public Texture2D[] _LoadingImage;
	private float mLoadDelay;
	void Awake() {
		mInstance=this;
		mScrWidth=Screen.width;
		mScrHeight=Screen.height;
		mfRatio=mScrWidth/mScrHeight;
         
        // FirstGameLaunch stays 0 until it is set here, so only the first run on a device sends
        // the first-launch event.
        if(PlayerPrefs.GetInt("FirstGameLaunch")==0){
          ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.GoogleAnalyticsEvent, "Session_FirstGameLaunch_Success",null); 
			PlayerPrefs.SetInt("FirstGameLaunch",1);
			mLoadDelay=0.1f;
        }
		else{	
			mLoadDelay=3.0f;
		}	
		ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.GoogleAnalyticsEvent, "Session_GameLaunch_Success",null);
	}
	void Start () {
		Init();
		Application.targetFrameRate = 60;//frame rate sets
		StartCoroutine(LoadNextSceneWithADelay(mLoadDelay));	
	}
	

	private IEnumerator LoadNextSceneWithADelay(float time){
		yield return new WaitForSeconds(time);	
		ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Initialize,string.Empty,null);	
		ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.SignIn,string.Empty,ExternalCallBack );
	}
	
	
	private void ExternalCallBack(eEXTERNAL_REQ_TYPE reqType,string requestedId,string receivedStatus){
		SceneManager.LoadSceneAsync("GamePlay");
	}
	
}
