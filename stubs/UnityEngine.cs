// Stand-in for the Unity engine, not the real one: only what src/menu.cs calls, and the few members
// that the example sets to play the engine's part. It draws nothing: it prints a line for each thing
// the game asks of it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {
	public class MonoBehaviour {
		// Runs the routine up to its first yield.
		public void StartCoroutine(IEnumerator routine) {
			routine.MoveNext();
		}
	}

	public class GameObject {
		public bool activeSelf = true;

		public GameObject gameObject {
			get { return this; }
		}

		public void SetActive(bool value) {
			if (value != activeSelf) Console.WriteLine("GameObject.SetActive " + value);
			activeSelf = value;
		}
	}

	public class Texture {
		public string name;
	}

	public class Texture2D : Texture {
	}

	public class GUIStyleState {
		public Texture2D background;
	}

	public class GUIStyle {
		public GUIStyleState normal = new GUIStyleState(), hover = new GUIStyleState(), active = new GUIStyleState();
	}

	public class GUISkin {
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public override string ToString() {
			return string.Format("({0:0}, {1:0}, {2:0}, {3:0})", x, y, width, height);
		}
	}

	public static class Screen {
		public static int width = 800, height = 480;
	}

	public enum KeyCode { None, Escape }

	public static class Input {
		// Set by the example for each frame: the key pressed, and a click in pixels from the top left.
		public static KeyCode key;
		public static bool click;
		public static float x, y;

		public static bool GetKeyDown(KeyCode k) {
			return k == key;
		}
	}

	public static class GUI {
		public static GUISkin skin;

		public static void DrawTexture(Rect position, Texture image) {
			Console.WriteLine("GUI.DrawTexture " + Name(image) + " " + position);
		}

		public static bool Button(Rect position, string text, GUIStyle style) {
			bool pressed = Input.click && Input.x >= position.x && Input.x < position.x + position.width
				&& Input.y >= position.y && Input.y < position.y + position.height;
			Console.WriteLine("GUI.Button " + Name(style.normal.background) + (pressed ? " pressed " : " ") + position);
			return pressed;
		}

		static string Name(Texture texture) {
			return texture == null ? "none" : texture.name;
		}
	}

	// Kept in memory; Save writes all to a file in the working directory, read back at the next start.
	public static class PlayerPrefs {
		const string file = "PlayerPrefs.txt";
		static Dictionary<string, string> prefs = File.Exists(file)
			? File.ReadAllLines(file).Select(l => l.Split('=', 2)).ToDictionary(p => p[0], p => p[1])
			: new Dictionary<string, string>();

		public static string GetString(string key) {
			return prefs.GetValueOrDefault(key, "");
		}

		public static void SetString(string key, string value) {
			prefs[key] = value;
		}

		public static void Save() {
			File.WriteAllLines(file, prefs.Select(p => p.Key + "=" + p.Value));
		}
	}

	// A texture named for the asset where Resources/<name>.png stands beside the program, else null.
	public static class Resources {
		public static Texture Load(string path) {
			return File.Exists(Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png")) ? new Texture2D { name = path } : null;
		}

		public static Texture Load(string path, Type systemTypeInstance) {
			return Load(path);
		}
	}

	public static class Application {
		public static bool hasQuit;

		public static void LoadLevel(int index) {
			Console.WriteLine("Application.LoadLevel " + index);
		}

		public static void OpenURL(string url) {
			Console.WriteLine("Application.OpenURL " + url);
		}

		public static void Quit() {
			Console.WriteLine("Application.Quit");
			hasQuit = true;
		}
	}

	public enum AndroidActivityIndicatorStyle { Large }

	public static class Handheld {
		public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style) {
			Console.WriteLine("Handheld.SetActivityIndicatorStyle " + style);
		}

		public static void StartActivityIndicator() {
			Console.WriteLine("Handheld.StartActivityIndicator");
		}
	}

	public class WaitForSeconds {
		public WaitForSeconds(float seconds) {
		}
	}

	public class AndroidJavaClass {
	}

	public class AndroidJavaObject {
	}
}
