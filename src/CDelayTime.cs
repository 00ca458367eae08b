/*
 * An action that changes nothing and only lasts a set time, such as a pause between the steps of a
 * sequence.
 */
using UnityEngine;

public class CDelayTime : AnimationAction {

	public static CDelayTime create(GameObject pHolder, float pTime)
	{
		CDelayTime action = pHolder.AddComponent<CDelayTime>();
		action.mDuration = pTime;
		return action;
	}
}
