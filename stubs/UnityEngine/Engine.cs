// Stand-in of the Unity engine: the frame loop that the host drives, the clock, input, the GUI and levels.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;

namespace UnityEngine {

	// The engine's own part: the host registers the levels, then each call to Frame plays one frame.
	public static class Engine {

		public static Dictionary<string, Action> levels = new Dictionary<string, Action> ();
		public static List<GameObject> objects = new List<GameObject> ();
		// What the GUI drew in the last frame, as text.
		public static List<string> drawn = new List<string> ();
		public static bool quit;
		internal static List<GameObject> born = new List<GameObject> ();
		internal static string nextLevel;

		// The running level's objects go and the level registered under that name is laid out.
		public static void Load (string level) {
			objects.Clear ();
			born.Clear ();
			Application.loadedLevelName = level;
			levels[level] ();
			Settle ();
		}

		public static void Frame () {
			Settle ();
			foreach (MonoBehaviour script in Scripts ()) {
				if (!script.started) {
					script.started = true;
					Send (script, "Start");
				}
			}
			Collider2D[] colliders = objects.SelectMany (o => o.components.OfType<Collider2D> ()).ToArray ();
			for (int i = 0; i < colliders.Length; i++) {
				for (int j = i + 1; j < colliders.Length; j++) {
					GameObject a = colliders[i].gameObject, b = colliders[j].gameObject;
					float dx = a.transform.position.x - b.transform.position.x, dy = a.transform.position.y - b.transform.position.y;
					float reach = colliders[i].radius + colliders[j].radius;
					// An object destroyed earlier in the frame takes part in no further contact.
					if (!a.destroyed && !b.destroyed && dx * dx + dy * dy < reach * reach) {
						Tell (a, colliders[j]);
						Tell (b, colliders[i]);
					}
				}
			}
			foreach (MonoBehaviour script in Scripts ()) {
				Send (script, "Update");
			}
			drawn.Clear ();
			foreach (MonoBehaviour script in Scripts ()) {
				Send (script, "OnGUI");
			}
			Settle ();
			if (nextLevel != null) {
				string level = nextLevel;
				nextLevel = null;
				Load (level);
			}
		}

		// Copies made since the last frame join the level and destroyed objects leave it.
		static void Settle () {
			objects.AddRange (born);
			born.Clear ();
			objects.RemoveAll (o => o.destroyed);
		}

		static IEnumerable<MonoBehaviour> Scripts () {
			return objects.Where (o => !o.destroyed).SelectMany (o => o.components.OfType<MonoBehaviour> ());
		}

		static void Tell (GameObject target, Collider2D other) {
			foreach (MonoBehaviour script in target.components.OfType<MonoBehaviour> ()) {
				Send (script, "OnTriggerEnter2D", other);
			}
		}

		// Messages are the scripts' own methods, most of them private, called by name.
		static void Send (MonoBehaviour script, string message, params object[] args) {
			MethodInfo method = script.GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null) {
				method.Invoke (script, BindingFlags.DoNotWrapExceptions, null, args, null);
			}
		}
	}

	public static class Time {

		// A fixed step, so that the same input plays the same run.
		public const float deltaTime = 0.02f;
	}

	public static class Random {

		static System.Random generator = new System.Random (1);

		public static float Range (float min, float max) {
			return min + (float)generator.NextDouble () * (max - min);
		}
	}

	public static class Screen {

		public const int width = 800, height = 600;
	}

	// The host sets these for each frame.
	public static class Input {

		public static float horizontal;
		// Only in the first frame of a press.
		public static bool jump;
		// A mouse click at screen pixels from the top-left corner, or null.
		public static Vector3? click;

		public static float GetAxis (string axisName) {
			return axisName == "Horizontal" ? horizontal : 0f;
		}

		public static bool GetButtonDown (string buttonName) {
			return buttonName == "Jump" && jump;
		}
	}

	public static class GUI {

		public static void DrawTexture (Rect position, Texture image) {
			Engine.drawn.Add ("texture " + position);
		}

		// Rich-text tags such as <size=8> are left out.
		public static void Label (Rect position, string text) {
			Engine.drawn.Add (Regex.Replace (text, "<[^>]*>", ""));
		}

		public static bool Button (Rect position, string text) {
			Engine.drawn.Add ("[" + text + "] " + position);
			return Input.click is Vector3 c && c.x >= position.x && c.x < position.x + position.width && c.y >= position.y && c.y < position.y + position.height;
		}
	}

	public static class Application {

		public static string loadedLevelName { get; internal set; }

		// The level changes at the end of the frame.
		public static void LoadLevel (string name) {
			Engine.nextLevel = name;
		}

		// The run ends after this frame.
		public static void Quit () {
			Engine.quit = true;
		}
	}
}
