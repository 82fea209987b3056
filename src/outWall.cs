using UnityEngine;

public class outWall : MonoBehaviour {
	void OnTriggerEnter(Collider other) {
		Settings.inGame = false;
	}
}
