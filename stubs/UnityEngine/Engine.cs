// Stand-in for the Unity engine: the loop, time, scenes, saved values and the screen.
//
// For the host (the example and the tests), these members alone:
//   Engine.Step(n)              runs n fixed steps of 0.02 s (one by default)
//   Engine.Register(name, lay)  registers the layout that builds the scene of that name
//   Engine.Reset()              forgets every object, timer and scene; PlayerPrefs read again from its file
//   Engine.Blanks()             gives each empty public GameObject or Text field a blank placeholder
//   Transform.SetParent(parent) lays an object inside another, as the scene does: a hidden parent
//                               stops and hides what lies inside it
// A scene's layout is built, and its blanks filled, when SceneManager.LoadScene takes effect.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine.UI;

namespace UnityEngine
{
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static readonly List<Object> destroying = new List<Object>();
		internal static readonly List<(Object target, float due)> timers = new List<(Object, float)>();
		static readonly Dictionary<string, Action> layouts = new Dictionary<string, Action>();
		internal static string loading;
		internal static string scene = "";

		public static void Register(string name, Action layout) => layouts[name] = layout;

		public static void Reset()
		{
			objects.Clear();
			behaviours.Clear();
			destroying.Clear();
			timers.Clear();
			layouts.Clear();
			loading = null;
			scene = "";
			Time.steps = 0;
			Screen.SetResolution(1920, 1080, true);
			Application.Forget();
			PlayerPrefs.values = null;
		}

		/// <summary>
		/// Awake and Start once, in the first step in which a behaviour's object is active in the
		/// hierarchy and it is enabled; then FixedUpdate and Update, in the order the behaviours were
		/// created. Destroys, timers and a scene load take effect at the end of the step.
		/// </summary>
		public static void Step(int n = 1)
		{
			for (int i = 0; i < n; i++) {
				MonoBehaviour[] now = behaviours.ToArray();
				foreach (MonoBehaviour b in now) {
					if (Runs(b) && !b.awoken) {
						b.awoken = true;
						Call(b, "Awake");
					}
				}
				foreach (MonoBehaviour b in now) {
					if (Runs(b) && b.awoken && !b.started) {
						b.started = true;
						Call(b, "Start");
					}
				}
				foreach (string method in new[] { "FixedUpdate", "Update" }) {
					foreach (MonoBehaviour b in now) {
						if (Runs(b) && b.started) {
							Call(b, method);
						}
					}
				}
				Time.steps++;
				foreach ((Object target, float due) timer in timers.ToArray()) {
					if (Time.time >= timer.due - 0.001f) {
						timers.Remove(timer);
						destroying.Add(timer.target);
					}
				}
				foreach (Object target in destroying) {
					if (target is Component component) {
						component.gameObject.components.Remove(component);
						behaviours.Remove(component as MonoBehaviour);
					} else if (target is GameObject gone) {
						objects.Remove(gone);
						behaviours.RemoveAll(b => b.gameObject == gone);
					}
				}
				destroying.Clear();
				if (loading != null) {
					Load();
				}
			}
		}

		static void Load()
		{
			scene = loading;
			loading = null;
			objects.RemoveAll(o => !o.kept);
			behaviours.RemoveAll(b => !b.gameObject.kept);
			if (layouts.TryGetValue(scene, out Action layout)) {
				layout();
				Blanks();
			}
		}

		public static void Blanks()
		{
			foreach (MonoBehaviour b in behaviours.ToArray()) {
				foreach (FieldInfo field in b.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance)) {
					if (field.GetValue(b) != null) {
						continue;
					}
					if (field.FieldType == typeof(GameObject)) {
						GameObject blank = new GameObject(field.Name);
						blank.AddComponent<SpriteRenderer>();
						field.SetValue(b, blank);
					} else if (field.FieldType == typeof(Text)) {
						field.SetValue(b, new GameObject(field.Name).AddComponent<Text>());
					}
				}
			}
		}

		static bool Runs(MonoBehaviour b) => b.enabled && b.gameObject.activeInHierarchy;

		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		/// <summary>Calls a method by name, public or private, as Unity does; nothing if there is none.</summary>
		internal static void Call(MonoBehaviour b, string name, params object[] args)
		{
			if (!methods.TryGetValue((b.GetType(), name), out MethodInfo method)) {
				for (Type type = b.GetType(); type != null && method == null; type = type.BaseType) {
					method = type.GetMethod(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
				}
				methods[(b.GetType(), name)] = method;
			}
			if (method != null) {
				method.Invoke(b, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 0 ? null : args, null);
			}
		}
	}

	public static class Time
	{
		internal static int steps;

		public static float deltaTime => 0.02f;
		public static float time => steps * deltaTime;
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		/// <summary>From min up to, and never, max.</summary>
		public static int Range(int min, int max) => min < max ? random.Next(min, max) : min;
	}

	public static class Application
	{
		public static event Action quitting;

		public static void Quit() => quitting?.Invoke();

		internal static void Forget() => quitting = null;
	}

	public static class Screen
	{
		public static int width { get; private set; } = 1920;
		public static int height { get; private set; } = 1080;

		public static void SetResolution(int width, int height, bool fullscreen)
		{
			Screen.width = width;
			Screen.height = height;
		}
	}

	/// <summary>
	/// Whole numbers by key, kept as "key=value" lines in a plain text file, so that they outlive the
	/// program: the file named by UNITY_PLAYERPREFS, by default PlayerPrefs.txt in the working folder.
	/// </summary>
	public static class PlayerPrefs
	{
		internal static Dictionary<string, int> values;

		static string Path => Environment.GetEnvironmentVariable("UNITY_PLAYERPREFS") ?? "PlayerPrefs.txt";

		static Dictionary<string, int> Values()
		{
			if (values == null) {
				values = new Dictionary<string, int>();
				if (File.Exists(Path)) {
					foreach (string line in File.ReadAllLines(Path)) {
						string[] pair = line.Split('=');
						values[pair[0]] = int.Parse(pair[1]);
					}
				}
			}
			return values;
		}

		/// <summary>0 for a missing key.</summary>
		public static int GetInt(string key) => Values().TryGetValue(key, out int value) ? value : 0;

		public static void SetInt(string key, int value)
		{
			Values()[key] = value;
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, int> pair in values) {
				lines.Add(pair.Key + "=" + pair.Value);
			}
			File.WriteAllLines(Path, lines);
		}

		public static void DeleteAll()
		{
			values = new Dictionary<string, int>();
			File.Delete(Path);
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name { get; internal set; }
	}

	public static class SceneManager
	{
		/// <summary>Takes effect at the end of the step: every object not kept is dropped, then the scene's layout is built.</summary>
		public static void LoadScene(string sceneName) => Engine.loading = sceneName;

		public static Scene GetActiveScene() => new Scene { name = Engine.scene };
	}
}
