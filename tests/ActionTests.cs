/*
 * Tests a sequence of moves with a callback, exponential easing, pausing under an inactive holder
 * and then cancelling, and endless repetition, each on new Holder and Target objects, with Run
 * durations that land on the actions' own.
 */
using UnityEngine;
using Xunit;

// The actions that walk the animals, slide the popups and time the recoil.
public class ActionTests : GameTest
{
	/// <summary>
	/// These are made anew for every test, since xUnit builds a new instance of the class for each
	/// test method.
	/// </summary>
	GameObject mHolder, mTarget;

	public ActionTests()
	{
		mHolder = new GameObject("Holder");
		mTarget = new GameObject("Target");
	}

	[Fact]
	public void SequenceRunsItsActionsInOrderAndCallsBackOnce()
	{
		string calls = "";
		CSequence.create(mHolder, CMoveTo.create(mHolder, mTarget, new Vector3(1, 0, 0), 0.1f),
			CMoveTo.create(mHolder, mTarget, new Vector3(1, 2, 0), 0.2f),
			CCallFunc.create(mHolder, () => calls += mTarget.transform.position.y + ";")).runAction();
		Run(0.1f);
		Assert.Equal(new Vector3(1, 0, 0), mTarget.transform.position);
		Assert.Equal("", calls);
		Run(0.2f);
		Assert.Equal(new Vector3(1, 2, 0), mTarget.transform.position);
		Run(0.2f);
		Assert.Equal("2;", calls);
	}

	[Fact]
	public void EasedMovesEndExactlyAtTheirTargets()
	{
		CEaseExponential easeIn = mHolder.AddComponent<CEaseExponential>();
		easeIn.actionWithAction(CMoveTo.create(mHolder, mTarget, new Vector3(0.3f, 0.7f, 5), 0.3f), EaseType.CEaseType_EaseExponentialIn);
		easeIn.runAction();
		CMoveTo move = mHolder.AddComponent<CMoveTo>();
		move.actionWith(mHolder, new Vector2(0.5f, 1.5f), 0.3f);
		CEaseExponential easeOut = mHolder.AddComponent<CEaseExponential>();
		easeOut.actionWithAction(move, EaseType.CEaseType_EaseExponentialOut);
		easeOut.runAction();
		// At 0.16 of 0.3 s, the ease-in target is still under 0.03 of its 0.3, while the ease-out
		// holder is already past 1.4 of its 1.5.
		Run(0.16f);
		Assert.True(mTarget.transform.position.x < 0.03f && mHolder.transform.position.y > 1.4f);
		Run(0.14f);
		Assert.Equal(new Vector3(0.3f, 0.7f, 5), mTarget.transform.position);
		Assert.Equal(new Vector3(0.5f, 1.5f, 0), mHolder.transform.position);
	}

	[Fact]
	public void InactiveHolderPausesAndRemovingTheActionsCancels()
	{
		CMoveTo.create(mHolder, mTarget, new Vector3(10, 0, 0), 1).runAction();
		Run(0.5f);
		mHolder.SetActive(false);
		// The target is held at 5 of 10 while the holder is inactive; 0.2 s more after
		// reactivation gives 7, and removing the actions keeps it there.
		Run(1);
		Assert.Equal(5, mTarget.transform.position.x, 3);
		mHolder.SetActive(true);
		Run(0.2f);
		CommonData.removeAllActionsFrom(mHolder);
		Run(1);
		Assert.Equal(7, mTarget.transform.position.x, 3);
	}

	[Fact]
	public void ForeverRepeatKeepsGoing()
	{
		int count = 0;
		CRepeat.create(mHolder, CCallFunc.createCallAfterDelay(mHolder, () => count++, 0.1f), -1).runAction();
		Run(2);
		// 2 / 0.1 gives 20 calls, and the range also accepts 19.
		Assert.InRange(count, 19, 20);
	}
}
