/*
 * Loads the MainPageItemsManager screen and starts the background music when the menu starts.
 */
using UnityEngine;


public class MainMenuScreenManager : ScreenManager
{
	public static bool isFromLoading=false;

	void Start ()
	{
		
		LoadScreen ("MainPageItemsManager");
		PlayAudioSounds.Instance.playBgMusic ("BgMusic");
	}
}
