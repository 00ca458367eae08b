/*
 * Shows a random message from _MsgForStar, then each frame grows the object's scale by _Counter
 * until it reaches mUpScale, waits _WaitTime seconds, and shrinks it until it drops below
 * mDownScale, when the object is destroyed.
 */
using UnityEngine;

public class AnimationForShort : MonoBehaviour {

	public string[] _MsgForStar;
	public GUIText _MsgTxt;
	public enum eState
	{
		scaleUp,
		scaleDown,
		center,
		none
	}
	public eState _meState;
	public float _Counter, mUpScale, mDownScale, mCurrentScale;
	public float _WaitTime;
	float mCounter;
	// Use this for initialization
	void Start () {
		_MsgTxt.text=_MsgForStar[Random.Range(0,_MsgForStar.Length)];
	}
	
	// Update is called once per frame
	void Update () {
		transform.localScale = new Vector3(mCurrentScale,mCurrentScale,1);
		if(_meState == eState.scaleUp)
		{
			mCounter=_Counter;
			if(mCurrentScale>=mUpScale)
			{
				_meState=eState.center;
			}
			mCurrentScale=mCurrentScale+mCounter;
		}
		// center lasts a single frame: it moves to none, so Wait is scheduled only once, and Wait
		// later switches to scaleDown.
		if(_meState == eState.center)
		{
			_meState=eState.none;
			Invoke("Wait",_WaitTime);
			
		}
		if(_meState == eState.scaleDown)
		{
			mCounter=-_Counter;
			if(mCurrentScale < mDownScale)
			{
						Destroy(gameObject);
			}
			mCurrentScale=mCurrentScale+mCounter;
		}
	}
	void Wait()
	{
		_meState=eState.scaleDown;
	}
}
