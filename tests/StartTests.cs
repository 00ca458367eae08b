/*
 * Builds the first scene, then runs time and watches which scene is requested and which platform
 * requests are sent. The loading screen appears within 0.06 s. On a first launch "GamePlay" is
 * requested within 0.16 s, after the first-launch and launch events, Initialize and SignIn are
 * sent. After a reset, a second build counts as a later launch: its request comes between 2.9 and
 * 3.1 s and sends no first-launch event.
 */
using UnityEngine;
using Xunit;

// The first scene loads the loading screen, which signs in and asks for "GamePlay".
public class StartTests : GameTest
{
	[Fact]
	public void FirstLaunchAsksForGamePlaySoonAndLaterLaunchesAfterThreeSeconds()
	{
		Program.BuildFirstScene();
		Run(0.06f);
		Assert.NotNull(GameObject.Find("loadingScreen(Clone)"));
		Assert.Null(EngineLoop.RequestedScene);
		Run(0.1f);
		Assert.Equal("GamePlay", EngineLoop.RequestedScene);
		Assert.True(Sent(eEXTERNAL_REQ_TYPE.GoogleAnalyticsEvent, "Session_FirstGameLaunch_Success"));
		Assert.True(Sent(eEXTERNAL_REQ_TYPE.GoogleAnalyticsEvent, "Session_GameLaunch_Success"));
		Assert.True(Sent(eEXTERNAL_REQ_TYPE.Initialize, "") && Sent(eEXTERNAL_REQ_TYPE.SignIn, ""));

		EngineLoop.Reset();
		Program.BuildFirstScene();
		Run(2.9f);
		Assert.Null(EngineLoop.RequestedScene);
		Run(0.2f);
		Assert.Equal("GamePlay", EngineLoop.RequestedScene);
		Assert.False(Sent(eEXTERNAL_REQ_TYPE.GoogleAnalyticsEvent, "Session_FirstGameLaunch_Success"));
	}
}
