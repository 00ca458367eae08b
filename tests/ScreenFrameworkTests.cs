/*
 * Tests the base screen framework on a small GUIItemsManager subclass that records the button
 * names it receives and whether it was told it exited. One test checks which clicks get through as
 * buttons are disabled singly or all together. The other checks that ScreenManager.LoadScreen
 * keeps the current screen until it has exited before the next clone takes its place.
 */
using UnityEngine;
using Xunit;

// The screen framework that every screen and popup rests on.
public class ScreenFrameworkTests : GameTest
{
	/// <summary>
	/// Adds each pressed item's name and ";" to mPressed, and sets mExited when ManagerExited is
	/// called.
	/// </summary>
	class Recorder : GUIItemsManager
	{
		public string mPressed = "";
		public bool mExited;

		void Start() { Init(); }

		public override void OnSelectedEvent(GUIItem item) { mPressed += item.name + ";"; }

		protected override void ManagerExited() { mExited = true; }
	}

	[Fact]
	public void ButtonsPassPressesOnlyWhileEnabled()
	{
		Recorder screen = new GameObject("Screen").AddComponent<Recorder>();
		GUIItemButton play = Button("Play", screen.transform), quit = Button("Quit", screen.transform);
		Click(play);
		Assert.Equal("Play;", screen.mPressed);
		quit.setDisabled(true);
		// A disabled Quit passes nothing on, and DisableAllButtons blocks Play as well.
		Click(quit);
		screen.DisableAllButtons();
		Click(play);
		Assert.Equal("Play;", screen.mPressed);
		play.setDisabled(false);
		// setDisabled(false) enables only Play, so Quit stays blocked until EnableAllButtons.
		Click(play);
		Click(quit);
		Assert.Equal("Play;Play;", screen.mPressed);
		screen.EnableAllButtons();
		Click(quit);
		Assert.Equal("Play;Play;Quit;", screen.mPressed);
	}

	[Fact]
	public void LoadScreenReplacesTheCurrentOneAfterItsExit()
	{
		GameObject prefabs = Holder();
		Child("First", prefabs.transform).AddComponent<Recorder>();
		Child("Second", prefabs.transform).AddComponent<Recorder>();
		ScreenManager screens = new GameObject("Screens").AddComponent<ScreenManager>();
		screens.mArrScreens = new[] { prefabs.transform.GetChild(0).gameObject, prefabs.transform.GetChild(1).gameObject };
		screens.LoadScreen("First");
		Run(0.3f);
		Recorder first = GameObject.Find("First(Clone)").GetComponent<Recorder>();
		screens.LoadScreen("Second");
		// Right after LoadScreen("Second") the first clone is still there and has not exited.
		Assert.False(first.mExited);
		Assert.NotNull(GameObject.Find("First(Clone)"));
		Run(0.3f);
		// After 0.3 s it has exited and is destroyed, and the second clone is a child of the
		// manager.
		Assert.True(first.mExited);
		Assert.Null(GameObject.Find("First(Clone)"));
		Assert.Equal(screens.transform, GameObject.Find("Second(Clone)").transform.parent);
	}
}
