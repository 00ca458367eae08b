/*
 * Runs the main menu scene across launches. It checks the default preferences, the analytics
 * events sent to the platform, the daily bonus reached through Play, and the wait between bonuses
 * kept in the TimeBefore, TimeRemaining and Day preferences. Relaunch keeps the preferences, so
 * each later launch sees what the earlier ones saved.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The main page, and the daily bonus behind its Play button.
public class MainPageTests : MenuTest
{
	/// <summary>
	/// Returns the values of the analytics requests, in the order they were sent.
	/// </summary>
	static string[] Events()
	{
		return Platform.Requests.Where(r => r.Key == eEXTERNAL_REQ_TYPE.GoogleAnalyticsEvent).Select(r => r.Value).ToArray();
	}

	[Fact]
	public void MainPageSetsDefaultsOpensTheBonusOnceThenTheMenuAndQuitsOnBack()
	{
		Director(mMenuScene);
		Run(0.1f);
		Assert.True(Playing("BgMusic"));
		Assert.NotNull(Clone("MainPageItemsManager"));
		Assert.Equal(new[] { 1, 1, 1 }, new[] { "IsFirstTime", "IsSoundEnable", "IsMusicEnable" }.Select(k => PlayerPrefs.GetInt(k)));
		// A first launch sends both the first-menu and the regular session events.
		Assert.Equal(new[] { "Session_FirstMainMenu_Success", "Session_MainMenu_Success" }, Events());
		Click(GameObject.Find("PlayBtn").transform);
		Assert.NotNull(Clone("DailyBonusItemManager"));
		Assert.True(GameDirector.Instance.LoadFromStart);

		// Second launch: with LoadFromStart set, only the regular event is sent, and Play opens
		// the menu instead of the bonus.
		Relaunch();
		GameDirector.Instance.LoadFromStart = true;
		Run(0.3f);
		Assert.True(Playing("BgMusic"));
		Assert.Equal(new[] { "Session_MainMenu_Success" }, Events());
		Click(GameObject.Find("PlayBtn").transform);
		Assert.NotNull(Clone("MainMenuItemsManager"));
		Assert.Null(Clone("DailyBonusItemManager"));
		// Back from the menu returns to the main page, where the back key asks the platform to
		// quit.
		Menu.OnSelectedEvent(GameObject.Find("BackBtnBg").GetComponent<GUIItem>());
		Run(0.3f);
		PressEscape();
		Assert.True(Sent(eEXTERNAL_REQ_TYPE.ApplicationQuit, ""));
	}

	[Fact]
	public void TodaysBonusPaysMarksTheDayAndRestartsTheWait()
	{
		Director(mMenuScene);
		Run(0.1f);
		Assert.True(GameDirector.Instance._BonusStatus);
		// A fresh game has the bonus ready at day index 0.
		Assert.Equal(0, GameDirector.Instance._CurrentDayForBonus);
		Click(GameObject.Find("PlayBtn").transform);
		Run(0.3f);
		DailyBonusItemManager bonus = DailyBonusItemManager.FindObjectOfType<DailyBonusItemManager>();
		int coins = Coins;
		// Day2 pays nothing. Day1 pays _DayWiseBonus[0], which is 100.
		Click(GameObject.Find("Day2Bg").transform);
		Assert.Equal(coins, Coins);
		Click(GameObject.Find("Day1Bg").transform);
		Assert.Equal(coins + 100, Coins);
		// Day 1 is crossed with state texture 0, Day is saved as 1, and the wait restarts at 3600
		// s.
		Assert.Same(bonus._StatesOfBonus[0], bonus._DayCrossTexture[0].texture);
		Assert.Equal(1, PlayerPrefs.GetInt("Day"));
		Assert.False(GameDirector.Instance._BonusStatus);
		Assert.InRange(GameObject.Find("BonusTimer").GetComponent<WaitForBonus>().TimeRemaining(), 3599, 3600);
		Run(0.3f);
		Assert.NotNull(Clone("MainMenuItemsManager"));
	}

	[Fact]
	public void WaitIsKeptAcrossLaunchesAndTwoDaysAwayResetTheStreak()
	{
		// TimeBefore holds DateTime ticks. With a 3600 s wait saved two hours back, the hour has
		// passed and the bonus is ready.
		PlayerPrefs.SetString("TimeBefore", (System.DateTime.Now.Ticks - System.TimeSpan.TicksPerHour * 2).ToString());
		PlayerPrefs.SetInt("TimeRemaining", 3600);
		PlayerPrefs.SetInt("Day", 8);
		Director(mMenuScene);
		Run(0.1f);
		Assert.True(GameDirector.Instance._BonusStatus);
		Click(GameObject.Find("PlayBtn").transform);
		Run(0.3f);
		DailyBonusItemManager bonus = DailyBonusItemManager.FindObjectOfType<DailyBonusItemManager>();
		// With Day 8 saved, only the third of the first four day buttons is enabled, and the
		// second day is crossed while the third is not.
		Assert.Equal(new[] { false, false, true, false }, bonus._DayBttnTexture.Take(4).Select(b => b.isEnabled()));
		Assert.Same(bonus._StatesOfBonus[0], bonus._DayCrossTexture[1].texture);
		Assert.NotSame(bonus._StatesOfBonus[0], bonus._DayCrossTexture[2].texture);
		int coins = Coins;
		// Leaving the bonus with the back key pays nothing.
		PressEscape();
		Run(0.3f);
		Assert.NotNull(Clone("MainMenuItemsManager"));
		Assert.Equal(coins, Coins);

		// After three days away, the next launch resets Day to 0 with the bonus ready.
		PlayerPrefs.SetString("TimeBefore", (System.DateTime.Now.Ticks - System.TimeSpan.TicksPerDay * 3).ToString());
		Relaunch();
		Run(0.1f);
		Assert.Equal(0, PlayerPrefs.GetInt("Day"));
		Assert.True(GameDirector.Instance._BonusStatus);
	}

	[Fact]
	public void AGiftCollectedAfterAStreakResetWaitsItsHour()
	{
		// Collecting after a streak reset still starts a full hour. A minute later the bonus is
		// not ready, so Play goes straight to the menu.
		PlayerPrefs.SetString("TimeBefore", (System.DateTime.Now.Ticks - System.TimeSpan.TicksPerDay * 3).ToString());
		Director(mMenuScene);
		Run(0.1f);
		Click(GameObject.Find("PlayBtn").transform);
		Run(0.3f);
		Click(GameObject.Find("Day1Bg").transform);
		Assert.InRange(GameObject.Find("BonusTimer").GetComponent<WaitForBonus>().TimeRemaining(), 3599, 3600);
		Run(0.3f);
		PlayerPrefs.SetString("TimeBefore", (System.DateTime.Now.Ticks - System.TimeSpan.TicksPerMinute).ToString());
		Relaunch();
		Run(0.1f);
		Click(GameObject.Find("PlayBtn").transform);
		Assert.NotNull(Clone("MainMenuItemsManager"));
	}
}
