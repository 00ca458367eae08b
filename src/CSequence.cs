using UnityEngine;

/// <summary>
/// Runs its actions one after another; each starts from where the one before left its target.
/// </summary>
public class CSequence : AnimationAction {

	private CAction[] mActions;
	private int mIndex;

	public static CSequence create(GameObject pHolder, params CAction[] pActions)
	{
		CSequence action = pHolder.AddComponent<CSequence>();
		action.actionWithActions(pActions);
		return action;
	}

	public void actionWithActions(CAction[] pActions)
	{
		mActions = pActions;
	}

	public override void startAction()
	{
		base.startAction();
		mIndex = 0;
		if(mActions.Length > 0)
			mActions[0].startAction();
	}

	public override float step(float pTime)
	{
		while(mIndex < mActions.Length)
		{
			pTime = mActions[mIndex].step(pTime);
			if(!mActions[mIndex].isDone())
				return 0;
			mIndex++;
			if(mIndex < mActions.Length)
				mActions[mIndex].startAction();
		}
		mIsDone = true;
		return pTime;
	}
}
