/*
 * Spawns the Audio prefab at this object, but only while Settings.onPlay is false, then sets it so
 * later Start calls skip spawning.
 */
using UnityEngine;

public class InstanceAudio : MonoBehaviour {
	public GameObject Audio;
	// Use this for initialization
	void Start () {
	
		if (Settings.onPlay==false) {
			Instantiate (Audio, this.gameObject.transform.position, this.gameObject.transform.rotation);
			Settings.onPlay=true;
		}
	}
	
}
