/*
 * Loads the exit scene when a collider tagged Finish enters this trigger.
 */
using UnityEngine;

public class EndCircle : MonoBehaviour {
	
	void OnTriggerEnter( Collider other) {
		if(other.tag == "Finish") {
			Application.LoadLevel("exit");	
		}
	}
}
