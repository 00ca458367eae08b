/*
 * Fills a loading bar step by step with a random tip underneath, then asks the main menu to load
 * the play area when the count reaches 100.
 */
using UnityEngine;
using System.Collections;

public class LoadingPlayAreaBar : MonoBehaviour {

	public Transform _BarBg;
	public Transform _BarValue;
	private float mLengthOfBg;
	private float mUnitFactoreOfBgLength;
	private int mIteration;
	public MainMenuItemsManager _MainMenuObj;
	public GUIText _ParcentageTxt;
	public GUIText _LoadingMsg;


	public void StartLoadingBar()
	{
		mUnitFactoreOfBgLength = 0.009090909f;
		_LoadingMsg.text = "Tip: "+CotationForLoadingPlayArea.GetCotation(0);
		StartCoroutine(SetBarLength(0.01f));
	}

	/// <summary>
	/// Each pass increments the counter, waits, and restarts itself. Counts 1 to 99 widen the bar
	/// and show the percentage, and count 100 triggers the load, so the bar grows 99 times.
	/// </summary>
	IEnumerator SetBarLength(float pTime)
	{
		mIteration++;
		yield return new WaitForSeconds(pTime);
		if(mIteration < 100)
		{
			_ParcentageTxt.text = mIteration+"%";
			_BarValue.localScale = new Vector3(_BarValue.localScale.x+mUnitFactoreOfBgLength, _BarValue.localScale.y, _BarValue.localScale.z);
			// For a bar scaled about its centre, shifting it by half the width increase keeps the
			// left edge fixed while it grows to the right.
			_BarValue.localPosition = new Vector3(_BarValue.localPosition.x+mUnitFactoreOfBgLength/2, _BarValue.localPosition.y, _BarValue.localPosition.z);
			StartCoroutine(SetBarLength(0.01f));
		}
		else
		{
			_MainMenuObj.mLoadGamePlayArea();
		}
	}
}
