using UnityEngine;

/// <summary>
/// While the pointer is held on this object's GUITexture, a value from -1 to 1 by the pointer's x
/// offset from the texture's centre over its half width; 0 otherwise.
/// </summary>
public class CircularJoyStick : MonoBehaviour {

	public float getValue()
	{
		if(!Input.GetMouseButton(0) || !GetComponent<GUITexture>().HitTest(Input.mousePosition))
			return 0;
		float halfWidth = transform.localScale.x * Screen.width / 2;
		return Mathf.Clamp((Input.mousePosition.x - transform.position.x * Screen.width) / halfWidth, -1, 1);
	}
}
