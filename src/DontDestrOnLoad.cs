using UnityEngine;

public class DontDestrOnLoad : MonoBehaviour {
	// Use this for initialization
	void Start () {
		
		// Keeps this object alive through later Application.LoadLevel calls instead of destroying
		// it.
		DontDestroyOnLoad (gameObject);
		
	}
	
}
