/*
 * Keeps one marker GUITexture for each tracked object in a map. Markers are removed one at a time,
 * or hidden and shown all together. Instance is set to whichever tracker last ran Awake.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Holds the on-screen markers of tracked objects.
/// </summary>
public class OnScreenObjectTracker : MonoBehaviour {

	public static OnScreenObjectTracker Instance;
	private Dictionary<GameObject, GUITexture> mTrackers = new Dictionary<GameObject, GUITexture>();

	void Awake()
	{
		Instance = this;
	}

	public void removeTrackerFor(GameObject pTracked)
	{
		GUITexture marker;
		// An object with no marker is ignored, so removing it a second time does nothing.
		if(mTrackers.TryGetValue(pTracked, out marker))
		{
			Destroy(marker.gameObject);
			mTrackers.Remove(pTracked);
		}
	}

	public void hideAllTrackers()
	{
		// Hiding only disables the textures; the markers stay in the map.
		foreach(GUITexture marker in mTrackers.Values)
			marker.enabled = false;
	}

	public void showAllTrackers()
	{
		foreach(GUITexture marker in mTrackers.Values)
			marker.enabled = true;
	}
}
