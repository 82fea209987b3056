/*
 * Places one Player at a random whole-unit X and Z offset of 0 to 20 from this object (20 only
 * when Range returns its maximum), then enables the main camera's camgoplayer.
 */
using UnityEngine;

public class Spawn : MonoBehaviour {
	public GameObject Player;
	// Use this for initialization
	void Start () {
		
		int X = (int)(Random.Range(0f,20f));
		int Z = (int)(Random.Range(0f,20f));
		Instantiate(Player, new Vector3(this.gameObject.transform.position.x + X, this.gameObject.transform.position.y, this.gameObject.transform.position.z + Z), this.gameObject.transform.rotation);
		GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<camgoplayer>().enabled=true;
	}
	
}
