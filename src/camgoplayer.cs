using UnityEngine;

public class camgoplayer : MonoBehaviour {
	
	// Update is called once per frame
	void Update () {
		// Keeps the camera's own height over the ball.
		Transform player = GameObject.FindGameObjectWithTag("Player").transform;
		this.gameObject.transform.position = new Vector3(player.position.x, this.gameObject.transform.position.y, player.position.z);
	}
}
