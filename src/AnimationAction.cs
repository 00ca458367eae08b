using UnityEngine;

/// <summary>
/// An action that lasts mDuration seconds and is told its progress from 0 to 1 through update.
/// </summary>
public class AnimationAction : CAction {

	protected float mDuration;
	private float mElapsed;

	public override void startAction()
	{
		base.startAction();
		mElapsed = 0;
	}

	public override float step(float pTime)
	{
		mElapsed += pTime;
		mIsDone = mElapsed >= mDuration - 0.0001f;
		update(mIsDone ? 1 : mElapsed / mDuration);
		return mIsDone ? Mathf.Max(0, mElapsed - mDuration) : 0;
	}

	public virtual void update(float pProgress)
	{
	}

	public float getDuration()
	{
		return mDuration;
	}
}
