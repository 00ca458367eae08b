/*
 * Only carries a position, _EndPos, set on the object. The class has no behaviour of its own.
 */
using UnityEngine;

public class MenuItemExitAnim : MonoBehaviour {

	public Vector3 _EndPos;
}
