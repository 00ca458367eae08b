/*
 * Drives one inner action to its end and restarts it, counting finished runs, until the count is
 * reached.
 */
using UnityEngine;

/// <summary>
/// Runs an action pTimes times; -1 repeats it for ever.
/// </summary>
public class CRepeat : AnimationAction {

	private CAction mAction;
	private int mTimes;
	private int mCount;

	public static CRepeat create(GameObject pHolder, CAction pAction, int pTimes)
	{
		CRepeat action = pHolder.AddComponent<CRepeat>();
		action.mAction = pAction;
		action.mTimes = pTimes;
		return action;
	}

	public override void startAction()
	{
		base.startAction();
		mCount = 0;
		mAction.startAction();
	}

	public override float step(float pTime)
	{
		pTime = mAction.step(pTime);
		if(!mAction.isDone())
			return 0;
		mCount++;
		// With pTimes 3, the third finish makes mCount 3 and ends the repeat. Any count below 1
		// other than -1 still runs the action once.
		if(mTimes != -1 && mCount >= mTimes)
		{
			mIsDone = true;
			return pTime;
		}
		// Time left over from the finished run is not carried into the restarted one.
		mAction.startAction();
		return 0;
	}
}
