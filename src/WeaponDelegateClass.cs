using UnityEngine;

/// <summary>
/// Holds no state, and its Start does nothing.
/// </summary>
public class WeaponDelegateClass : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
}
