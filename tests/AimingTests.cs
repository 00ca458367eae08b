/*
 * Stores PlayerPrefs, starts play and feeds tilt, pointer and button input, then checks the weapon
 * camera's x, its pan speed, the zoom text and the camera's orthographicSize.
 */
using UnityEngine;
using Xunit;

// The weapon camera pans by tilt or joystick within its limits, and zoom steps by gun.
public class AimingTests : PlayTest
{
	[Fact]
	public void TiltPansAtTheGunsSpeedWithinTheLimitsUntilPaused()
	{
		PlayerPrefs.SetFloat("AccelerationBarXaxis", 0.4f);
		Play();
		// 0.4 × 250 × 5 = 500.
		Assert.Equal(0.4f * 250 * 5, WeaponCamera.GetComponent<AccelerometerPanning>().mMovementSpeed, 3);
		Input.SetAcceleration(new Vector3(0.01f, 0, 0));
		Run(1);
		Assert.Equal(5, WeaponCamera.position.x, 1);
		Run(2);
		// A tilt of 0.01 brings x to 5 after 1 s and to 10 after 3 s; pausing then holds x at 10
		// even under full opposite tilt.
		Assert.Equal(10, WeaponCamera.position.x, 3);
		GameDirector.Instance.pauseTheGame();
		Input.SetAcceleration(new Vector3(-1, 0, 0));
		Run(0.5f);
		Assert.Equal(10, WeaponCamera.position.x, 3);
	}

	[Fact]
	public void JoystickPansAtAFifthOfTheSpeed()
	{
		PlayerPrefs.SetFloat("AccelerationBarXaxis", 0.4f);
		PlayerPrefs.SetInt("SniperCtr", 1);
		Play();
		Input.SetAcceleration(new Vector3(1, 0, 0));
		// The pointer is at (256, 144), and after 0.1 s x is expected at 0.5 × 100 × 0.1 = 5.
		Input.SetMousePosition(new Vector3(0.15f * 1280 + 64, 0.2f * 720, 0));
		Input.SetMouseButton(0, true);
		Run(0.1f);
		Assert.Equal(0.5f * 100 * 0.1f, WeaponCamera.position.x, 2);
	}

	[Theory]
	[InlineData(1, "X2 X3 X4 X1", "10 8 6 12")]
	[InlineData(0, "X1 X1", "12 12")]
	public void ZoomStepsThroughTheGunsLevels(int weapon, string texts, string sizes)
	{
		PlayerPrefs.SetInt("WeaponToLoad", weapon);
		Play();
		string[] text = texts.Split(' '), size = sizes.Split(' ');
		for (int i = 0; i < text.Length; i++)
		{
			Press(Hud, "Zoom");
			Assert.Equal(text[i], Hud._ZoomText.text);
			Assert.Equal(float.Parse(size[i]), Weapons.mPlaySceanCamera.orthographicSize);
		}
	}
}
