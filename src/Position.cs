using UnityEngine;

/// <summary>
/// Empty component; its Start and Update do nothing when called.
/// </summary>
public class Position : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
