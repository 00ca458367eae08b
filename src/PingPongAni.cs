/*
 * Pulses an object's scale: the height bounces between about 0.22 and 0.25 in steps of 0.002 per
 * frame, starting from the current x scale, while the width is kept at height divided by 1.2.
 */
using UnityEngine;

public class PingPongAni : MonoBehaviour {
	private Transform mMyTranform;
	public float mCounter;
	public float mUpScale;
	public float mDownScale;
	public float mCurrentScale;
	void Start() {

		mMyTranform=transform;
		mUpScale=0.25f;
		mDownScale=0.22f;
		// The first step is 0.02, ten times the later steps, until a bound is first crossed.
		mCounter=0.02f;
		mCurrentScale=mMyTranform.localScale.x;
	}
	void Update() {
		if(mCurrentScale<=mDownScale)
			mCounter=0.002f;
		else if(mCurrentScale>=mUpScale)
			mCounter=-0.002f;
		mCurrentScale+=mCounter;
		mMyTranform.localScale=new Vector3(mCurrentScale/1.2f,mCurrentScale,1f);
	}
}
