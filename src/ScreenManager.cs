using UnityEngine;

/// <summary>
/// Loads one screen at a time from its list of screen prefabs, found by name, and keeps the screen
/// it loaded even after a popup moves itself out from under it, or while that screen exits, until
/// the next LoadScreen replaces it.
/// </summary>
public class ScreenManager : MonoBehaviour {

	public GameObject[] mArrScreens;
	protected GUIItemsManager mcurGUIItemsManager;

	/// <summary>
	/// Closes the current screen and puts a copy of the named one under this manager.
	/// </summary>
	public void LoadScreen(string pScreenName)
	{
		closeCurrentItemsManager();
		foreach(GameObject screen in mArrScreens)
		{
			if(screen.name == pScreenName)
			{
				GameObject screenObject = Instantiate(screen) as GameObject;
				screenObject.transform.parent = transform;
				mcurGUIItemsManager = screenObject.GetComponent<GUIItemsManager>();
				mcurGUIItemsManager._screenManager = this;
				return;
			}
		}
	}

	public void closeCurrentItemsManager()
	{
		if(mcurGUIItemsManager != null)
		{
			mcurGUIItemsManager.exitItemsManager();
		}
	}

	public void closeScreenManager()
	{
		closeCurrentItemsManager();
	}
}
