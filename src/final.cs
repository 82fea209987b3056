using UnityEngine;

/// <summary>
/// Shows the closing screen: a Download button that opens a store page, and a menu button a fifth
/// of screen height square that clicks and loads the menu scene.
/// </summary>
public class final : MonoBehaviour {

	public GUISkin Skin;
	public AudioClip click;
	// Use this for initialization
	void Start () {
		AdBuddizExample._eligate=true;
		// Clearing revert lets the menu draw its buttons again instead of Loading; this only
		// happens once 300 seconds have passed.
		if (Time.time >= 300.0f) {
			Settings.revert = false;
		}
		}
	
	void OnGUI() {
		GUILayout.BeginArea(new Rect(0,0, Screen.width, Screen.height));
		if (GUI.Button (new Rect(0, Screen.height-40, 200, 200),"Download", Skin.FindStyle ("Link"))) {
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.ZenroVel.IronBallMaze&hl=ru");
		}
		if (GUI.Button (new Rect(Screen.width-Screen.height/5, Screen.height-Screen.height/5, Screen.height/5, Screen.height/5),string.Empty, Skin.FindStyle ("Menu"))) {
			audio.PlayOneShot(click);
			Application.LoadLevel("menu");
		}
		GUILayout.EndArea();
	}
}
