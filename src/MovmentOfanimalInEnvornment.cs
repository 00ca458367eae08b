/*
 * Walks an object back and forth along local x between -8 and 8 at 0.02 units per frame, turning
 * it 180 degrees about the world up axis at each end.
 */
using UnityEngine;

public class MovmentOfanimalInEnvornment : MonoBehaviour {

	public enum eDirection {LeftToRight,RightToLeft};

	public eDirection _emDirection;
	public Vector3 _StartPoint;
    public Vector3 _EndPoint;
	public float pTime;
	private Transform mMyTransform;

	void Start () {
		mMyTransform = transform;
		// Start overwrites any inspector values for both end points and keeps the object's own
		// local y and z.
		_StartPoint = new Vector3(-8.0f,mMyTransform.localPosition.y,mMyTransform.localPosition.z);
		_EndPoint = new Vector3(8.0f,mMyTransform.localPosition.y,mMyTransform.localPosition.z);
	}
	
	void Update () {
		if(_emDirection == eDirection.RightToLeft)
		{
			mMyTransform.localPosition = Vector3.MoveTowards(mMyTransform.localPosition, _StartPoint,0.02f);
			// MoveTowards stops exactly on the target, so this test is met on arrival and the
			// direction flips.
			if(mMyTransform.localPosition.x <= _StartPoint.x)
			{
				_emDirection = eDirection.LeftToRight;
				mMyTransform.RotateAround(mMyTransform.position, Vector3.up, 180);
			}
		}
		else
		{
			mMyTransform.localPosition = Vector3.MoveTowards(mMyTransform.localPosition, _EndPoint,0.02f);
			if(mMyTransform.localPosition.x >= _EndPoint.x)
			{
				_emDirection = eDirection.RightToLeft;
				mMyTransform.RotateAround(mMyTransform.position, Vector3.up, 180);
			}
		}
	}
}
