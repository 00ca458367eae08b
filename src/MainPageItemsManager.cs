/*
 * Runs the title page. On start it records default sound and music settings and sends analytics
 * events, and on a button press it opens the daily bonus or the main menu, or requests an
 * application quit.
 */
using UnityEngine;

public class MainPageItemsManager : GUIItemsManager {

	public static MainPageItemsManager Instance;
	private float WattingTime;

	void Start()
	{
		Instance = this;
		Init();
		firstTimeLoad();
		// FirstMainMenu is stored after the first send, so this event is reported once per
		// install, while the session event below goes out on every start.
		if(PlayerPrefs.GetInt("FirstMainMenu") == 0)
		{
			ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.GoogleAnalyticsEvent, "Session_FirstMainMenu_Success" ,null);
			PlayerPrefs.SetInt("FirstMainMenu", 1);
		}
		ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.GoogleAnalyticsEvent, "Session_MainMenu_Success" ,null);
	}
	void firstTimeLoad()
	{
		if(PlayerPrefs.GetInt("IsFirstTime")==0)
		{
			PlayerPrefs.SetInt("IsFirstTime",1);
			PlayerPrefs.SetInt("IsSoundEnable",1);
			PlayerPrefs.SetInt("IsMusicEnable",1);
		}
	}

	public void backKeySelected()
	{
		ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.ApplicationQuit,string.Empty,null);
	}

	public override void OnSelectedEvent (GUIItem item)
	{
		base.OnSelectedEvent (item);

		if( item.name == "PlayBtn")
		{
			// LoadFromStart is set on the first bonus visit, so later Play presses while the
			// director lives go straight to the main menu.
			if(GameDirector.Instance._BonusStatus && !GameDirector.Instance.LoadFromStart)
			{
				_screenManager.LoadScreen("DailyBonusItemManager");
				GameDirector.Instance.LoadFromStart = true;
			}
			else
				_screenManager.LoadScreen("MainMenuItemsManager");
		}

		if(item.name =="backKeySelected")
		{
			ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.ApplicationQuit,string.Empty,null);
			Destroy(item.gameObject);
		}
	}
}
