using UnityEngine;

public enum EaseType
{
	CEaseType_EaseExponentialIn,
	CEaseType_EaseExponentialOut
}

/// <summary>
/// Runs another action on an exponential curve: slow then fast (In) or fast then slow (Out). It ends
/// exactly where the action ends.
/// </summary>
public class CEaseExponential : AnimationAction {

	private AnimationAction mAction;
	private EaseType mEaseType;

	public void actionWithAction(AnimationAction pAction, EaseType pEaseType)
	{
		mAction = pAction;
		mEaseType = pEaseType;
	}

	public override void startAction()
	{
		mDuration = mAction.getDuration();
		base.startAction();
		mAction.startAction();
	}

	public override void update(float pProgress)
	{
		if(mEaseType == EaseType.CEaseType_EaseExponentialIn)
			mAction.update(pProgress == 0 ? 0 : Mathf.Pow(2, 10 * (pProgress - 1)));
		else
			mAction.update(pProgress == 1 ? 1 : 1 - Mathf.Pow(2, -10 * pProgress));
	}
}
