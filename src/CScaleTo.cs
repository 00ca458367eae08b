using UnityEngine;

/// <summary>
/// Scales x and y of the target's local scale and keeps z.
/// </summary>
public class CScaleTo : AnimationAction {

	private Transform mTarget;
	private Vector3 mFrom;
	private Vector3 mTo;

	public static CScaleTo create(GameObject pHolder, GameObject pTarget, Vector2 pScale, float pTime)
	{
		CScaleTo action = pHolder.AddComponent<CScaleTo>();
		action.mTarget = pTarget.transform;
		action.mTo = pScale;
		action.mDuration = pTime;
		return action;
	}

	public override void startAction()
	{
		base.startAction();
		mFrom = mTarget.localScale;
		mTo.z = mFrom.z;
	}

	public override void update(float pProgress)
	{
		mTarget.localScale = Vector3.Lerp(mFrom, mTo, pProgress);
	}
}
