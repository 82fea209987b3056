/*
 * Fills a 20 by 19 grid at ground height with walls in this object's rotation. The roll is 0 or 1,
 * so each cell gets a wall about half the time.
 */
using UnityEngine;

public class mazey : MonoBehaviour {
	public GameObject MazeWall;
	// Use this for initialization
	void Start () {
		for (int i=0; i<20; i++) {
			for(int k=0; k<19; k++) {
				int roll = (int)(Random.Range(0f,2f));
				if (roll==0) {
					Instantiate(MazeWall, new Vector3(this.gameObject.transform.position.x+i, 0, this.gameObject.transform.position.z+k), this.gameObject.transform.rotation);
				}
			}
		}
	}
	
}
