/*
 * Makes the object pulse by growing and shrinking its scale every frame. X grows by the current
 * offset and Y by twice that offset, while Z stays at 1. The timing depends on frame rate, not on
 * elapsed time.
 */
using UnityEngine;

public class PinPongVideoBtn : MonoBehaviour {
	
	private Transform mMyTranform;
	public float	mCounter ;
	public float	mUpScale ;
	public float	mDownScale ;
	public float	mCurrentScale ;
	
	private float	mXScale ;
	private float	mYScale ;
	// Use this for initialization
	void Start () {
		mXScale = transform.localScale.x ;
		mYScale = transform.localScale.y ;
		
		mMyTranform = transform ;
		mUpScale	= 0.15f ;
		mDownScale	= 0.02f ;
		mCounter	= 0.02f ;
		mCurrentScale = 0 ;
	}
	
	// Update is called once per frame
	void Update () {
		// Example: from 0 the offset rises by 0.009 each frame until it reaches 0.15 or more, then
		// falls until it is 0.02 or less, and then turns round again.
		if( mCurrentScale <= mDownScale  ) {
			mCounter = 0.009f ;
		}
		else if( mCurrentScale >= mUpScale) {
			mCounter = -0.009f ;
		}
		mCurrentScale += mCounter ;
		mMyTranform.localScale  = new Vector3( mXScale+mCurrentScale,mYScale+2*mCurrentScale,1) ;	
	}
}
