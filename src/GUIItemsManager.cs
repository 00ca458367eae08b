using UnityEngine;

public enum eGUI_ITEMS_MANAGER_STATE
{
	Entering,
	Settled,
	Exiting
}

/// <summary>
/// Base of every screen and popup. A screen enters for a short fixed time after Init and then
/// settles; on close it exits for the same time, then ManagerExited runs and the screen is destroyed.
/// Its buttons pass their presses to OnSelectedEvent.
/// </summary>
public class GUIItemsManager : MonoBehaviour {

	public ScreenManager _screenManager;
	protected eGUI_ITEMS_MANAGER_STATE meState = eGUI_ITEMS_MANAGER_STATE.Entering;
	private float mTransitionTime = 0.2f;

	protected void Init()
	{
		meState = eGUI_ITEMS_MANAGER_STATE.Entering;
		Invoke("mEnterCompleted", mTransitionTime);
	}

	/// <summary>
	/// Starts the exit. ManagerExited runs later, never inside this call, so callers may still set
	/// flags that it reads.
	/// </summary>
	public void exitItemsManager()
	{
		if(meState == eGUI_ITEMS_MANAGER_STATE.Exiting)
			return;
		CancelInvoke("mEnterCompleted");
		meState = eGUI_ITEMS_MANAGER_STATE.Exiting;
		Invoke("mExitCompleted", mTransitionTime);
	}

	private void mEnterCompleted()
	{
		meState = eGUI_ITEMS_MANAGER_STATE.Settled;
		ManagerEntered();
	}

	private void mExitCompleted()
	{
		ManagerExited();
		Destroy(gameObject);
	}

	public virtual void OnSelectedEvent(GUIItem item)
	{
	}

	protected virtual void ManagerEntered()
	{
	}

	protected virtual void ManagerExited()
	{
	}

	public void DisableAllButtons()
	{
		foreach(GUIItemButton button in GetComponentsInChildren<GUIItemButton>(true))
			button.setDisabled(true);
	}

	public void EnableAllButtons()
	{
		foreach(GUIItemButton button in GetComponentsInChildren<GUIItemButton>(true))
			button.setDisabled(false);
	}
}
