/*
 * When a Player-tagged collider enters, sets its playercontrol isLock flag and clears
 * Settings.inGame.
 */
using UnityEngine;

public class EnterExit : MonoBehaviour {
	void OnTriggerEnter(Collider other) {
		if (other.tag == "Player") {
			other.GetComponent<playercontrol>().isLock = true;
			Settings.inGame = false;
		}
	}
}
