using UnityEngine;

/// <summary>
/// A pointer release over this object's GUITexture passes the item to the nearest screen above it.
/// An item without a texture (the back key's) never catches a click; its name carries the meaning.
/// </summary>
public class GUIItem : MonoBehaviour {

	void Update()
	{
		GUITexture texture = GetComponent<GUITexture>();
		if(texture != null && texture.enabled && isEnabled() && Input.GetMouseButtonUp(0) && texture.HitTest(Input.mousePosition))
		{
			GetComponentInParent<GUIItemsManager>().OnSelectedEvent(this);
		}
	}

	public virtual bool isEnabled()
	{
		return true;
	}
}
