/*
 * Plays a level and checks the animals through the duck manager's public state. It reads the pool
 * of normal ducks, the lanes held in hDeerPresant, the kill count and the current level name. Out
 * counts the animals taken from the pool, so each spawn raises it by one and each return lowers it
 * by one.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The pool of animals, their lanes and walks, spawning by level, and the next level.
public class AnimalTests : PlayTest
{
	/// <summary>
	/// This assumes a pool of ten, the child count the first test asserts. Out reads 0 while every
	/// animal is parked.
	/// </summary>
	static int Out { get { return 10 - DucksManager.Instance.mArrNormalDucksPool.Count; } }

	[Fact]
	public void AnimalsLeaveThePoolOnTheLevelsTimetableAndWalkAcrossALane()
	{
		// The second argument is the walking speed that the distance check below multiplies by 5.
		mLevels._level[0] = Level("One", 8, 3, 1);
		Play();
		Assert.Equal(10, GameObject.Find("Normal Ducks Pool").transform.childCount);
		NormalDuck first = Animals.Cast<NormalDuck>().Single(animal => animal.tag == "Animals");
		Vector3 at = first.transform.position;
		// The animal stands at its lane's depth: z is the mYxies entry at its Ylevel, and that
		// lane is the only one recorded as taken.
		Assert.Equal(first.mYxies[first.Ylevel], at.z);
		Assert.Equal(new[] { first.Ylevel }, DucksManager.Instance.hDeerPresant);
		Assert.True(Mathf.Abs(at.x) > 230 && Mathf.Abs(at.x) < 268.72f && at.y == -54);
		Run(1);
		// A leg lasts distance / speed / 5: it walks speed × 5 a second.
		Assert.Equal(8 * 5, Mathf.Abs(at.x - first.transform.position.x), 1);
		// Worked timetable: one animal is out through 7.1 s, the second leaves the pool by 7.4 s,
		// and the third leaves between 10.6 s and 11 s, each in a lane of its own.
		Run(6.1f);
		Assert.Equal(1, Out);
		Run(0.3f);
		Assert.Equal(2, Out);
		Run(3.2f);
		Assert.Equal(2, Out);
		Run(0.4f);
		Assert.Equal(3, Out);
		Assert.Equal(3, DucksManager.Instance.hDeerPresant.Count);
	}

	[Fact]
	public void ReturnedAnimalsAreReplacedUntilTheKillLimitThenTheNextLevelLoads()
	{
		Play();
		NormalDuck first = Animals.Cast<NormalDuck>().Single(animal => animal.tag == "Animals");
		Run(1);
		float x = first.transform.position.x;
		// While paused the animal holds its x for a whole second.
		GameDirector.Instance.pauseTheGame();
		Run(1);
		Assert.Equal(x, first.transform.position.x);
		GameDirector.Instance.resumeTheGame();
		// By now the first animal has walked off and is back in the pool, and a different one is
		// out in front.
		Run(2.3f);
		Assert.Contains(first.transform.parent.gameObject, DucksManager.Instance.mArrNormalDucksPool.Cast<GameObject>());
		Assert.Equal(1, Out);
		NormalDuck second = AnimalInFront();
		Assert.NotSame(first, second);
		// One kill ends this level: four seconds later "Two" is loaded, the kill count is 0 and
		// one animal is out.
		Fire();
		Assert.Equal(1, DucksManager.Instance.mkilledDuck);
		Run(4);
		Assert.Equal("Two", mLevels._currentLevelName);
		Assert.Equal(1, Out);
		Assert.Equal(0, DucksManager.Instance.mkilledDuck);
	}
}
