using UnityEngine;

/// <summary>
/// A button that can be disabled: it then ignores presses and shows dimmed.
/// </summary>
public class GUIItemButton : GUIItem {

	private bool mIsDisabled;

	public void setDisabled(bool pDisabled)
	{
		mIsDisabled = pDisabled;
		GUITexture texture = GetComponent<GUITexture>();
		if(texture != null)
			texture.color = new Color(texture.color.r, texture.color.g, texture.color.b, pDisabled ? 0.25f : 0.5f);
	}

	public override bool isEnabled()
	{
		return !mIsDisabled;
	}
}
