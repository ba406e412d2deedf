using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

/// <summary>The jobs that several levels share, each through that level's own scripts.</summary>
public class EveryLevelTests
{
	public EveryLevelTests() => Play.Fresh();

	[Fact] public void L1_1() => Move(1);
	[Fact] public void L1_2() => Move(2);
	[Fact] public void L1_3() => Move(3);
	[Fact] public void L1_4() => Move(4);
	[Fact] public void L1_5() => Move(5);
	[Fact] public void L1_6() => Move(6);

	/// <summary>
	/// The arrows roll the player and turn its background the other way; both held: left; none: it
	/// stops. The player wears the saved outfit.
	/// </summary>
	static void Move(int n)
	{
		PlayerPrefs.SetInt("playerDress", 2);
		Level level = new Level(n);
		Assert.Equal("yellow", level.bg.GetComponent<SpriteRenderer>().sprite.name);
		float x = level.player.transform.position.x;
		level.right.OnPointerDown(new PointerEventData());
		Engine.Step(10);
		Assert.Equal(x + 0.6f, level.player.transform.position.x, 3);
		// Rolls the way it goes: its background turns clockwise, 60 degrees in 10 steps.
		Assert.Equal(-0.866f, level.bg.transform.right.y, 3);

		level.left.OnPointerDown(new PointerEventData());
		Engine.Step(5);
		Assert.Equal(x + 0.3f, level.player.transform.position.x, 3);

		level.right.OnPointerUp(new PointerEventData());
		level.left.OnPointerExit(new PointerEventData());
		Engine.Step(5);
		Assert.Equal(x + 0.3f, level.player.transform.position.x, 3);

		MonoBehaviour move = level["Player"];
		level.Press("LeftButton");
		Assert.Equal(-3f, level.Get<float>(move, "moveSpeedApply_#_player"));
		level.Press("RightButton");
		Assert.Equal(3f, level.Get<float>(move, "moveSpeedApply_#_player"));
	}

	[Fact] public void L2_1() => Jump(1);
	[Fact] public void L2_2() => Jump(2);
	[Fact] public void L2_3() => Jump(3);
	[Fact] public void L2_4() => Jump(4);
	[Fact] public void L2_5() => Jump(5);
	[Fact] public void L2_6() => Jump(6);

	static void Jump(int n)
	{
		Level level = new Level(n);
		Rigidbody2D body = level.player.GetComponent<Rigidbody2D>();
		level.Press("JumpButton");
		Assert.Equal(6f, body.velocity.y, 3);
		Engine.Step(59);
		level.Press("JumpButton");
		Assert.Equal(6f, body.velocity.y, 3);
		Engine.Step();
		level.Press("JumpButton");
		Assert.Equal(12f, body.velocity.y, 3);
	}

	[Fact] public void L3_1() => Flip(1);
	[Fact] public void L3_2() => Flip(2);
	[Fact] public void L3_3() => Flip(3);
	[Fact] public void L3_4() => Flip(4, level => {
		MonoBehaviour box = level["Box"];
		Play.Contact("OnTriggerStay2D", box.gameObject, level.Get<GameObject>(box, "box_up_up_4_box"));
		Play.Contact("OnTriggerStay2D", box.gameObject, level.Get<GameObject>(box, "box_up_down_4_box"));
	});
	[Fact] public void L3_5() => Flip(5);
	[Fact] public void L3_6() => Flip(6);

