/*
 * Keeps itself as static instance and spawns ShortType[0] for shot type 0, ShortType[1] otherwise.
 */
using UnityEngine;

public class ShortTypeSelection : MonoBehaviour {

	public GameObject[] ShortType;
	public static ShortTypeSelection _instance;
	// Use this for initialization
	void Start () {
		_instance=this;
	}
	public void InstanceShortTyp(int pShotType)
	{
		if(pShotType==0)
		Instantiate(ShortType[0]);
		else
		Instantiate(ShortType[1]);
	}
	
}
