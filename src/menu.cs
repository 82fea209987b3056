/*
 * Runs the main menu as a three-state screen (menu, settings, help) drawn in OnGUI, while the Link
 * style's text keeps fading in and out. Start scales fonts to the screen height. The Play button
 * resets the shared Settings and sets revert, after which only a Loading label is drawn until
 * something clears revert.
 */
using UnityEngine;

public class menu : MonoBehaviour {
	public GUISkin Skin;
	public AudioClip click;
	public GameObject HelpOption;
	private Color color = Color.cyan;
	private bool ColorSwitch;
	private bool OpenHelp=false;
	enum menustate {menu, setting, help};
	private menustate state = menustate.menu;
	// Use this for initialization
	void Start () {
		AdBuddizExample._eligate=true;
		// Fonts follow screen height: at 1080 pixels, buttons and the Link style get size 72 and
		// labels get 36.
		int ScaleSetting = Screen.height/15;
		int ScaleLabel=ScaleSetting/2;
		Skin.label.fontSize = ScaleLabel;
		Skin.button.fontSize = ScaleSetting;
		Skin.FindStyle ("Link").fontSize=ScaleSetting;
	}
	
	void OnGUI () {
		// Alpha steps by 0.01 per OnGUI call, which can run several times a frame. It overshoots
		// just past 0 or 1 before reversing, because the check reads the value set on the previous
		// pass.
		if (ColorSwitch==true) {
			if(Skin.FindStyle ("Link").normal.textColor.a <= 1){
				color.a+=0.01F;
				Skin.FindStyle ("Link").normal.textColor=color;
			}else {
				ColorSwitch=false;
			}
		}else {
			if(Skin.FindStyle ("Link").normal.textColor.a >= 0) {
				color.a-=0.01F;
				Skin.FindStyle ("Link").normal.textColor=color;
			}else {
				ColorSwitch=true;
			}
		}
		if (Settings.revert==false) {
			switch(state){
			case menustate.menu:
				// HelpOption is active only in the help state; OpenHelp keeps SetActive from being
				// called on every pass.
				if(OpenHelp==true) {
					OpenHelp=false;
					HelpOption.SetActive(false);
				}
				if (GUI.Button (new Rect(Screen.height/5+(Screen.height/10), Screen.height-Screen.height/5, Screen.width-Screen.height/5*2, Screen.height/5),"Download Full Versoin", Skin.FindStyle ("Link"))) {
					Application.OpenURL("https://play.google.com/store/apps/details?id=com.ZenroVel.IronBallMaze&hl=ru");
				}
				// Icon buttons are squares a fifth of screen height, placed in fifths down the
				// left and right edges.
				if (GUI.Button (new Rect(0, Screen.height/5, Screen.height/5, Screen.height/5),string.Empty, Skin.FindStyle ("Play"))) {
					audio.PlayOneShot(click);
					// These reset the shared run state before leaving; revert=true switches this
					// menu to the Loading label.
					Settings.score=0;
					Settings.comEnd=false;
					Settings.inGame=true;
					Settings.check=false;
					Settings.revert=true;
					// Once 300 seconds have passed since launch, Play goes to the exit scene
					// instead of the game.
					if(Time.time<300.0F) {
						Application.LoadLevel("game");}
					else {Application.LoadLevel("exit");}
				}
				if (GUI.Button (new Rect(Screen.width-Screen.height/5, Screen.height-Screen.height/5*2, Screen.height/5, Screen.height/5),string.Empty, Skin.FindStyle ("Setting"))) {
					audio.PlayOneShot(click);
					state=menustate.setting;
				}
				if (GUI.Button (new Rect(Screen.width-Screen.height/5, Screen.height-Screen.height/5, Screen.height/5, Screen.height/5),string.Empty, Skin.FindStyle ("Help"))) {
					audio.PlayOneShot(click);
					state=menustate.help;
				}
				if (GUI.Button (new Rect(0, Screen.height-Screen.height/5, Screen.height/5, Screen.height/5),string.Empty, Skin.FindStyle ("Exit"))) {
					audio.PlayOneShot(click);
					Application.Quit();
				}
				break;
			case menustate.setting:
				if(OpenHelp==true) {
					OpenHelp=false;
					HelpOption.SetActive(false);
				}
				// The shifted area lets this layout button extend slightly past the left edge. It
				// shows the current controller, and its click result is not used.
				GUILayout.BeginArea(new Rect(-20, 20, Screen.width+20, Screen.height-50));
				GUILayout.Button("Controller: "+Settings.controllerType, Skin.button);
				GUILayout.EndArea();
				if (GUI.Button (new Rect(0, Screen.height/5, Screen.height/5, Screen.height/5),string.Empty, Skin.FindStyle ("J"))) {
					audio.PlayOneShot(click);
					Settings.controllerType="Joystic";
				}
				if (GUI.Button (new Rect(0, Screen.height-Screen.height/5*3, Screen.height/5, Screen.height/5),string.Empty, Skin.FindStyle ("A"))) {
					audio.PlayOneShot(click);
					Settings.controllerType="Acceleration";
				}
				if (GUI.Button (new Rect(0, Screen.height-Screen.height/5, Screen.height/5, Screen.height/5),string.Empty, Skin.FindStyle ("Menu"))) {
					audio.PlayOneShot(click);
					state=menustate.menu;
				}
				break;
			case menustate.help:
				if(OpenHelp==false) {
					OpenHelp=true;
					HelpOption.SetActive(true);
				}
				if (GUI.Button (new Rect(0, Screen.height-Screen.height/5, Screen.height/5, Screen.height/5),string.Empty, Skin.FindStyle ("Menu"))) {
					audio.PlayOneShot(click);
					state=menustate.menu;
				}
				break;
			}
		} else {
			GUI.Label (new Rect(Screen.width/2-100, Screen.height/2-30, 200, 60),"Loading...", Skin.FindStyle("load"));
		}
	}
}
