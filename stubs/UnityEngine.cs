// Stand-in for the Unity engine, which can't run here. It holds only the members that the game,
// the example and the tests call: no engine loop, scenes, audio or rendering.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {

	public class Component {
		public GameObject gameObject;

		// Finds a component on this component's own GameObject, or null.
		public T GetComponent<T>() where T : Component {
			return gameObject.components.OfType<T>().FirstOrDefault();
		}
	}

	public class MonoBehaviour : Component {}

	public class AudioSource : Component {}

	public class AudioClip {}

	public class GameObject {
		public string name;
		internal readonly List<Component> components = new List<Component>();
		bool active = true;

		public GameObject(string name) {
			this.name = name;
		}

		public void SetActive(bool value) {
			active = value;
		}

		// Its own active flag: there is no parent hierarchy here.
		public bool activeInHierarchy {
			get { return active; }
		}

		public T AddComponent<T>() where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}
	}

	// Saved values, kept as "key=value" lines in PlayerPrefs.txt in the folder the program runs in,
	// so what one run saves the next run reads.
	public static class PlayerPrefs {
		const string file = "PlayerPrefs.txt";
		static readonly Dictionary<string, int> values = Load();

		static Dictionary<string, int> Load() {
			if (!File.Exists(file))
				return new Dictionary<string, int>();
			return File.ReadAllLines(file)
				.Where(line => line.Contains('='))
				.Select(line => line.Split('=', 2))
				.ToDictionary(pair => pair[0].Trim(), pair => int.Parse(pair[1]));
		}

		// A key never saved reads 0.
		public static int GetInt(string key) {
			return values.TryGetValue(key, out int value) ? value : 0;
		}

		public static void SetInt(string key, int value) {
			values[key] = value;
			File.WriteAllLines(file, values.Select(pair => pair.Key + "=" + pair.Value));
		}
	}

	public static class Debug {
		public static void Log(object message) {
			Console.WriteLine(message);
		}
	}
}

namespace UnityEngine.UI {

	public class Text : Component {
		public string text = "";
	}
}
