/*
 * Waits 0.3 s, then moves the missed-shot message toward y 1.5 at 0.7 units per second and
 * destroys it once y reaches at least 1.5.
 */
using UnityEngine;

public class MisedItemManager : MonoBehaviour {
	private bool mAlowMove;
	void Start () {
		Invoke("mStart",0.3f);
	}
	void mStart(){
	 mAlowMove=true;
	}
	void Update () {
		if(mAlowMove){
			transform.position=Vector3.MoveTowards(transform.position,new Vector3(transform.position.x,1.5f,transform.position.z),.7f*Time.deltaTime);
		if(transform.position.y>=1.5f && gameObject !=null)
			GameObject.Destroy(gameObject);
		}

	}
}
