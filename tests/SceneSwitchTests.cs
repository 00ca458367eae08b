/*
 * Follows GameDirector.replaceScene frame by frame from the menu to "GamePlay", then tilts the
 * device to check that the new scene's panning works.
 */
using UnityEngine;
using Xunit;

// GameDirector pauses the old scene, builds the next one paused, then swaps them.
public class SceneSwitchTests : PlayTest
{
	[Fact]
	public void ReplaceScenePausesTheOldBuildsTheNextThenSwapsThem()
	{
		OpenMenu(mPlayScene);
		GameObject menuScene = Clone("MainMenu");
		GameDirector.Instance.replaceScene("GamePlay");
		// The menu's start button is disabled on the call itself, before any frame runs.
		Assert.False(Menu._StartBttn.isEnabled());
		// After one frame the gameplay clone exists with its animals still disabled, and the menu
		// is still there.
		EngineLoop.Step(Frame);
		GamePlayScene play = Clone("GamePlay").GetComponent<GamePlayScene>();
		Assert.False(play.mDucksManager.enabled);
		Assert.True(menuScene != null);
		// On the next frame the menu is destroyed and the animals start.
		EngineLoop.Step(Frame);
		Assert.True(menuScene == null);
		Assert.True(play.mDucksManager.enabled);
		Run(0.1f);
		// An x tilt of 1 should pan the weapon camera toward positive x.
		Input.SetAcceleration(new Vector3(1, 0, 0));
		Run(0.5f);
		Assert.True(WeaponCamera.position.x > 0);
	}
}
