/*
 * Samples transforms frame by frame to check three animations: the first day button of the daily
 * bonus, a video button, and an animal walking in the menu.
 */
using UnityEngine;
using Xunit;

// The pulsing day button, the bouncing video button and the animals walking in the menu.
public class DecorationTests : MenuTest
{
	[Fact]
	public void DayButtonPulsesUntilItsDayIsLeft()
	{
		Director(mMenuScene);
		Run(0.1f);
		Click(GameObject.Find("PlayBtn").transform);
		Transform day = GameObject.Find("Day1Bg").transform;
		Run(0.4f);
		// Both bounds start on the wrong side of any scale seen, so the first sampled frame sets
		// them.
		float low = 1, high = 0;
		for (int frame = 0; frame < 60; frame++)
		{
			EngineLoop.Step(Frame);
			low = System.Math.Min(low, day.localScale.y);
			high = System.Math.Max(high, day.localScale.y);
			// The pulse keeps the 0.2 by 0.24 proportions: y stays 1.2 times x on every frame.
			Assert.Equal(day.localScale.y / 1.2f, day.localScale.x, 4);
		}
		// Over 1.2 s the height swings between about 0.22 and 0.25.
		Assert.True(low > 0.217f && low < 0.222f && high > 0.248f && high < 0.253f);
		// Leaving the popup with No puts the start scale back at once, and it stays there.
		Click(GameObject.Find("No").transform);
		Assert.Equal(new Vector3(0.2f, 0.24f, 1), day.localScale);
		Run(0.1f);
		Assert.Equal(new Vector3(0.2f, 0.24f, 1), day.localScale);
	}

	[Fact]
	public void VideoButtonBouncesOverItsStartSize()
	{
		GameObject video = new GameObject("1_1_Video_BG");
		video.transform.localScale = new Vector3(0.1f, 0.05f, 1);
		video.AddComponent<PinPongVideoBtn>();
		Run(0.4f);
		float low = 1, high = 0;
		for (int frame = 0; frame < 60; frame++)
		{
			EngineLoop.Step(Frame);
			// grown is the width added to the 0.1 start. The height must grow by twice that on
			// every frame.
			float grown = video.transform.localScale.x - 0.1f;
			low = System.Math.Min(low, grown);
			high = System.Math.Max(high, grown);
			Assert.Equal(2 * grown, video.transform.localScale.y - 0.05f, 4);
		}
		// The width stays above its start, growing by between about 0.02 and 0.15.
		Assert.True(low > 0.01f && low < 0.03f && high > 0.14f && high < 0.17f);
	}

	[Fact]
	public void MenuAnimalWalksBetweenItsEndsAndTurnsAtEach()
	{
		GameObject animal = new GameObject("Animal");
		animal.transform.localPosition = new Vector3(0, 1, 2);
		animal.AddComponent<MovmentOfanimalInEnvornment>();
		// Starting at x 0, the animal is near 8 and faces -z after 8.1 s. Sixteen seconds later it
		// is near -8 facing +z, and y and z are unchanged.
		Run(8.1f);
		Assert.InRange(animal.transform.localPosition.x, 7.9f, 8);
		Assert.Equal(-1, animal.transform.forward.z, 2);
		Run(16);
		Assert.InRange(animal.transform.localPosition.x, -8, -7.9f);
		Assert.True(animal.transform.forward.z > 0.99f);
		Assert.Equal(0, animal.transform.forward.x, 3);
		Assert.Equal(new Vector2(1, 2), new Vector2(animal.transform.localPosition.y, animal.transform.localPosition.z));
	}
}
