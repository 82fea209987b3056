/*
 * Fills a 19 by 20 grid at ground height with walls rotated 90 degrees about Y. The roll is 0 or
 * 1, so each cell gets a wall about half the time.
 */
using UnityEngine;

public class mazex : MonoBehaviour {
	public GameObject MazeWall;
	// Use this for initialization
	void Start () {
		for (int i=0; i<19; i++) {
			for(int k=0; k<20; k++) {
				int roll = (int)(Random.Range(0f,2f));
				if (roll==0) {
					Instantiate(MazeWall, new Vector3(this.gameObject.transform.position.x+i, 0, this.gameObject.transform.position.z+k), Quaternion.AngleAxis(90, Vector3.up));
				}
			}
		}
	}
}
