/*
 * On player contact, shows a 1.5-second effect, sets the camera's playsound isStar, adds 100 to
 * the score, increments the player's TakeItObj and removes itself.
 */
using UnityEngine;

public class check : MonoBehaviour {
	public GameObject Effect;
	void OnTriggerEnter(Collider other) {
		if (other.tag == "Player") {
			Object exp=Instantiate(Effect, this.gameObject.transform.position, this.gameObject.transform.rotation);
			Destroy(exp, 1.5F);
			GameObject.FindGameObjectWithTag("MainCamera").GetComponent<playsound>().isStar=true;
			Settings.score+=100;
			other.collider.GetComponent<playercontrol>().TakeItObj++;
			Destroy(this.gameObject);
		}
	}

}
