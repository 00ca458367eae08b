/*
 * Moves a target's world position in a straight line over a set time, from wherever it is when the
 * action starts to a given point. The two-coordinate form leaves the target's z where it is.
 */
using UnityEngine;

public class CMoveTo : AnimationAction {

	private Transform mTarget;
	private Vector3 mFrom;
	private Vector3 mTo;
	private bool mKeepZ;

	public static CMoveTo create(GameObject pHolder, GameObject pTarget, Vector3 pTo, float pTime)
	{
		CMoveTo action = pHolder.AddComponent<CMoveTo>();
		action.set(pTarget, pTo, pTime, false);
		return action;
	}

	/// <summary>
	/// Moves x and y and keeps z, for GUI positions in screen fractions.
	/// </summary>
	public void actionWith(GameObject pTarget, Vector2 pTo, float pTime)
	{
		set(pTarget, pTo, pTime, true);
	}

	private void set(GameObject pTarget, Vector3 pTo, float pTime, bool pKeepZ)
	{
		mTarget = pTarget.transform;
		mTo = pTo;
		mDuration = pTime;
		mKeepZ = pKeepZ;
	}

	public override void startAction()
	{
		base.startAction();
		mFrom = mTarget.position;
		// The end z is taken from the start position, so a GUI item keeps its depth whatever z it
		// had.
		if(mKeepZ)
			mTo.z = mFrom.z;
	}

	public override void update(float pProgress)
	{
		// Progress is linear, so at 0.5 the target is halfway between the start and end points.
		mTarget.position = Vector3.Lerp(mFrom, mTo, pProgress);
	}
}
