// The player: does the engine's part for the game on the stand-in engine of stubs/. It holds the
// scene table, wires Inspector fields, and turns typed commands into clicks, keys, triggers and taps.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program {
	/// <summary>
	/// Shared by every GUISkin field; its custom styles are named by index 0 to 29, so a draw with
	/// style 11 prints as "style 11".
	/// </summary>
	static GUISkin skin = new GUISkin { name = "guiSkin", customStyles = Enumerable.Range(0, 30).Select(i => new GUIStyle { name = i.ToString() }).ToArray() };

	public static void Main (string[] args) {
		Run(Console.In);
	}

	/// <summary>Boots scene 0, then runs one command a line until quit or the end of the input.</summary>
	public static void Run (TextReader input) {
		// Eleven scenes match Scene's table (0 and 1 to 10); Boot sets pending to 0 and runs one
		// frame, so the menu is built, started and drawn before the first command.
		Engine.Boot(11, Scene);
		string line;
		// Engine.quit, set by Application.Quit, stops the loop before the next line is read, even
		// with input left.
		while (!Engine.quit && (line = input.ReadLine()) != null && line != "quit") {
			try {
				Command(line.Split(' '));
			} catch (Exception e) {
				// Send calls scripts through reflection, so their exceptions arrive wrapped; the
				// inner message is the useful one.
				Console.WriteLine("error: " + (e.InnerException ?? e).Message);
			}
		}
	}

	/// <summary>The build settings: scene 0 is the main menu, scenes 1 to 10 the levels.</summary>
	static void Scene (int index) {
		if (index == 0) {
			Wire(new GameObject("MainMenu").AddComponent<MainMenu>());
		} else {
			GameObject car = new GameObject("Car");
			Wire(car.AddComponent<RCCCarControllerV2>());
			Wire(car.AddComponent<GameGraphics>());
		}
	}

	/// <summary>Fills empty public fields as the Inspector would.</summary>
	static void Wire (Component component) {
		// Only null fields are filled, so references set in Awake, which AddComponent runs before
		// Wire, are kept; value-type fields are never null and are skipped.
		foreach (FieldInfo field in component.GetType().GetFields().Where(f => f.GetValue(component) == null)) {
			if (field.FieldType == typeof(Texture)) field.SetValue(component, new Texture { name = field.Name });
			if (field.FieldType == typeof(GUISkin)) field.SetValue(component, skin);
			// Takes the first matching component anywhere in the scene; if there is none, one is
			// added to this object and wired in turn.
			if (typeof(Component).IsAssignableFrom(field.FieldType)) {
				Component found = (Component)UnityEngine.Object.FindObjectOfType(field.FieldType);
				if (found == null) Wire(found = component.gameObject.AddComponent(field.FieldType));
				field.SetValue(component, found);
			}
		}
	}

	static Type Find (string name) {
		// Script types are tried first, then engine types by full name, then with the UnityEngine
		// prefix, so "Time" and "AudioListener" work bare.
		return typeof(MainMenu).Assembly.GetType(name) ?? typeof(Engine).Assembly.GetType(name) ?? typeof(Engine).Assembly.GetType("UnityEngine." + name);
	}

	static void Command (string[] words) {
		// Tags and names may contain spaces, as in "collide starting fences".
		string rest = string.Join(" ", words.Skip(1));
		switch (words[0]) {
		case "look":
			Engine.drawn.ForEach(Console.WriteLine);
			break;
		case "click":
			// The click pass comes before the frame, so a button acts in the same command and the
			// frame's own pass already draws the result.
			Engine.Click(float.Parse(words[1], CultureInfo.InvariantCulture), float.Parse(words[2], CultureInfo.InvariantCulture));
			Engine.Frame();
			break;
		case "wait":
			// A frame is 1/50 s, so S seconds is S*50 frames rounded: "wait 0.5" is 25 frames and
			// "wait 0.02" is one.
			for (int i = (int)Math.Round(float.Parse(rest, CultureInfo.InvariantCulture) * 50); i > 0; i--) Engine.Frame();
			break;
		case "key":
			// The key holds for this single frame; Frame clears it after Update.
			Engine.key = (KeyCode)Enum.Parse(typeof(KeyCode), rest);
			Engine.Frame();
			break;
		case "trigger":
			// The new object, named and tagged with the text, joins the scene; every behaviour
			// gets the message, disabled ones too.
			Collider collider = new GameObject(rest) { tag = rest }.AddComponent<Collider>();
			Engine.Behaviours().ForEach(b => Engine.Send(b, "OnTriggerEnter", collider));
			break;
		case "collide":
			Collision collision = new Collision { gameObject = new GameObject(rest) { tag = rest } };
			Engine.Behaviours().ForEach(b => Engine.Send(b, "OnCollisionEnter", collision));
			break;
		case "tap":
			// A component's name is copied from its object at AddComponent, so this taps every
			// behaviour on objects with that name.
			Engine.Behaviours().Where(b => b.name == rest).ToList().ForEach(b => Engine.Send(b, "OnMouseDown"));
			break;
		case "add":
			// The object takes the type's name; Awake runs now, but Start only on the next frame.
			Wire(new GameObject(rest).AddComponent(Find(rest)));
			break;
		case "load":
			// The scene changes on the next frame; an index outside 0 to 10 is only logged.
			Application.LoadLevel(int.Parse(rest));
			break;
		case "show":
		case "set":
			string[] member = words[1].Split('.');
			Type type = Find(member[0]);
			FieldInfo field = type.GetField(member[1]);
			// An instance field is read on the first component of that type in the scene.
			object target = field.IsStatic ? null : UnityEngine.Object.FindObjectOfType(type);
			// The text is converted to the field's type; both show and set then print the current
			// value.
			if (words[0] == "set") field.SetValue(target, Convert.ChangeType(words[2], field.FieldType, CultureInfo.InvariantCulture));
			Console.WriteLine(field.GetValue(target));
			break;
		default:
			Console.WriteLine("commands: look, click X Y, wait S, key NAME, trigger TAG, collide TAG, tap NAME, add TYPE, show TYPE.MEMBER, set TYPE.MEMBER VALUE, load N, quit");
			break;
		}
	}
}