	/// <summary>
	/// The first flip waits out the cooldown, then turns to the lower side: the canvas hides while the
	/// white overlay fades in and the vortex grows and speeds up; the step after, the lower terrain
	/// shows, the vortex is reset, the canvas returns and the player's position is mirrored.
	/// </summary>
	static void Flip(int n, Action<Level> ready = null)
	{
		Level level = new Level(n);
		ready?.Invoke(level);
		MonoBehaviour sleep = level["Sleep"];
		GameObject canvas = level.Get<GameObject>(sleep, "canvas_#_sleep");
		GameObject vortex = level.Get<GameObject>(sleep, "vortexBackground_#_sleep");
		GameObject down = level.Get<GameObject>(sleep, "terrain_down_#_sleep");
		GameObject up = level.Get<GameObject>(sleep, "terrain_up_#_sleep");
		level.Press("SleepButton");
		Assert.Equal(1, level.Get<int>(sleep, "sides_#_sleep"));
		Engine.Step(19);
		level.Press("SleepButton");
		Assert.Equal(0, level.Get<int>(sleep, "sides_#_sleep"));

		Engine.Step(50);
		Assert.False(canvas.activeSelf);
		Assert.True(vortex.activeSelf);
		Assert.Equal(41f, vortex.transform.localScale.x, 3);
		Assert.Equal(800, level.Get<int>(vortex.GetComponent<MonoBehaviour>(), "rotateSpeed_#_vortex"));
		Assert.Equal(0.5f, Play.Alpha(level.Get<GameObject>(sleep, "background_sleep_white_#_sleep")), 3);
		Assert.False(down.activeSelf);

		Engine.Step(51);
		Assert.True(down.activeSelf);
		Assert.False(up.activeSelf);
		Assert.False(vortex.activeSelf);
		Assert.Equal(1f, vortex.transform.localScale.x);
		Assert.Equal(600, level.Get<int>(vortex.GetComponent<MonoBehaviour>(), "rotateSpeed_#_vortex"));
		Assert.True(canvas.activeSelf);
		Assert.Equal(5.989f, level.player.transform.position.x, 3);
		Assert.Equal(3.25f, level.player.transform.position.y, 3);

		level.Press("SleepButton");
		Assert.Equal(0, level.Get<int>(sleep, "sides_#_sleep"));
		Engine.Step(19);
		level.Press("SleepButton");
		Assert.Equal(1, level.Get<int>(sleep, "sides_#_sleep"));
	}

	[Fact] public void L4_1() => Pause(1);
	[Fact] public void L4_2() => Pause(2);
	[Fact] public void L4_3() => Pause(3);
	[Fact] public void L4_4() => Pause(4);
	[Fact] public void L4_5() => Pause(5);
	[Fact] public void L4_6() => Pause(6);

	static void Pause(int n)
	{
		Level level = new Level(n);
		GameObject panel = level.Get<GameObject>(level["UI"], "StopImage_#_ui");
		panel.SetActive(false);
		level.Press("StopButton");
		Assert.True(panel.activeSelf);
		level.Press("StopQuitButton");
		Assert.False(panel.activeSelf);

		GameObject first = level.player;
		level.Press("StopAgainButton");
		Engine.Step(2);
		Assert.Equal(level.Scene, Play.Scene);
		Assert.NotSame(first, level.player);
		Assert.Same(level.player, GameObject.Find("Player"));

		Play.Progress.bingTuGO = true; // as the ward's chapter select leaves it
		level.Press("StopGoButton");
		Engine.Step();
		Assert.Equal("Game000", Play.Scene);
		Assert.False(Play.Progress.bingTuGO);
	}

	[Fact] public void L5_1() => Fragment(1, false, "fragment_down_1_back");
	[Fact] public void L5_2() => Fragment(2, false, "fragment_down_2_back");
	[Fact] public void L5_3() => Fragment(3, false, "fragment_down_3_back");
	[Fact] public void L5_4() => Fragment(4, true, "fragment_up_4_back", "fragment_A_4_back", "fragment_B_4_back");
	[Fact] public void L5_5() => Fragment(5, false, "fragment_down_5_back");
	[Fact] public void L5_6() => Fragment(6, false, "fragment_up_6_back");

	/// <summary>
	/// The first touch adds one to the rank (which starts from the levels cleared before), lights the
	/// light for 50 steps, plays the sound and fades the fragment out; Back_n hides the copies, at once
	/// or once the fragment has faded. A second touch counts nothing.
	/// </summary>
	static void Fragment(int n, bool onceFaded, params string[] copies)
	{
		PlayerPrefs.SetInt("checkpoint_1", 1);
		Level level = new Level(n);
		MonoBehaviour piece = level["Fragment"];
		Text rank = level.Get<Text>(piece, "rank_#_fragment");
		GameObject light = level.Get<GameObject>(piece, "fragmentLight_#_fragment");
		Assert.Equal("1", rank.text);
		level.Enter(level.fragment);
		level.Enter(level.fragment);
		Engine.Step();
		Assert.Equal("2", rank.text);
		Assert.Single(level.player.GetComponent<AudioSource>().played);
		foreach (string copy in copies) {
			Assert.Equal(onceFaded, level.Get<GameObject>(level["Back"], copy).activeSelf);
		}
		Engine.Step(48);
		Assert.True(light.activeSelf);
		Engine.Step();
		Assert.False(light.activeSelf);
		Assert.Equal(0.51f, light.transform.localScale.x, 3);

		Assert.InRange(Program.Until(() => !level.fragment.activeSelf), 0, 3);
		Engine.Step();
		foreach (string copy in copies) {
			Assert.False(level.Get<GameObject>(level["Back"], copy).activeSelf);
		}
		level.Enter(level.fragment);
		Engine.Step();
		Assert.Equal("2", rank.text);
		Assert.Single(level.player.GetComponent<AudioSource>().played);
	}

