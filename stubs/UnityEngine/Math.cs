// Stand-in for the Unity engine's value types and maths: only what the game's scripts and the host use.
using System;

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
		public static Vector3 back { get { return new Vector3(0, 0, -1); } }
		public static Vector3 right { get { return new Vector3(1, 0, 0); } }
		public static Vector3 left { get { return new Vector3(-1, 0, 0); } }
		public static Vector3 up { get { return new Vector3(0, 1, 0); } }

		public static Vector3 operator *(Vector3 v, float d) {
			return new Vector3(v.x * d, v.y * d, v.z * d);
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) {
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}
	}

	public struct Quaternion {
		public float x, y, z, w;

		public static Quaternion identity { get { return new Quaternion { w = 1 }; } }

		public static Quaternion AngleAxis(float angle, Vector3 axis) {
			double half = angle * Math.PI / 360;
			float s = (float)Math.Sin(half);
			return new Quaternion { x = axis.x * s, y = axis.y * s, z = axis.z * s, w = (float)Math.Cos(half) };
		}
	}

	public struct Color {
		public float r, g, b, a;

		public static Color cyan { get { return new Color { g = 1, b = 1, a = 1 }; } }
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public static class Mathf {
		public static float Pow(float f, float p) {
			return (float)Math.Pow(f, p);
		}

		public static float Sqrt(float f) {
			return (float)Math.Sqrt(f);
		}

		public static float Atan(float f) {
			return (float)Math.Atan(f);
		}
	}

	public static class Random {
		static System.Random source = new System.Random();

		public static int seed { set { source = new System.Random(value); } }

		/// <summary>
		/// NextDouble stays below 1, so max is never returned, while Unity's float Range can return
		/// max itself.
		/// </summary>
		public static float Range(float min, float max) {
			return min + (float)source.NextDouble() * (max - min);
		}
	}
}
