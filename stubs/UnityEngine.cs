// Stand-in for the Unity engine, which can't be had here: the UnityEngine API that the scripts call,
// with a plain frame loop, IMGUI pass and messages. Nothing is rendered: each pass lists what it drew.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	/// <summary>
	/// The frame loop: the loaded scene's objects, their pending Invokes, the input of this frame
	/// and what the last OnGUI pass drew. The player boots it with its scene table.
	/// </summary>
	public static class Engine {
		public static List<GameObject> scene = new List<GameObject>();
		public static List<string> drawn = new List<string>();
		public static KeyCode? key;
		public static bool quit;
		internal static float? clickX, clickY;
		internal static int sceneCount;
		static Action<int> buildScene;
		internal static int pending = -1;
		static List<Invocation> invokes = new List<Invocation>();

		class Invocation {
			public MonoBehaviour target;
			public string method;
			public float time;
		}

		public static void Boot (int scenes, Action<int> build) {
			sceneCount = scenes;
			buildScene = build;
			quit = false;
			Time.timeScale = 1;
			AudioListener.volume = 1;
			Screen.width = 1280;
			Screen.height = 720;
			pending = 0;
			Frame();
		}

		public static List<MonoBehaviour> Behaviours () {
			return scene.SelectMany(g => g.components).OfType<MonoBehaviour>().ToList();
		}

		/// <summary>Calls the named message method, private ones too, when the object has it.</summary>
		public static void Send (Component target, string message, params object[] args) {
			MethodInfo method = target.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null) method.Invoke(target, args);
		}

		internal static void Invoke (MonoBehaviour target, string method, float time) {
			invokes.Add(new Invocation { target = target, method = method, time = time });
		}

		/// <summary>One frame of 1/50 s: a pending scene load, Start, Update, due Invokes, OnGUI.</summary>
		public static void Frame () {
			if (pending >= 0) {
				scene.Clear();
				invokes.Clear();
				Application.loadedLevel = pending;
				pending = -1;
				buildScene(Application.loadedLevel);
			}
			List<MonoBehaviour> behaviours = Behaviours().Where(b => b.enabled).ToList();
			foreach (MonoBehaviour b in behaviours.Where(b => !b.started)) {
				b.started = true;
				Send(b, "Start");
			}
			foreach (MonoBehaviour b in behaviours) Send(b, "Update");
			// An Invoke is due at the frame nearest its scaled time.
			foreach (Invocation i in invokes.ToList()) {
				i.time -= Time.deltaTime;
				if (i.time < Time.deltaTime / 2) {
					invokes.Remove(i);
					Send(i.target, i.method);
				}
			}
			key = null;
			Pass();
		}

		/// <summary>A click is one extra OnGUI pass; the first button holding the point uses it.</summary>
		public static void Click (float x, float y) {
			clickX = x;
			clickY = y;
			Pass();
			clickX = clickY = null;
		}

		static void Pass () {
			drawn.Clear();
			foreach (MonoBehaviour b in Behaviours().Where(b => b.enabled)) Send(b, "OnGUI");
		}
	}

	public class Object {
		public string name;

		public static T FindObjectOfType<T> () where T : Object {
			return (T)FindObjectOfType(typeof(T));
		}

		public static Object FindObjectOfType (Type type) {
			return Engine.scene.SelectMany(g => g.components).FirstOrDefault(type.IsInstanceOfType);
		}

		public override string ToString () {
			return name;
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public List<Component> components = new List<Component>();

		public GameObject (string name) {
			this.name = name;
			Engine.scene.Add(this);
		}

		public T AddComponent<T> () where T : Component {
			return (T)AddComponent(typeof(T));
		}

		/// <summary>Awake runs at once, as in Unity.</summary>
		public Component AddComponent (Type componentType) {
			Component component = (Component)Activator.CreateInstance(componentType);
			component.name = name;
			component.gameObject = this;
			components.Add(component);
			Engine.Send(component, "Awake");
			return component;
		}
	}

	public class Component : Object {
		public GameObject gameObject;
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;

		public void Invoke (string methodName, float time) {
			Engine.Invoke(this, methodName, time);
		}

		public static void print (object message) {
			Debug.Log(message);
		}
	}

	public class Collider : Component {
	}

	public class Collision {
		public GameObject gameObject;
	}

	public class AudioSource : Behaviour {
		public float volume = 1;
	}

	public static class AudioListener {
		public static float volume = 1;
	}

	public class Texture : Object {
	}

	public class GUIStyle {
		public string name;
	}

	public class GUISkin : Object {
		public GUIStyle[] customStyles;
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public override string ToString () {
			return string.Format("({0:0}, {1:0}, {2:0}, {3:0})", x, y, width, height);
		}
	}

	public static class GUI {
		public static GUISkin skin;

		public static void DrawTexture (Rect position, Texture image) {
			Engine.drawn.Add("texture " + image.name);
		}

		public static void Label (Rect position, string text, GUIStyle style) {
			Engine.drawn.Add("label " + text + " style " + style.name);
		}

		public static bool Button (Rect position, string text, GUIStyle style = null) {
			Engine.drawn.Add("button " + (style != null ? "style " + style.name : text) + " " + position);
			if (Engine.clickX == null || Engine.clickX < position.x || Engine.clickX >= position.x + position.width || Engine.clickY < position.y || Engine.clickY >= position.y + position.height) return false;
			Engine.clickX = Engine.clickY = null;
			return true;
		}

		public static bool Button (Rect position, Texture image, GUIStyle style) {
			return Button(position, image.name, style);
		}

		/// <summary>No windows are drawn here, so there is nothing to drag.</summary>
		public static void DragWindow () {
		}
	}

	public static class Screen {
		public static int width = 1280;
		public static int height = 720;

		public static void SetResolution (int width, int height, bool fullscreen) {
			Screen.width = width;
			Screen.height = height;
		}
	}

	public static class Time {
		public static float timeScale = 1;

		public static float deltaTime {
			get { return 0.02f * timeScale; }
		}
	}

	public static class Application {
		public static int loadedLevel;

		/// <summary>The scene changes at the next frame; an index with no scene is logged and ignored.</summary>
		public static void LoadLevel (int index) {
			if (index < 0 || index >= Engine.sceneCount) Debug.Log("Error: scene " + index + " can't be loaded: it is not in the build settings");
			else Engine.pending = index;
		}

		public static void OpenURL (string url) {
			Debug.Log("OpenURL " + url);
		}

		public static void Quit () {
			Debug.Log("Quit");
			Engine.quit = true;
		}

		public static void CaptureScreenshot (string filename, int superSize) {
			Debug.Log("CaptureScreenshot " + filename + " at size " + superSize);
		}
	}

	/// <summary>Saved values, one "key=value" a line in a plain file, so they survive a restart.</summary>
	public static class PlayerPrefs {
		public static string path = "PlayerPrefs.txt";

		static Dictionary<string, int> Read () {
			return File.Exists(path) ? File.ReadAllLines(path).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1])) : new Dictionary<string, int>();
		}

		public static int GetInt (string key, int defaultValue = 0) {
			int value;
			return Read().TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetInt (string key, int value) {
			Dictionary<string, int> values = Read();
			values[key] = value;
			File.WriteAllLines(path, values.Select(p => p.Key + "=" + p.Value));
		}
	}

	public enum KeyCode {
		G
	}

	public static class Input {
		public static bool GetKeyDown (KeyCode key) {
			return Engine.key == key;
		}
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine(message);
		}
	}

	public enum AndroidActivityIndicatorStyle {
		Large
	}

	public static class Handheld {
		static AndroidActivityIndicatorStyle style;

		public static void SetActivityIndicatorStyle (AndroidActivityIndicatorStyle style) {
			Handheld.style = style;
		}

		public static void StartActivityIndicator () {
			Debug.Log("Activity indicator " + style + " started");
		}
	}

	/// <summary>No Android device here: it prints the Java class and the arguments it is made with.</summary>
	public class AndroidJavaObject {
		public AndroidJavaObject (string className, params object[] args) {
			Debug.Log("AndroidJavaObject " + className + "(" + string.Join(", ", args) + ")");
		}
	}

	public class HideInInspector : Attribute {
	}

	public class RequireComponent : Attribute {
		public RequireComponent (Type requiredComponent) {
		}
	}
}

namespace UnityEngine.UI {
	/// <summary>MainMenu imports this namespace but uses none of its types; this one keeps it there.</summary>
	public class Text : Behaviour {
	}
}
