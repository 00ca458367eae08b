/*
 * On Start, loads the screen named loadingScreen.
 */
using UnityEngine;

public class StartScreenManager : ScreenManager {
	
	
	void Start () {
		LoadScreen("loadingScreen");
	}
	
}
