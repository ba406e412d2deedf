using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The engine's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>What every test does as the host: a fresh engine over an empty PlayerPrefs file, the player's contacts and stepping.</summary>
public static class Play
{
	public static void Fresh()
	{
		Environment.SetEnvironmentVariable("UNITY_PLAYERPREFS", Path.Combine(Path.GetTempPath(), "unity-tests-PlayerPrefs.txt"));
		PlayerPrefs.DeleteAll();
		Engine.Reset();
	}

	/// <summary>Registers the layout under the scene's name and loads it as the game does; returns after the scene's first step.</summary>
	public static void Load(string scene, Action layout)
	{
		Engine.Register(scene, layout);
		SceneManager.LoadScene(scene);
		Engine.Step(2);
	}

	/// <summary>A contact as Unity's physics delivers it: the message on the touched object, with the other's collider.</summary>
	public static void Contact(string message, GameObject touched, GameObject other)
	{
		if (other.GetComponent<Collider2D>() == null) {
			other.AddComponent<Collider2D>();
		}
		touched.SendMessage(message, other.GetComponent<Collider2D>());
	}

	public static void Enter(GameObject touched, GameObject other) => Contact("OnTriggerEnter2D", touched, other);

	public static string Scene => SceneManager.GetActiveScene().name;

	public static float Alpha(GameObject o) => o.GetComponent<SpriteRenderer>().material.color.a;

	public static Date_0 Progress => GameObject.Find("PlayerManager").GetComponent<Date_0>();
}

/// <summary>
/// Lays out level n as its scene does: the PlayerManager where none came along, the player with its
/// arrows, the UI object with UI_n, Sleep_n and the vortex, the fragment, heart and exit, Back_n, and
/// what the test adds. A script's player_n_…, playerbg_n_… and ui_n_… fields point at the shared
/// objects; the engine gives what stays empty a blank placeholder.
/// </summary>
public class Level
{
	public readonly int n;
	public GameObject player, bg, ui, fragment, heart, exit;
	public OnButtonPressed right, left;
	readonly Dictionary<string, MonoBehaviour> scripts = new Dictionary<string, MonoBehaviour>();
	readonly List<MonoBehaviour> all = new List<MonoBehaviour>();

	public Level(int n, Action<Level> more = null)
	{
		this.n = n;
		Play.Load(Scene, () => {
			scripts.Clear();
			all.Clear();
			if (GameObject.Find("PlayerManager") == null) {
				new GameObject("PlayerManager").AddComponent<Date_0>();
			}
			player = Program.Blank("Player", -6f, -2.5f);
			player.AddComponent<Rigidbody2D>();
			player.AddComponent<AudioSource>();
			player.AddComponent<Collider2D>();
			bg = Program.Blank("PlayerBg");
			right = new GameObject("RightButton").AddComponent<OnButtonPressed>();
			left = new GameObject("LeftButton").AddComponent<OnButtonPressed>();
			MonoBehaviour move = Add("Player", player);
			Set(move, "right_button_#_player", right.gameObject);
			Set(move, "left_button_#_player", left.gameObject);
			Set(move, "playerbgSprites_#_player", Program.Outfits());
			Set(move, "moveSpeed_#_player", 3f);
			Set(move, "rotateSpeed_#_player", 100f);

			ui = new GameObject("UI");
			Set(Add("UI", ui), "jumpForce_#_ui", 300);
			right.onLongPress.AddListener(() => Press("RightButton"));
			left.onLongPress.AddListener(() => Press("LeftButton"));
			MonoBehaviour sleep = Add("Sleep", ui);
			Set(sleep, "rotateSpeed_#_sleep", 90);
			GameObject vortex = Program.Blank("Vortex");
			Set(Add("Vortex", vortex), "rotateSpeed_#_vortex", 600);
			vortex.SetActive(false);
			Set(sleep, "vortexBackground_#_sleep", vortex);

			fragment = Program.Blank("Fragment", -2f, -2.5f);
			Set(Add("Fragment", fragment), "fragmentLight_#_fragment", Light("FragmentLight"));
			heart = Program.Blank("Heart", 2f, -2.5f);
			Set(Add("Heart", heart), "heartLight_#_heart", Light("HeartLight"));
			exit = Program.Blank("Go", 7f, -2.5f);
			Add("Go", exit);
			Parts(Add("Back", n == 4 ? ui : new GameObject("Back")));
			more?.Invoke(this);
			Wire();
		});
	}

	public string Scene => "Game00" + n;

