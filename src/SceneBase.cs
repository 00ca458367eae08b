/*
 * Base for screens run by the director; it tracks a pause flag and offers override hooks for
 * teardown, load completion and the back key.
 */
using UnityEngine;

public class SceneBase : GUIItemsManager {
    protected bool isScenePaused;

	public virtual void pauseTheScene()
	{
		isScenePaused = true;
	}
	
	public virtual void resumeTheScene()
	{
		isScenePaused = false;
	}

	public virtual void destroyScene()
	{

	}

	public virtual void sceneLoadComplete()
	{

	}

	protected virtual void androidKeysDown()
	{
		// GetKeyUp is true only in the frame the key is released, so androidKeysDown must be
		// called every frame to catch it.
		if(Input.GetKeyUp(KeyCode.Escape))
		{
			backKeySelected();
		}
	}

	protected virtual void backKeySelected()
	{
	}
}
