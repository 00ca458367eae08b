using UnityEngine;
using Xunit;

// Job 2: GameDirector pauses the old scene, builds the next one paused, then swaps them.
public class SceneSwitchTests : PlayTest
{
	[Fact]
	public void ReplaceScenePausesTheOldBuildsTheNextThenSwapsThem()
	{
		Director(mMenuScene, mPlayScene);
		Run(0.1f);
		GameDirector.Instance.LoadFromStart = true;
		Click(GameObject.Find("PlayBtn").transform);
		Run(0.3f);
		GameObject menuScene = GameObject.Find("MainMenu(Clone)");
		GameDirector.Instance.replaceScene("GamePlay");
		Assert.False(Menu._StartBttn.isEnabled());
		EngineLoop.Step(Frame);
		GamePlayScene play = GameObject.Find("GamePlay(Clone)").GetComponent<GamePlayScene>();
		Assert.False(play.mDucksManager.enabled);
		Assert.True(menuScene != null);
		EngineLoop.Step(Frame);
		Assert.True(menuScene == null);
		Assert.True(play.mDucksManager.enabled);
		Run(0.1f);
		Input.SetAcceleration(new Vector3(1, 0, 0));
		Run(0.5f);
		Assert.True(WeaponCamera.position.x > 0);
	}
}
