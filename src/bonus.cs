/*
 * Scatters items over a 20 by 20 grid of one-unit cells starting at this object's position. Each
 * cell draws one roll, and at most one of seven item prefabs appears there, at this object's
 * height and rotation.
 */
using UnityEngine;

public class bonus : MonoBehaviour {
	public GameObject Item_1, Item_2, Item_3, Item_4, Item_5, Item_6, Item_7;
	// Use this for initialization
	void Start () {
		
		for (int i=0; i<20; i++) {
			for(int k=0; k<20; k++) {
				// The roll is 0 to 199 (200 only if Range returns its maximum); values above 70
				// leave the cell empty, so about 71 in 200 cells get an item.
				int roll = (int)(Random.Range(0f,200f));
				if(roll<10) {
					Instantiate(Item_1, new Vector3(this.gameObject.transform.position.x+i, this.gameObject.transform.position.y, this.gameObject.transform.position.z+k), this.gameObject.transform.rotation);
				}
				if(roll>=10 && roll<20) {
					Instantiate(Item_2, new Vector3(this.gameObject.transform.position.x+i, this.gameObject.transform.position.y, this.gameObject.transform.position.z+k), this.gameObject.transform.rotation);
				}
				if(roll>=20 && roll<30) {
					Instantiate(Item_3, new Vector3(this.gameObject.transform.position.x+i, this.gameObject.transform.position.y, this.gameObject.transform.position.z+k), this.gameObject.transform.rotation);
				}
				if(roll>=30 && roll<40) {
					Instantiate(Item_4, new Vector3(this.gameObject.transform.position.x+i, this.gameObject.transform.position.y, this.gameObject.transform.position.z+k), this.gameObject.transform.rotation);
				}
				if(roll>=40 && roll<50) {
					Instantiate(Item_5, new Vector3(this.gameObject.transform.position.x+i, this.gameObject.transform.position.y, this.gameObject.transform.position.z+k), this.gameObject.transform.rotation);
				}
				if(roll>=50 && roll<60) {
					Instantiate(Item_6, new Vector3(this.gameObject.transform.position.x+i, this.gameObject.transform.position.y, this.gameObject.transform.position.z+k), this.gameObject.transform.rotation);
				}
				// This band includes 70, so Item_7 covers 11 roll values against 10 for each other
				// item.
				if(roll>=60 && roll<=70) {
					Instantiate(Item_7, new Vector3(this.gameObject.transform.position.x+i, this.gameObject.transform.position.y, this.gameObject.transform.position.z+k), this.gameObject.transform.rotation);
				}
			}
		}
	}
}