	[Fact] public void L7_1() => Exit(1, "Game002");
	[Fact] public void L7_2() => Exit(2, "Game003");
	[Fact] public void L7_3() => Exit(3, "Game004");
	[Fact] public void L7_4() => Exit(4, "Game005", level => level["FragmentB"].gameObject);
	[Fact] public void L7_5() => Exit(5, "Game006");
	[Fact] public void L7_6() => Exit(6, "Game007");

	/// <summary>
	/// Reached without the fragment the level counts as passed but not cleared, and the next one
	/// loads; with the fragment (level 4: the B one alone), and sent from the ward, it is cleared
	/// and the ward loads again.
	/// </summary>
	static void Exit(int n, string next, Func<Level, GameObject> taken = null)
	{
		Level level = new Level(n);
		level.Enter(level.exit);
		Engine.Step();
		Assert.Equal(level.exit.transform.position.x, level.player.transform.position.x);
		Assert.False(level["Player"].enabled);
		Assert.Null(level.player.GetComponent<Rigidbody2D>());
		Assert.Single(level.player.GetComponent<AudioSource>().played);
		int steps = Program.Until(() => Play.Scene != level.Scene);
		Assert.InRange(steps, 495, 505);
		Assert.NotEqual(1f, level.bg.transform.right.x);
		Assert.Equal(next, Play.Scene);
		Assert.Equal(1, PlayerPrefs.GetInt("go_" + n));
		Assert.Equal(0, PlayerPrefs.GetInt("checkpoint_" + n));

		Play.Fresh();
		level = new Level(n);
		level.Enter(taken == null ? level.fragment : taken(level));
		Play.Progress.bingTuGO = true; // as the ward's chapter select leaves it
		level.Enter(level.exit);
		Program.Until(() => Play.Scene != level.Scene);
		Assert.Equal("Game007", Play.Scene);
		Assert.Equal(1, PlayerPrefs.GetInt("checkpoint_" + n));
	}

	[Fact] public void L6_3() => Heart(3, "boxWall_3_heart", false, "heart_down_3_back");
	[Fact] public void L6_4() => Heart(4, "vortexWall_4_heart", true, "heart_up_4_back", "heart_A_4_back", "heart_B_4_back", "heartTerrain_up_4_back", "heartTerrain_A_4_back", "heartTerrain_B_4_back");
	[Fact] public void L6_5() => Heart(5, "terrain_up_2_5_heart", false, "heart_down_5_back", "terrain_heart_5_back");
	[Fact] public void L6_6() => Heart(6, "terrain_up_2_6_heart", false, "heart_down_6_back", "terrain_heart_6_back");

	/// <summary>
	/// The touch lights the heart and plays the sound once; the heart and its wall fade out together
	/// and are removed, and Back_n hides the copies, at once or once the heart has faded.
	/// </summary>
	static void Heart(int n, string wallField, bool onceFaded, params string[] copies)
	{
		Level level = new Level(n);
		MonoBehaviour heart = level["Heart"];
		GameObject wall = level.Get<GameObject>(heart, wallField);
		level.Enter(level.heart);
		level.Enter(level.heart);
		Engine.Step();
		Assert.True(level.Get<GameObject>(heart, "heartLight_#_heart").activeSelf);
		Assert.Single(level.player.GetComponent<AudioSource>().played);
		foreach (string copy in copies) {
			Assert.Equal(onceFaded, level.Get<GameObject>(level["Back"], copy).activeSelf);
		}
		Engine.Step(20);
		Assert.Equal(0.58f, Play.Alpha(wall), 3);
		Assert.Equal(0.58f, Play.Alpha(level.heart), 3);
		Assert.InRange(Program.Until(() => !level.heart.activeSelf), 23, 27);
		Assert.False(wall.activeSelf);
		Engine.Step();
		foreach (string copy in copies) {
			Assert.False(level.Get<GameObject>(level["Back"], copy).activeSelf);
		}
	}

