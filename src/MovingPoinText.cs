/*
 * Floats a "+" popup toward a fixed spot at the top of the screen for either the coin reward or
 * the kill count, and destroys it on arrival.
 */
using UnityEngine;

public class MovingPoinText : MonoBehaviour {

	public bool _isForDeerCount;
	public bool _isForCoinCount;
	Vector3 mFinalCoinPos;
	Vector3 mDeerScorePos;
	Vector3 mFinalPos;

	void Start () 
	{
		if(_isForCoinCount)
		{
			mFinalPos = new Vector3(0.745f,0.944f,1);
			transform.GetComponent<GUIText>().text = "+"+GameDirector.Instance._CurrentAnimalPrice +string.Empty;
		}
		if(_isForDeerCount)
		{
			mFinalPos = new Vector3(0.456f,0.944f,1);
			transform.GetComponent<GUIText>().text = "+1";
		}
	}
	
	void Update () 
	{
		if(_isForCoinCount || _isForDeerCount)
		{
			transform.position = Vector3.MoveTowards(transform.position,mFinalPos,0.01f);
			// The popup moves 0.01 per frame toward y 0.944 and is removed once it reaches that
			// height; with neither flag set, it stays where it is.
			if(transform.position.y >= 0.944f)
			{
				Destroy(gameObject);
			}
		}
	}
}