	/// <summary>The level's own parts that Back_n, UI_n and Go_n look up at start.</summary>
	void Parts(MonoBehaviour back)
	{
		Set(back, n == 6 ? "fragment_down_#_back" : "fragment_up_#_back", fragment);
		Set(back, "heart_up_#_back", heart);
		int regions = n == 2 || n == 4 ? 4 : n == 5 ? 2 : 0;
		for (int i = 1; i <= regions; i++) {
			Set(back, (n == 4 ? "box_position_" : "region_") + i + "_#_back", Add("Region", Program.Blank("Region" + i), "Region" + i).gameObject);
		}
		if (n == 3) {
			Add("Region", Program.Blank("Region", 2f, -3.5f));
			Set(back, "key_up_3_back", Set(this["UI"], "key_3_ui", Add("Key", Program.Blank("Key", -4f, -2.5f)).gameObject));
			GameObject button = Set(back, "button_up_3_back", Add("Button", Program.Blank("Button", 3f, -4f)).gameObject);
			MonoBehaviour platform = Add("Platform", Program.Blank("Platform", 4f, -4f));
			Set(platform, "button_up_3_platform", button);
			Set(this["UI"], "platform_3_sleep", platform.gameObject);
		} else if (n == 4) {
			Set(this["UI"], "box_region_3_ui", Add("Box", Program.Blank("Box")).gameObject);
			GameObject turntable = Set(back, "turntable_up_4_back", Program.Blank("Turntable", 0f, 2f));
			Add("Vortex", turntable, "TurntableVortex");
			Add("Turntable", turntable);
			MonoBehaviour other = Add("Fragment", Program.Blank("FragmentB", 4f, -2.5f), "FragmentB");
			Set(other, "fragmentLight_#_fragment", Light("FragmentLightB"));
			Set(this["Go"], "fragment_B_4_go", other);
		} else if (n == 5) {
			MonoBehaviour prismatic = Add("Prismatic", Program.Blank("Prismatic", 0f, -2.5f));
			Set(prismatic, "door_5_prismatic", Add("Door", Program.Blank("Door", 4f, -2.5f)).gameObject);
			Set(back, "prismatic_up_5_back", prismatic.gameObject);
		} else if (n == 6) {
			Set(back, "cloud_up_6_back", Add("Cloud", Program.Blank("Cloud", 0f, -2.5f)).gameObject);
			Set(back, "triangle_up_6_back", Add("Triangle", Program.Blank("Triangle", 4f, -2.5f)).gameObject);
		}
	}

	/// <summary>The level's script of that kind, e.g. "Go" for Go_n; the last one added.</summary>
	public MonoBehaviour this[string type] => scripts[type];

	/// <summary>Adds the level's own script of that kind, e.g. "Stone" for Stone_n.</summary>
	public MonoBehaviour Add(string type, GameObject on, string key = null)
	{
		Type script = typeof(Date_0).Assembly.GetType(type + "_" + n);
		MonoBehaviour added = (MonoBehaviour)typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(script).Invoke(on, null);
		scripts[key ?? type] = added;
		all.Add(added);
		return added;
	}

	public GameObject Light(string name)
	{
		GameObject light = Program.Blank(name);
		Add("Light", light);
		light.SetActive(false);
		return light;
	}

	/// <summary>Sets a script's field; # stands for the level's number.</summary>
	public T Set<T>(object script, string field, T value)
	{
		Field(script, field).SetValue(script, value);
		return value;
	}

	public T Get<T>(object script, string field) => (T)Field(script, field).GetValue(script);

	/// <summary>Presses a UI_n button, e.g. "JumpButton" for JumpButton_n.</summary>
	public void Press(string button) => this["UI"].GetType().GetMethod(button + "_" + n).Invoke(this["UI"], null);

	public void Enter(GameObject touched) => Play.Enter(touched, player);

	FieldInfo Field(object script, string field) => script.GetType().GetField(field.Replace("#", n.ToString()));

	void Wire()
	{
		foreach (MonoBehaviour script in all) {
			foreach (FieldInfo field in script.GetType().GetFields()) {
				if (field.GetValue(script) != null) {
					continue;
				}
				if (field.FieldType == typeof(GameObject)) {
					if (Regex.IsMatch(field.Name, @"^player_\d_")) {
						field.SetValue(script, player);
					} else if (Regex.IsMatch(field.Name, @"^(playerbg|player_bg)_\d_")) {
						field.SetValue(script, bg);
					} else if (Regex.IsMatch(field.Name, @"^ui_\d_")) {
						field.SetValue(script, ui);
					}
				} else if (field.FieldType == this["Fragment"].GetType()) {
					field.SetValue(script, this["Fragment"]);
				}
			}
		}
	}
}
