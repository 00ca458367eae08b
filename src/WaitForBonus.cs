/*
 * Counts down the wait between bonuses and keeps it in PlayerPrefs as TimeRemaining seconds, with
 * TimeBefore holding the last save time in ticks. Init subtracts the time spent away from the
 * stored remainder, or resets Day if two days or more have passed. Update then counts down each
 * frame, reports every whole second through _TimerUpdateCallBack and calls DeliverGift at zero.
 * Pause, quit and destroy save the remainder and the time, and resuming reruns Init.
 */
using UnityEngine;
using System.Collections;

public class WaitForBonus : MonoBehaviour
{
    public delegate void TimerUpdate(int pSeconds);
	public delegate void WaitComplete();
	public delegate void BonusDelivered();
	
	public WaitForBonus.TimerUpdate _TimerUpdateCallBack;
	public WaitForBonus.WaitComplete _WaitCompleteCallBack;
	public WaitForBonus.BonusDelivered _BonusDelivered;
	
	public int _WaitForSeconds=3600;	// 1 Hour.
	
	/// <summary>
	/// _PreviousRemainingTime starts high so that, after Init resumes a saved countdown without
	/// resetting it, the first Update reports the remaining seconds at once.
	/// </summary>
	private float 	_RemainingTime = 100000.0f;
	private int 	_PreviousRemainingTime = 100000;
	private bool	_TimerActive = false;
	private bool mReSetDay;
	
	
	// Use this for initialization
	void Start ()
	{
		StartCoroutine("Delay");
	}
	
	public int TimeRemaining() {
		return (int)_RemainingTime;
	}
	
	

	IEnumerator Delay()
	{
		yield return new WaitForSeconds(0.0f);
		Init();
	}
	
	void Init()
	{
		if(PlayerPrefs.HasKey("TimeBefore"))
		{
			string timeWhileLeft = PlayerPrefs.GetString("TimeBefore");
			long lastTime = long.Parse(timeWhileLeft);

			long timeNow = System.DateTime.Now.Ticks;
			long timeDifference = timeNow - lastTime;
			// Dividing ticks by TicksPerSecond gives whole seconds away; 90 minutes gives 5400.
			long timeDiff = (int) ( timeDifference / System.TimeSpan.TicksPerSecond );
			PlayerPrefs.SetString("TimeBefore", "" + timeNow);

			SetTimeDifferenceSinceLastVisit( timeDiff );
		}
		else
		{
			// With no saved time, this is a first run: Day resets to 0 and the gift is delivered
			// at once.
			PlayerPrefs.SetInt("Day",0);
			long now = System.DateTime.Now.Ticks;
			PlayerPrefs.SetString("TimeBefore", "" + now);
			
			PlayerPrefs.SetInt("TimeRemaining",0);
			DeliverGift();
		}
	}
   
   	void SetTimeDifferenceSinceLastVisit(long tDiff)
	{
		// Two days is 172800 seconds; an absence that long or longer resets Day to 0 and goes
		// through ResetTimer with mReSetDay set.
		long twoDays=86400*2;
		
		
		if(tDiff>=twoDays){
			PlayerPrefs.SetInt("Day",0);
		mReSetDay=true;
		
			ResetTimer();
			
		}else
		{
		_RemainingTime = PlayerPrefs.GetInt("TimeRemaining");
		// With 3000 s stored and 1000 s away, 2000 s are left; with 4000 s away the result clamps
		// to 0 and the next Update delivers the gift.
		_RemainingTime -= tDiff;
		if(_RemainingTime < 0)
			_RemainingTime = 0;
		else if(_RemainingTime >= _WaitForSeconds)
			_RemainingTime = _WaitForSeconds;
		PlayerPrefs.SetInt("TimeRemaining", (int)_RemainingTime);
		_TimerActive = true;
		}
	}
	// Update is called once per frame
	void Update ()
	{
	if(_TimerActive)
		{
			if(_RemainingTime > 0.0f)
			{
				_RemainingTime -= Time.deltaTime;
				int seconds = (int)_RemainingTime;
				// Only a change of a whole second saves and reports, so PlayerPrefs is written
				// about once a second rather than every frame.
				if(_PreviousRemainingTime - seconds >= 1)
				{
					_PreviousRemainingTime = seconds;
					PlayerPrefs.SetInt("TimeRemaining", seconds);
					if(_TimerUpdateCallBack != null)
						_TimerUpdateCallBack(seconds);
				}
			}
			else
			{
				DeliverGift();
			}
		}
	}
	
	void ResetTimer()
	{
		
		// After a long absence, Init has already stamped TimeBefore, so rerunning it gives a gap
		// near zero and 0 remaining, and the next Update delivers the gift.
		if(mReSetDay){
			mReSetDay = false;
			_RemainingTime =0;
			_PreviousRemainingTime = 0;
			_TimerActive = true;
			
			PlayerPrefs.SetInt("TimeRemaining", (int)_RemainingTime);
			Init();
		}else{
			_RemainingTime = _WaitForSeconds;
			_PreviousRemainingTime = (int)_RemainingTime;
			_TimerActive = true;
			
			PlayerPrefs.SetInt("TimeRemaining", (int)_RemainingTime);
		}
		
	}
	
	public void ReStartTimer()
	{
		long now = System.DateTime.Now.Ticks;
		PlayerPrefs.SetString("TimeBefore", "" + now);
		ResetTimer();
	}
	
	public void DeliverGift()
	{
		
		_RemainingTime = 0;
		_PreviousRemainingTime = (int)_RemainingTime;
		_TimerActive = false;		// Deliver only one gift..!!!
		
		PlayerPrefs.SetInt("TimeRemaining", _PreviousRemainingTime);
		
		long now = System.DateTime.Now.Ticks;
		PlayerPrefs.SetString("TimeBefore", "" + now);
		
		if(_WaitCompleteCallBack != null){
			_WaitCompleteCallBack();
		}
		
	}
	
	public bool isReadytoGiveGift(){
		return _TimerActive;
	}
	
	void OnDestroy()
	{
		int seconds = (int)_RemainingTime;
		PlayerPrefs.SetInt("TimeRemaining", seconds);
		
		long now = System.DateTime.Now.Ticks;
		PlayerPrefs.SetString("TimeBefore", "" + now);
		
	}
	
	void OnApplicationQuit()
	{
		int seconds = (int)_RemainingTime;
		PlayerPrefs.SetInt("TimeRemaining", seconds);
		
		long now = System.DateTime.Now.Ticks;
		PlayerPrefs.SetString("TimeBefore", "" + now);
	}
	
	void OnApplicationPause(bool pPaused)
	{
	
		
		
		 if(pPaused)
    {
		int seconds = (int)_RemainingTime;
		PlayerPrefs.SetInt("TimeRemaining", seconds);
		
		long now = System.DateTime.Now.Ticks;
		PlayerPrefs.SetString("TimeBefore", "" + now);
	}
	else
	{
		 Init();
       
    }
		}
}
