/*
 * Shows the daily bonus screen. On Start it picks today's slot from GameDirector's bonus day count
 * modulo 6, enables only that day's button, marks earlier days with the collected texture and
 * pulses today's background. Choosing a day's button credits that day's coins, stops the pulse,
 * tells the BonusTimer the gift was collected and returns to the main menu. Choosing No or
 * pressing Escape returns to the main menu without any credit.
 */
using UnityEngine;
public class DailyBonusItemManager : GUIItemsManager
{

    public static  DailyBonusItemManager mInstance = null;
	public static DailyBonusItemManager Instance {
	get {
			return mInstance;
		}
	}	
	
	public GameObject[] _CheakGameobj;
	public GUIItemButton [] _DayBttnTexture;
	public GUITexture[] _DayCrossTexture;
	public Texture2D[] _StatesOfBonus;
	public int[] _DayWiseBonus;

	private Vector3 mOriginalScale;
	private GameObject mPulsingDay;
	private int mCurrentDay;
	private bool CheakAniAllow;
	private GameObject mCheakGameObject;
	public BonusTimer _ObjBonusTimer;
	// Use this for initialization
	void Start () {
		Init();
		LoadingScene loadingScene=GameObject.FindObjectOfType<LoadingScene>();	
		if(loadingScene!=null){
			// Removes the leftover loading screen's root object a tenth of a second later, if one
			// is still in the scene.
			GameObject.Destroy(loadingScene.transform.root.gameObject,0.1f);
		}

		// There are six day slots, so a count of 7 maps to slot 1 and the cycle wraps after day
		// six.
		mCurrentDay= GameDirector.Instance._CurrentDayForBonus%6;
		_ObjBonusTimer=GameObject.Find("BonusTimer").GetComponent<BonusTimer>();
		SetBonusDayBttonActive(mCurrentDay);
		SetMarkAllPreviousBttn(mCurrentDay);
		mAnimateBttn(mCurrentDay,true);

	}
	/// <summary>
	/// With pStatus true, this adds a PingPongAni to the day's background and saves its original
	/// scale. With false, it stops the pulse and restores that scale. The false case relies on
	/// mPulsingDay and mOriginalScale from an earlier true call.
	/// </summary>
	private void mAnimateBttn(int pBttn,bool pStatus){
		if(pStatus){
			mPulsingDay=GameObject.Find("Day"+(pBttn+1)+"Bg");

				mPulsingDay.AddComponent<PingPongAni>();
			mOriginalScale=mPulsingDay.transform.localScale;
		}
		else{
			GameObject.Find("Day"+(pBttn+1)+"Bg").GetComponent<PingPongAni>().enabled=false;
			mPulsingDay.transform.localScale=mOriginalScale;
		}
		
	}
	public override void OnSelectedEvent (GUIItem item)
	{
		if(meState==eGUI_ITEMS_MANAGER_STATE.Exiting)
			return;
		
		base.OnSelectedEvent (item);
		// Button names Day1Bg to Day6Bg map to array index i-1, so _DayWiseBonus and
		// _DayCrossTexture need six entries.
		for(int i=1;i<=6;i++){
			if(item.name=="Day"+(i)+"Bg"){
				GameDataManager._instances.SetTotalCoins(_DayWiseBonus[i-1]);
				mAnimateBttn(i-1,false);
				_DayCrossTexture[i-1].texture=_StatesOfBonus[0];
				_ObjBonusTimer.OnGiftCollected();
			PlayAudioSounds.Instance.playSound("Button");
				_screenManager.LoadScreen("MainMenuItemsManager");	
			
			}
		}
		if(item.name=="No"){
			_screenManager.LoadScreen("MainMenuItemsManager");
			mAnimateBttn(mCurrentDay,false);
			PlayAudioSounds.Instance.playSound("Button");
		
		} 
		
		
	}
	
	
	void Update () {
	
		if(Input.GetKeyUp(KeyCode.Escape)){
			_screenManager.LoadScreen("MainMenuItemsManager");
			mAnimateBttn(mCurrentDay,false);
			PlayAudioSounds.Instance.playSound("Button");
		}
		
	}
	private void SetBonusDayBttonActive(int pDay){
		for(int i=0;i<_DayBttnTexture.Length;i++){
			
			if(i!=pDay){
				_DayBttnTexture[i].setDisabled(true);				
			}
			
			else{
				
				_DayBttnTexture[i].setDisabled(false);
			}
			
		}
	}
	/// <summary>
	/// Sets the collected texture on every slot before pDay; for pDay 3, slots 0, 1 and 2 are
	/// marked and the rest are left untouched.
	/// </summary>
	private void SetMarkAllPreviousBttn(int pDay){
		for(int i=0;i<_DayCrossTexture.Length;i++){
			if(i==pDay)
				break;
			_DayCrossTexture[i].texture=_StatesOfBonus[0];
		}
	}
}
