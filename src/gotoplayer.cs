/*
 * Sinks this object at one unit per second, independent of frame rate, and loads the exit scene
 * once its height reaches zero or below.
 */
using UnityEngine;

public class gotoplayer : MonoBehaviour {
	
	// Update is called once per frame
	void Update () {
		float fall = 1.0F * Time.deltaTime;
		this.gameObject.transform.position=new Vector3(this.gameObject.transform.position.x, this.gameObject.transform.position.y-fall, this.gameObject.transform.position.z);
		if(this.gameObject.transform.position.y <=0) {
			Application.LoadLevel("exit");
		}
	}
}
