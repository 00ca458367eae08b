using UnityEngine;

/// <summary>
/// Base of the cocos-style actions. Each action is a component on a holder object; once run, the
/// holder's Update drives it, so an inactive holder pauses it and destroying the holder cancels it.
/// An action inside a sequence, repeat or ease is driven by that parent instead.
/// </summary>
public class CAction : MonoBehaviour {

	protected bool mIsDone = true;
	private bool mIsRunning;

	public void runAction()
	{
		startAction();
		mIsRunning = true;
	}

	public void stopAction()
	{
		mIsRunning = false;
	}

	void Update()
	{
		if(mIsRunning)
		{
			step(Time.deltaTime);
			mIsRunning = !mIsDone;
		}
	}

	/// <summary>
	/// Begins the action from its target's present state.
	/// </summary>
	public virtual void startAction()
	{
		mIsRunning = false;
		mIsDone = false;
	}

	/// <summary>
	/// Advances the action by pTime seconds and returns the time left over once it is done.
	/// </summary>
	public virtual float step(float pTime)
	{
		mIsDone = true;
		return pTime;
	}

	public bool isDone()
	{
		return mIsDone;
	}
}
