/*
 * Builds the prefabs and the three levels, then turns each typed line into input held for a number
 * of frames. Main calls Launch once and then hands each line read from the console to Run,
 * stopping at the end of input or once Engine.quit is set. Run must come after Launch, because
 * Launch fills Engine.levels and loads "menu". Every object made in Launch before Engine.Launch is
 * cleared from Engine.objects, so it only serves as a template that the levels' scripts can copy.
 */
using System;
using System.Globalization;
using UnityEngine;

// Does Unity's part: lays out the levels and prefabs, feeds the typed input as frames and prints what the game shows.
public static class Example {
	public static GUISkin skin;

	static void Main() {
		Launch();
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null) {
			Run(line);
		}
	}

	public static void Launch() {
		// Each space-separated name becomes one custom style, so FindStyle finds these by name and
		// gives null for any other name; the font size starts at 0 until a script sets it.
		skin = new GUISkin { customStyles = Array.ConvertAll("Link Play Setting Help Exit J A Menu load DestroyIn DestroyOut".Split(' '), n => new GUIStyle { name = n }) };
		AudioClip click = new AudioClip { name = "click" };
		GameObject music = new GameObject("Audio");
		music.AddComponent<AudioSource>();
		music.AddComponent<DontDestrOnLoad>();
		GameObject effect = new GameObject("Effect");
		GameObject wall = new GameObject("MazeWall");
		wall.AddComponent<connecttowall>().Effect = effect;
		// The wall is thin on z; Collider turns this footprint with the yaw, so a wall turned 90
		// degrees has half-extents 0.05 on x and 0.5 on z instead of 0.5 and 0.05.
		wall.AddComponent<Collider>().size = new Vector3(1, 1, 0.1f);
		GameObject[] items = new GameObject[7];
		for (int i = 0; i < 7; i++) {
			items[i] = new GameObject("Item_" + (i + 1));
			items[i].AddComponent<check>().Effect = effect;
			items[i].AddComponent<Collider>().size = new Vector3(0.5f, 0.5f, 0.5f);
		}
		GameObject teleport = new GameObject("Teleport");
		teleport.AddComponent<gotoplayer>();
		// Being kinematic keeps Physics from moving the teleport, while its Rigidbody still lets
		// its overlaps raise OnTriggerEnter.
		teleport.AddComponent<EndCircle>();
		teleport.AddComponent<Rigidbody>().isKinematic = true;
		teleport.AddComponent<Collider>().size = new Vector3(0.2f, 1, 0.2f);
		GameObject player = new GameObject("Player");
		player.tag = "Player";
		playercontrol control = player.AddComponent<playercontrol>();
		control.force = 2;
		control.Teleport = teleport;
		control.Skin = skin;
		control.click = click;
		control.clearBall = new Texture { name = "clearBall" };
		control.fullsBall = new Texture { name = "fullsBall" };
		// With drag 2, Physics keeps 1 - 2 * 0.02 = 0.96 of the velocity each frame at normal time
		// scale.
		player.AddComponent<Rigidbody>().drag = 2;
		player.AddComponent<Collider>().size = new Vector3(0.5f, 0.5f, 0.5f);
		player.AddComponent<Light>().enabled = false;
		player.AddComponent<AudioSource>();

		// Engine.Load runs one of these builders each time a level loads, after removing every
		// object that is not kept, so each load starts from fresh objects.
		Engine.levels["menu"] = delegate {
			menu m = Camera(0, 10, 0).AddComponent<menu>();
			m.Skin = skin;
			m.click = click;
			m.HelpOption = new GameObject("help");
			m.HelpOption.SetActive(false);
			new GameObject("music").AddComponent<InstanceAudio>().Audio = music;
		};
		Engine.levels["game"] = delegate {
			GameObject camera = Camera(9.5f, 20, 9.5f);
			playsound sound = camera.AddComponent<playsound>();
			sound.playDestroy = new AudioClip { name = "destroy" };
			sound.playStar = new AudioClip { name = "star" };
			sound.playTeleport = new AudioClip { name = "teleport" };
			// Disabled behaviours are skipped by the engine's script loop, so the camera stays
			// over the grid centre while this is off.
			camera.AddComponent<camgoplayer>().enabled = false;
			// These two generators sit half a cell off on x and on z, on the lines between cell
			// centres.
			Place("mazex", 0.5f, 0).AddComponent<mazex>().MazeWall = wall;
			Place("mazey", 0, 0.5f).AddComponent<mazey>().MazeWall = wall;
			bonus b = Place("bonus", 0, 0).AddComponent<bonus>();
			b.Item_1 = items[0];
			b.Item_2 = items[1];
			b.Item_3 = items[2];
			b.Item_4 = items[3];
			b.Item_5 = items[4];
			b.Item_6 = items[5];
			b.Item_7 = items[6];
			Place("Spawn", 0, 0).AddComponent<Spawn>().Player = player;
			GameObject exit = Place("exit", 19, 19);
			exit.tag = "Finish";
			exit.AddComponent<EnterExit>();
			exit.AddComponent<Collider>();
			// The four sides lie one unit outside cells 0 to 19, and each is 22 long around 9.5,
			// reaching -1.5 to 20.5 so that the corners close.
			Side(-1, 9.5f, 1, 22);
			Side(20, 9.5f, 1, 22);
			Side(9.5f, -1, 22, 1);
			Side(9.5f, 20, 22, 1);
		};
		Engine.levels["exit"] = delegate {
			final f = Camera(0, 10, 0).AddComponent<final>();
			f.Skin = skin;
			f.click = click;
		};
		// Engine.Launch clears the object list, then loads "menu" through the builder above.
		Engine.Launch("menu");
	}

	static GameObject Camera(float x, float y, float z) {
		GameObject camera = new GameObject("MainCamera");
		camera.tag = "MainCamera";
		camera.transform.position = new Vector3(x, y, z);
		camera.AddComponent<AudioSource>();
		return camera;
	}

	// The cells of the 20 x 20 grid lie one unit apart, from 0 to 19 on x and z.
	static GameObject Place(string name, float x, float z) {
		GameObject o = new GameObject(name);
		o.transform.position = new Vector3(x, 0, z);
		return o;
	}

	static void Side(float x, float z, float width, float depth) {
		GameObject o = Place("outWall", x, z);
		o.AddComponent<outWall>();
		o.AddComponent<Collider>().size = new Vector3(width, 1, depth);
	}

	public static void Run(string line) {
		// Runs of spaces give no empty words, so "wait  1" still reads as two words.
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		// Math.Max keeps the length at 0 for an empty line, where words.Length - 1 would be -1 and
		// the array could not be made.
		float[] n = new float[Math.Max(0, words.Length - 1)];
		bool read = words.Length > 0;
		for (int i = 0; i < n.Length; i++) {
			read &= float.TryParse(words[i + 1], NumberStyles.Float, CultureInfo.InvariantCulture, out n[i]);
		}
		// The key is the command word plus its count of numbers: "touch 270 600 0.1" gives
		// "touch3". A word that is not a number anywhere after the first makes read false, and the
		// empty key goes to the default case.
		switch (read ? words[0] + n.Length : string.Empty) {
		case "tap2":
			Hold(n[0], n[1], Engine.step);
			break;
		case "touch3":
			Hold(n[0], n[1], n[2]);
			break;
		case "tilt4":
			Input.acceleration = new Vector3(n[0], n[1], n[2]);
			Frames(n[3]);
			Input.acceleration = new Vector3(0, 0, -1);
			break;
		case "wait1":
			Frames(n[0]);
			break;
		// The controls listed are those drawn by OnGUI in the last frame that ran.
		case "show0":
			Console.WriteLine("in level: " + Application.loadedLevelName);
			foreach (string control in Engine.drawn) {
				Console.WriteLine(control);
			}
			foreach (GameObject o in Engine.objects) {
				Light light = o.GetComponent<Light>();
				Vector3 p = o.transform.position;
				// Coordinates keep at most two decimals, so 17.5 prints as 17.5 and 18 prints as
				// 18.
				Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "object {0} {1:0.##},{2:0.##},{3:0.##}{4}{5}", o.name, p.x, p.y, p.z, o.activeSelf ? "" : " inactive", light != null && light.enabled ? " light" : ""));
			}
			break;
		default:
			Console.WriteLine("cannot read: " + line);
			break;
		}
	}

	static void Hold(float x, float y, float seconds) {
		// Typed y counts from the top, mouse y from the bottom; Engine.Frame flips it back for the
		// GUI, so y 300 becomes 780 here and a click at 300 there.
		Input.mousePosition = new Vector3(x, Screen.height - y, 0);
		Input.held = true;
		// The release frame that follows makes wasHeld false, so the next hold counts as a new
		// click.
		Frames(seconds);
		Input.held = false;
		Frames(Engine.step);
	}

	static void Frames(float seconds) {
		// Seconds are rounded to whole steps: 0.1 gives 5 frames and anything under half a step
		// gives none; the loop stops early once quit is set.
		for (int i = (int)Math.Round(seconds / Engine.step); i > 0 && !Engine.quit; i--) {
			Engine.Frame();
		}
	}
}
