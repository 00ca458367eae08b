using UnityEngine;

/// <summary>
/// Fades the alpha of this object's GUITexture, the dark layer behind the gameplay popups.
/// </summary>
public class AlphaLayerHandler : MonoBehaviour {

	private CChangeColorGUITexture mFadeAction;

	void Awake()
	{
		mFadeAction = gameObject.AddComponent<CChangeColorGUITexture>();
	}

	public void fadeInAlphaLayer(float pTime, float pAlpha)
	{
		GUITexture texture = GetComponent<GUITexture>();
		mFadeAction.actionWith(texture, new Color(texture.color.r, texture.color.g, texture.color.b, pAlpha), pTime);
		mFadeAction.runAction();
	}

	public void fadeOutAlphaLayer(float pTime)
	{
		fadeInAlphaLayer(pTime, 0);
	}
}
