using UnityEngine;

public static class CommonData {

	/// <summary>
	/// Stops and removes every action on the holder.
	/// </summary>
	public static void removeAllActionsFrom(GameObject pHolder)
	{
		foreach(CAction action in pHolder.GetComponents<CAction>())
		{
			action.stopAction();
			Object.Destroy(action);
		}
	}
}
