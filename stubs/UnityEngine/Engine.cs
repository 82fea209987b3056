// Stand-in for the Unity engine's player loop: the host lays out the levels and feeds the input; each Frame runs Start, Update, physics, OnGUI and the end-of-frame removals and level load.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public static class Engine {
		public const float step = 0.02f;
		public static Dictionary<string, Action> levels = new Dictionary<string, Action>();
		public static List<GameObject> objects = new List<GameObject>();
		public static List<string> drawn = new List<string>();
		public static bool quit;
		internal static string nextLevel;
		internal static List<(GameObject obj, float at)> doomed = new List<(GameObject, float)>();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		static Dictionary<Type, MethodInfo[]> messages = new Dictionary<Type, MethodInfo[]>();
		static bool wasHeld;

		// A new launch: objects made before it are prefabs, in no level.
		public static void Launch(string level) {
			Time.clock = 0;
			Time.timeScale = 1;
			Input.held = wasHeld = quit = false;
			Input.acceleration = new Vector3(0, 0, -1);
			objects.Clear();
			doomed.Clear();
			nextLevel = level;
			Load();
		}

		public static void Frame() {
			// Each frame advances a fixed 0.02 s times timeScale, unlike Unity, whose deltaTime
			// follows the real length of each frame.
			Time.deltaTime = step * Time.timeScale;
			Time.clock += Time.deltaTime;
			GUI.clicked = Input.held && !wasHeld;
			GUI.clickX = Input.mousePosition.x;
			GUI.clickY = Screen.height - Input.mousePosition.y;
			wasHeld = Input.held;
			foreach (MonoBehaviour b in Scripts()) {
				if (!b.started) {
					b.started = true;
					Send(b, 0);
				}
			}
			foreach (MonoBehaviour b in Scripts()) {
				if (b.started) {
					Send(b, 1);
				}
			}
			Physics();
			drawn.Clear();
			foreach (MonoBehaviour b in Scripts()) {
				if (b.started) {
					Send(b, 2);
				}
			}
			foreach ((GameObject obj, float at) in doomed.FindAll(d => d.at <= Time.time)) {
				objects.Remove(obj);
			}
			doomed.RemoveAll(d => d.at <= Time.time);
			if (nextLevel != null) {
				Load();
			}
		}

		static void Load() {
			objects.RemoveAll(o => !o.kept);
			touching.Clear();
			Application.loadedLevelName = nextLevel;
			nextLevel = null;
			Console.WriteLine("level: " + Application.loadedLevelName);
			levels[Application.loadedLevelName]();
		}

		static IEnumerable<MonoBehaviour> Scripts() {
			foreach (GameObject o in objects.ToArray()) {
				foreach (Component c in o.components.ToArray()) {
					MonoBehaviour b = c as MonoBehaviour;
					if (b != null && b.enabled && o.activeSelf) {
						yield return b;
					}
				}
			}
		}

		static void Send(MonoBehaviour b, int message, params object[] args) {
			MethodInfo[] found;
			if (!messages.TryGetValue(b.GetType(), out found)) {
				found = Array.ConvertAll(new[] { "Start", "Update", "OnGUI", "OnTriggerEnter" }, n => b.GetType().GetMethod(n, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic));
				messages[b.GetType()] = found;
			}
			if (found[message] != null) {
				found[message].Invoke(b, args);
			}
		}

		// Bodies move by their velocity, slowed by drag; two colliders that start to overlap, one of them with a Rigidbody, send OnTriggerEnter to both. Nothing blocks.
		static void Physics() {
			List<Collider> all = new List<Collider>();
			foreach (GameObject o in objects) {
				if (!o.activeSelf) {
					continue;
				}
				Rigidbody body = o.GetComponent<Rigidbody>();
				if (body != null && !body.isKinematic) {
					body.velocity = body.velocity * Math.Max(0, 1 - body.drag * Time.deltaTime);
					o.transform.position = o.transform.position + body.velocity * Time.deltaTime;
				}
				Collider collider = o.GetComponent<Collider>();
				if (collider != null) {
					all.Add(collider);
				}
			}
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			List<(Collider, Collider)> entered = new List<(Collider, Collider)>();
			for (int i = 0; i < all.Count; i++) {
				if (all[i].rigidbody == null) {
					continue;
				}
				for (int j = 0; j < all.Count; j++) {
					if (j != i && (j > i || all[j].rigidbody == null) && all[i].Overlaps(all[j])) {
						now.Add((all[i], all[j]));
						if (!touching.Contains((all[i], all[j]))) {
							entered.Add((all[i], all[j]));
						}
					}
				}
			}
			touching = now;
			foreach ((Collider a, Collider b) in entered) {
				Trigger(a, b);
				Trigger(b, a);
			}
		}

		static void Trigger(Collider self, Collider other) {
			foreach (Component c in self.gameObject.components.ToArray()) {
				if (c is MonoBehaviour) {
					Send((MonoBehaviour)c, 3, other);
				}
			}
		}
	}

	public static class Time {
		internal static double clock;
		public static float timeScale = 1;
		public static float time { get { return (float)clock; } }
		public static float deltaTime { get; internal set; }
	}

	public static class Input {
		public static Vector3 mousePosition, acceleration;
		public static bool held;

		/// <summary>
		/// The button number is ignored and every button reports the one held flag, while Unity
		/// tracks each mouse button apart.
		/// </summary>
		public static bool GetMouseButton(int button) {
			return held;
		}
	}

	public static class Screen {
		/// <summary>
		/// The screen size is fixed at 1920 by 1080, while Unity reports the real size of the
		/// display or window.
		/// </summary>
		public const int width = 1920, height = 1080;
	}

	public static class Application {
		public static string loadedLevelName { get; internal set; }

		public static void LoadLevel(string name) {
			Engine.nextLevel = name;
		}

		/// <summary>
		/// The address is only printed, while Unity opens it in the system's browser.
		/// </summary>
		public static void OpenURL(string url) {
			Console.WriteLine("url: " + url);
		}

		public static void Quit() {
			Console.WriteLine("quit");
			Engine.quit = true;
		}
	}
}
