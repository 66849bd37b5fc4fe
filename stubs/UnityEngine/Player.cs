// Stand-in for the Unity engine: the player that loads scenes and runs frames, with input, time,
// screen, application and saved preferences. Typed lines stand in for the touch screen and keys.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	public enum TouchPhase
	{
		Began, Moved, Stationary, Ended
	}

	public enum KeyCode
	{
		Escape
	}

	// Touch coordinates count y from the bottom of the screen.
	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input
	{
		public static Touch[] touches = new Touch[0];

		/// <summary>
		/// True only in the frame after a key command, as keys are cleared at the end of each
		/// frame; Unity's GetKey stays true for as long as the key is held.
		/// </summary>
		public static bool GetKey(KeyCode key)
		{
			return Player.keys.Contains(key);
		}
	}

	public static class Time
	{
		/// <summary>
		/// Frame sets deltaTime to a fixed 0.02 and time to the frame count times 0.02, where Unity
		/// measures real frame time.
		/// </summary>
		public static float deltaTime, time;
	}

	public static class Screen
	{
		public static int width = 800, height = 480;
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Kept only in memory, so values carry over between runs of the player in one process, but
		/// nothing is written to disk as Unity does.
		/// </summary>
		static Dictionary<string, int> values = new Dictionary<string, int>();

		public static int GetInt(string key, int defaultValue = 0)
		{
			int value;
			return values.TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }

		public static void LoadLevel(int index)
		{
			Player.Request(index);
		}

		public static void LoadLevel(string name)
		{
			Player.Request(Player.scenes.FindIndex(s => s.Key == name));
		}

		public static void Quit()
		{
			if (!Player.quit)
				Console.WriteLine("quit");
			Player.quit = true;
		}

		public static void OpenURL(string url)
		{
			// Prints the address instead of opening it.
			Console.WriteLine("open " + url);
		}
	}

	public static class Player
	{
		internal static List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<KeyCode> keys = new List<KeyCode>();
		internal static bool quit;
		static List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		static Dictionary<int, Touch> fingers = new Dictionary<int, Touch>();
		static List<string> drawn = new List<string>();
		static Vector2? click;
		static int next, frame;
		static bool building;

		// Scenes get build indexes in the order they are added.
		public static void AddScene(string name, Action build)
		{
			scenes.Add(new KeyValuePair<string, Action>(name, build));
		}

		// Loads scene 0 and plays it, a typed command a line, until the input ends or the game quits.
		public static void Run(TextReader input)
		{
			CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
			quit = false;
			frame = 0;
			fingers.Clear();
			keys.Clear();
			Load(0);
			Frame();
			string line;
			while (!quit && (line = input.ReadLine()) != null)
			{
				try
				{
					Command(line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));
				}
				catch (Exception e)
				{
					Console.WriteLine("error: " + e.Message);
				}
			}
			scenes.Clear();
		}

		static void Command(string[] w)
		{
			if (w.Length == 0)
				return;
			switch (w[0])
			{
				case "tap":
					Hold(-1, w[1], w[2]);
					Frame();
					Release(-1);
					if (!quit)
						Frame();
					break;
				case "touch":
					Hold(int.Parse(w[1]), w[2], w[3]);
					break;
				case "release":
					Release(int.Parse(w[1]));
					break;
				case "key":
					keys.Add((KeyCode)Enum.Parse(typeof(KeyCode), w[1]));
					break;
				case "frames":
					for (int i = int.Parse(w[1]); i > 0 && !quit; i--)
						Frame();
					break;
				case "show":
					foreach (string call in drawn)
						Console.WriteLine(call);
					break;
				case "look":
					Look(Named(string.Join(" ", w, 1, w.Length - 1)));
					break;
				case "move":
					Named(string.Join(" ", w, 1, w.Length - 4)).transform.position = new Vector3(float.Parse(w[w.Length - 3]), float.Parse(w[w.Length - 2]), float.Parse(w[w.Length - 1]));
					break;
				case "hit":
					Collision collision = new Collision { gameObject = Named(string.Join(" ", w, 2, w.Length - 2)) };
					foreach (Component c in Named(w[1]).components.ToArray())
						if (c is MonoBehaviour)
							((MonoBehaviour)c).Send("OnCollisionEnter", collision);
					break;
				default:
					Console.WriteLine("error: unknown command " + w[0]);
					break;
			}
		}

		// Typed coordinates count y from the top, as `show` prints them.
		static void Hold(int finger, string x, string y)
		{
			Touch touch;
			bool down = fingers.TryGetValue(finger, out touch);
			touch.fingerId = finger;
			touch.position = new Vector2(float.Parse(x), Screen.height - float.Parse(y));
			touch.phase = down && touch.phase != TouchPhase.Began ? TouchPhase.Moved : TouchPhase.Began;
			fingers[finger] = touch;
		}

		static void Release(int finger)
		{
			if (!fingers.ContainsKey(finger))
				throw new ArgumentException("no finger " + finger);
			Touch touch = fingers[finger];
			touch.phase = TouchPhase.Ended;
			fingers[finger] = touch;
		}

		static GameObject Named(string name)
		{
			GameObject o = objects.Find(g => g.name == name);
			if (o == null)
				throw new ArgumentException("no object " + name);
			return o;
		}

		static void Look(GameObject o)
		{
			Console.WriteLine(o.name + (o.activeSelf ? "" : " (inactive)") + " at " + o.transform.position + " turned " + o.transform.eulerAngles);
			foreach (Component c in o.components)
			{
				if (c is Transform)
					continue;
				string state = "  " + c.GetType().Name;
				if (c.GetType().Namespace == "UnityEngine")
					foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
						if (f.DeclaringType != typeof(Object) && f.DeclaringType != typeof(Component))
							state += " " + f.Name + "=" + f.GetValue(c);
				Console.WriteLine(state);
			}
		}

		// One frame of 0.02 s: Start for new scripts, then Update, then OnGUI; a requested scene
		// loads at its end.
		static void Frame()
		{
			Time.deltaTime = 0.02f;
			Time.time = ++frame * 0.02f;
			click = null;
			List<Touch> touches = new List<Touch>(fingers.Values);
			foreach (Touch touch in touches)
				if (touch.phase == TouchPhase.Ended)
					click = new Vector2(touch.position.x, Screen.height - touch.position.y);
			Input.touches = touches.ToArray();
			drawn.Clear();
			foreach (MonoBehaviour script in Active())
				if (!script.started)
				{
					script.started = true;
					script.Send("Start");
				}
			foreach (MonoBehaviour script in Active())
				if (script.started)
					script.Send("Update");
			// OnGUI runs once a frame here; Unity may call it several times a frame, once for each
			// GUI event.
			foreach (MonoBehaviour script in Active())
				if (script.started)
					script.Send("OnGUI");
			keys.Clear();
			foreach (KeyValuePair<int, Touch> finger in new List<KeyValuePair<int, Touch>>(fingers))
			{
				Touch touch = finger.Value;
				touch.phase = TouchPhase.Stationary;
				if (finger.Value.phase == TouchPhase.Ended)
					fingers.Remove(finger.Key);
				else
					fingers[finger.Key] = touch;
			}
			if (next >= 0)
				Load(next);
		}

		static IEnumerable<MonoBehaviour> Active()
		{
			foreach (MonoBehaviour script in behaviours.ToArray())
				if (script.gameObject.activeSelf)
					yield return script;
		}

		static void Load(int index)
		{
			next = -1;
			objects.Clear();
			behaviours.Clear();
			Application.loadedLevelName = scenes[index].Key;
			Console.WriteLine("scene " + index + " " + scenes[index].Key);
			building = true;
			scenes[index].Value();
			building = false;
			Wake();
		}

		internal static void Request(int index)
		{
			if (index >= 0 && index < scenes.Count)
				next = index;
			else
				Console.WriteLine("error: no scene to load");
		}

		// Awake for every script of an active object that has not had it.
		internal static void Wake()
		{
			if (building)
				return;
			foreach (MonoBehaviour script in Active())
				if (!script.awake)
				{
					script.awake = true;
					script.Send("Awake");
				}
		}

		// As Unity's serializer does: a new style for each empty public GUIStyle, and a blank
		// placeholder, named after its field, for each empty art field, as the art isn't here.
		internal static void Add(MonoBehaviour script)
		{
			behaviours.Add(script);
			foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
			{
				Type type = field.FieldType;
				if (field.GetValue(script) != null)
					continue;
				if (type == typeof(GUIStyle))
					field.SetValue(script, new GUIStyle());
				else if (typeof(Texture).IsAssignableFrom(type) || type == typeof(Font) || type == typeof(Material))
				{
					Object art = (Object)Activator.CreateInstance(type);
					art.name = field.Name;
					field.SetValue(script, art);
				}
			}
		}

		internal static bool Draw(string kind, Rect position, string text, Texture image)
		{
			drawn.Add(kind + " " + position + (text == null ? "" : " \"" + text + "\"") + (image == null ? "" : " " + image.name));
			if (kind != "Button" || click == null || !position.Contains(click.Value))
				return false;
			click = null;
			return true;
		}
	}
}
