using UnityEngine;

/// <summary>
/// Joins WaitForBonus on the same object to the game: a completed wait makes the daily gift ready,
/// and a collected gift moves the day on and starts the wait again.
/// </summary>
public class BonusTimer : MonoBehaviour {

	private WaitForBonus mWaitForBonus;

	void Start()
	{
		mWaitForBonus = GetComponent<WaitForBonus>();
		mWaitForBonus._WaitCompleteCallBack = OnWaitComplete;
	}

	private void OnWaitComplete()
	{
		GameDirector.Instance._BonusStatus = true;
		GameDirector.Instance._CurrentDayForBonus = PlayerPrefs.GetInt("Day");
	}

	public void OnGiftCollected()
	{
		PlayerPrefs.SetInt("Day", PlayerPrefs.GetInt("Day") + 1);
		GameDirector.Instance._BonusStatus = false;
		mWaitForBonus.ReStartTimer();
	}
}
