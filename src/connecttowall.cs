/*
 * A Player whose Light is on removes this object on contact, decrementing destHit, adding 10 score
 * and setting playsound isDestroy.
 */
using UnityEngine;

public class connecttowall : MonoBehaviour {
	public GameObject Effect;
	void OnTriggerEnter(Collider other) {
		if (other.tag=="Player" && other.GetComponent<Light>().enabled==true) {
			GameObject.FindGameObjectWithTag("MainCamera").GetComponent<playsound>().isDestroy=true;
			other.GetComponent<playercontrol>().destHit--;

			Settings.score+=10;
			Destroy(this.gameObject);
			// Destroy takes effect at frame end, so this transform is still readable here.
			Object exp= Instantiate(Effect, this.gameObject.transform.position, this.gameObject.transform.rotation);
			Destroy(exp, 2);
		}
	}
}