	[Fact] public void L8_2() => Death(2);
	[Fact] public void L8_5() => Death(5);
	[Fact] public void L8_6() => Death(6);

	/// <summary>
	/// The thorn's touch fades the player's background 0.02 a step and plays the sound once; near half
	/// alpha the death effect shows and follows the rolling player as it fades; at 0.1 the player hides.
	/// </summary>
	static void Death(int n)
	{
		GameObject thorn = null, effect = null;
		Level level = new Level(n, built => {
			thorn = built.Add("Thorn", Program.Blank("Thorn", -5f, -2.5f)).gameObject;
			effect = built.Set(built["Thorn"], "player_die_#_thorn", built.Add("PlayerDie", Program.Blank("PlayerDie")).gameObject);
			effect.SetActive(false);
		});
		level.Enter(thorn);
		level.right.OnPointerDown(new PointerEventData());
		Engine.Step();
		Assert.Equal(0.98f, Play.Alpha(level.bg), 3);
		Assert.InRange(Program.Until(() => effect.activeSelf), 22, 26);
		Assert.InRange(Play.Alpha(level.bg), 0.48f, 0.52f);
		Engine.Step(5);
		Assert.Equal(level.player.transform.position.x, effect.transform.position.x);
		Assert.Equal(0.9f, Play.Alpha(effect), 3);
		Assert.InRange(Program.Until(() => !level.player.activeSelf), 14, 18);
		Assert.True(Play.Alpha(level.bg) <= 0.1f);
		level.Enter(thorn);
		Assert.Single(level.player.GetComponent<AudioSource>().played);
	}

	[Fact] public void L10_1() => Scenery(1, "Float");
	[Fact] public void L10_2() => Scenery(2, "Float");
	[Fact] public void L10_3() => Scenery(3, "Floats");
	[Fact] public void L10_4() => Scenery(4, "Float");
	[Fact] public void L10_5() => Scenery(5, "Float");
	[Fact] public void L10_6() => Scenery(6, "Float");

	/// <summary>
	/// A float bobs 0.1 up and down in a 61-step cycle with no drift. A leaf falls, gets its side push
	/// 30 frames in, fades and respawns at its start after about 317 frames, and at once when touched.
	/// </summary>
	static void Scenery(int n, string floatType)
	{
		GameObject floating = null, leaf = null;
		Level level = new Level(n, built => {
			floating = built.Add(floatType, Program.Blank("Float", 0f, 1f)).gameObject;
			leaf = built.Add("Leaf", Program.Blank("Leaf", 0f, 5f)).gameObject;
			leaf.AddComponent<Rigidbody2D>();
		});
		Engine.Step(29);
		Assert.Equal(4.7f, leaf.transform.position.y, 3);
		Assert.InRange(leaf.GetComponent<Rigidbody2D>().velocity.x, -0.6f, 0.58f);
		Assert.Equal(0.91f, Play.Alpha(leaf), 3);
		Play.Enter(leaf, level.player);
		Engine.Step();
		Assert.Equal(4.99f, leaf.transform.position.y, 3);
		Assert.Equal(0.997f, Play.Alpha(leaf), 3);
		Assert.InRange(Program.Until(() => leaf.transform.position.y > 4.995f), 314, 320);

		float[] cycle = new float[61];
		for (int i = 0; i < 61; i++) {
			Engine.Step();
			cycle[i] = floating.transform.position.y;
		}
		Assert.Equal(0.1f, System.Linq.Enumerable.Max(cycle) - System.Linq.Enumerable.Min(cycle), 3);
		for (int i = 0; i < 61; i++) {
			Engine.Step();
			Assert.Equal(cycle[i], floating.transform.position.y, 4);
		}
	}
}
