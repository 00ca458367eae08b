using UnityEngine;

/// <summary>
/// Calls back once, after an optional delay. A null callback does nothing.
/// </summary>
public class CCallFunc : AnimationAction {

	public delegate void CallBack();

	private CallBack mCallBack;
	private bool mRemoveHolder;

	public static CCallFunc create(GameObject pHolder, CallBack pCallBack)
	{
		return createCallAfterDelay(pHolder, pCallBack, 0);
	}

	public static CCallFunc createCallAfterDelay(GameObject pHolder, CallBack pCallBack, float pDelay)
	{
		CCallFunc action = pHolder.AddComponent<CCallFunc>();
		action.mCallBack = pCallBack;
		action.mDuration = pDelay;
		return action;
	}

	/// <summary>
	/// Uses a holder of its own, removed once the call is made.
	/// </summary>
	public static CCallFunc createCallAfterDelay(CallBack pCallBack, float pDelay)
	{
		CCallFunc action = createCallAfterDelay(new GameObject("CCallFunc"), pCallBack, pDelay);
		action.mRemoveHolder = true;
		return action;
	}

	public void actionWithCallBack(CallBack pCallBack)
	{
		mCallBack = pCallBack;
		mDuration = 0;
	}

	public override float step(float pTime)
	{
		float left = base.step(pTime);
		if(mIsDone)
		{
			if(mCallBack != null)
				mCallBack();
			if(mRemoveHolder)
				Destroy(gameObject);
		}
		return left;
	}
}
