// Stand-in for the Unity engine's objects and components: only what the game's scripts and the host use.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public class Object {
		public string name;

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			GameObject source = (GameObject)original;
			GameObject clone = new GameObject(source.name + "(Clone)");
			clone.tag = source.tag;
			clone.activeSelf = source.activeSelf;
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			// Components are copied field by field, so their references still point at the source,
			// whereas Unity redirects references within the copy; only a GameObject may be passed.
			foreach (Component c in source.components) {
				if (!(c is Transform)) {
					clone.components.Add(c.Clone(clone));
				}
			}
			return clone;
		}

		public static void Destroy(Object obj) {
			Destroy(obj, 0);
		}

		public static void Destroy(Object obj, float t) {
			// The cast throws for a component, which Unity would remove on its own.
			Engine.doomed.Add(((GameObject)obj, Time.time + t));
		}

		public static void DontDestroyOnLoad(Object target) {
			((GameObject)target).kept = true;
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public bool activeSelf = true;
		public Transform transform;
		internal bool kept;
		internal List<Component> components = new List<Component>();

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public T AddComponent<T>() where T : Component, new() {
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component {
			foreach (Component c in components) {
				if (c is T) {
					return (T)c;
				}
			}
			return null;
		}

		public void SetActive(bool value) {
			activeSelf = value;
		}

		public static GameObject FindGameObjectWithTag(string tag) {
			return Engine.objects.Find(o => o.activeSelf && o.tag == tag);
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }

		public T GetComponent<T>() where T : Component {
			return gameObject.GetComponent<T>();
		}

		internal Component Clone(GameObject owner) {
			Component c = (Component)MemberwiseClone();
			c.gameObject = owner;
			return c;
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;
	}

	public class Light : Behaviour {
	}

	public class AudioSource : Behaviour {
		public void PlayOneShot(AudioClip clip) {
			Console.WriteLine("sound: " + clip.name);
		}
	}

	public class AudioClip : Object {
	}

	public class Texture : Object {
	}

	public class Rigidbody : Component {
		public Vector3 velocity;
		public float mass = 1, drag;
		public bool isKinematic;

		public void AddForce(Vector3 force) {
			if (!isKinematic) {
				velocity = velocity + force * (Time.deltaTime / mass);
			}
		}
	}

	public class Collider : Component {
		public Vector3 size = new Vector3(1, 1, 1);

		Vector3 Extents() {
			Quaternion q = transform.rotation;
			double yaw = 2 * Math.Atan2(q.y, q.w);
			float c = Math.Abs((float)Math.Cos(yaw)), s = Math.Abs((float)Math.Sin(yaw));
			return new Vector3(c * size.x + s * size.z, size.y, s * size.x + c * size.z) * 0.5f;
		}

		internal bool Overlaps(Collider other) {
			Vector3 a = Extents(), b = other.Extents(), p = transform.position, q = other.transform.position;
			return Math.Abs(p.x - q.x) < a.x + b.x && Math.Abs(p.y - q.y) < a.y + b.y && Math.Abs(p.z - q.z) < a.z + b.z;
		}
	}

	public class HideInInspector : Attribute {
	}
}
