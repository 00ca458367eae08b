/*
 * Registers itself as the static instance on Start and loads the HudLayerItemsManager screen.
 */
using UnityEngine;
public class HudLayerScreenManager : ScreenManager {

    private static HudLayerScreenManager mInstance = null;
	
	public static HudLayerScreenManager Instance {
	get {
			return mInstance;
		}
	}
	private void Start () {
		mInstance=this;
		LoadScreen("HudLayerItemsManager");
	}
}
