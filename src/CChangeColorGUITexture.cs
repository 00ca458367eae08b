/*
 * Fades a GUITexture's whole colour, alpha included, to a given colour over a given time.
 */
using UnityEngine;

public class CChangeColorGUITexture : AnimationAction {

	private GUITexture mTarget;
	private Color mFrom;
	private Color mTo;

	public void actionWith(GUITexture pTarget, Color pColor, float pTime)
	{
		mTarget = pTarget;
		mTo = pColor;
		mDuration = pTime;
	}

	public override void startAction()
	{
		base.startAction();
		// The colour is read here and not in actionWith, so each run fades from whatever the
		// texture shows at that moment.
		mFrom = mTarget.color;
	}

	public override void update(float pProgress)
	{
		mTarget.color = Color.Lerp(mFrom, mTo, pProgress);
	}
}
