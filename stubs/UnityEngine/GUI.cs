// Stand-in for the Unity engine's immediate-mode GUI: controls are not drawn but listed for the host, and a tap goes to the first button that holds it.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine {
	public class GUIStyleState {
		public Color textColor;
	}

	public class GUIStyle {
		public string name;
		public int fontSize;
		public GUIStyleState normal = new GUIStyleState();
	}

	public class GUISkin : Object {
		public GUIStyle label = new GUIStyle { name = "label" };
		public GUIStyle button = new GUIStyle { name = "button" };
		public GUIStyle box = new GUIStyle { name = "box" };
		public GUIStyle[] customStyles;

		public GUIStyle FindStyle(string styleName) {
			return Array.Find(customStyles, s => s.name == styleName);
		}
	}

	public static class GUI {
		internal static Stack<Rect> groups = new Stack<Rect>();
		internal static bool clicked;
		internal static float clickX, clickY, row;

		internal static Rect Place(Rect r) {
			if (groups.Count > 0) {
				r.x += groups.Peek().x;
				r.y += groups.Peek().y;
			}
			return r;
		}

		internal static bool Draw(string kind, Rect r, string text, string style, bool button) {
			r = Place(r);
			Engine.drawn.Add(string.Format(CultureInfo.InvariantCulture, "{0} {1:0.#},{2:0.#} {3:0.#}x{4:0.#} \"{5}\" {6}", kind, r.x, r.y, r.width, r.height, text, style));
			// A button fires in the frame the press begins, while Unity's GUI.Button fires when
			// the press is released inside it.
			if (!button || !clicked || clickX < r.x || clickY < r.y || clickX >= r.x + r.width || clickY >= r.y + r.height) {
				return false;
			}
			clicked = false;
			return true;
		}

		public static bool Button(Rect position, string text, GUIStyle style) {
			return Draw("Button", position, text, style.name, true);
		}

		public static void Label(Rect position, string text, GUIStyle style) {
			Draw("Label", position, text, style.name, false);
		}

		public static void Box(Rect position, string text, GUIStyle style) {
			Draw("Box", position, text, style.name, false);
		}

		public static void DrawTexture(Rect position, Texture image) {
			Draw("Texture", position, string.Empty, image.name, false);
		}

		public static void BeginGroup(Rect position, string text) {
			Draw("Group", position, text, string.Empty, false);
			groups.Push(Place(position));
		}

		public static void EndGroup() {
			groups.Pop();
		}
	}

	public class GUILayoutOption {
		internal bool height;
		internal float value;
	}

	public static class GUILayout {
		public static void BeginArea(Rect screenRect) {
			GUI.groups.Push(GUI.Place(screenRect));
			GUI.row = 0;
		}

		public static void EndArea() {
			GUI.groups.Pop();
		}

		public static void Label(string text, GUIStyle style) {
			Row("Label", text, style, false, new GUILayoutOption[0]);
		}

		public static bool Button(string text, GUIStyle style) {
			return Row("Button", text, style, true, new GUILayoutOption[0]);
		}

		public static void Box(string text, GUIStyle style, params GUILayoutOption[] options) {
			Row("Box", text, style, false, options);
		}

		public static GUILayoutOption Width(float width) {
			return new GUILayoutOption { value = width };
		}

		public static GUILayoutOption Height(float height) {
			return new GUILayoutOption { height = true, value = height };
		}

		// A row is as wide as its area and as high as its font, unless an option says otherwise.
		static bool Row(string kind, string text, GUIStyle style, bool button, GUILayoutOption[] options) {
			float width = GUI.groups.Peek().width, height = style.fontSize + 20;
			foreach (GUILayoutOption o in options) {
				if (o.height) {
					height = o.value;
				} else {
					width = o.value;
				}
			}
			GUI.row += height;
			return GUI.Draw(kind, new Rect(0, GUI.row - height, width, height), text, style.name, button);
		}
	}
}
