/*
 * Checks the menu scene and saved progress. Menu() loads Game000 through Program.Game000 and
 * returns the Checkpoint_0 it built, and tests then call its button methods directly and step the
 * engine. Progress lives in PlayerPrefs keys and in the Date_0 object that Play.Progress exposes,
 * which survives a scene change but is replaced after Engine.Reset. U1 loads a bare scene to
 * measure UIAdaptation at two screen resolutions.
 */
using UnityEngine;
using Xunit;

/// <summary>The menu (Game000) as the example host lays it out, progress, ClearData and UIAdaptation.</summary>
public class MenuTests
{
	/// <summary>
	/// Runs before every test because xUnit builds a new instance for each one.
	/// </summary>
	public MenuTests() => Play.Fresh();

	static Checkpoint_0 Menu()
	{
		Play.Load("Game000", Program.Game000);
		return Program.menu;
	}

	[Fact]
	public void M1()
	{
		Checkpoint_0 menu = Menu();
		// With nothing stored, the big title replaces the small one, and the start button appears
		// 97 to 101 steps later, once the big title has faded to 0.02 alpha or less.
		GameObject big = GameObject.Find("GameNameBig_0");
		Assert.NotNull(big);
		Assert.Null(GameObject.Find("GameName_0"));
		Assert.False(menu.b_startButton_0_ui.activeSelf);
		Assert.InRange(Program.Until(() => menu.b_startButton_0_ui.activeSelf), 97, 101);
		Assert.True(Play.Alpha(big) <= 0.02f);
		Assert.True(menu.b_secondFilm_0_ui.activeSelf);
		Assert.True(menu.b_quitButton_0_ui.activeSelf);
		Assert.False(menu.a_startMovie_0_ui.activeSelf);

		// Before the title has slid in to x = 0, the big title waits.
		Play.Fresh();
		Play.Load("Game000", () => {
			Program.Game000();
			GameObject.Find("GameName_0").transform.position = new Vector3(-1f, 0f, 0f);
		});
		Engine.Step(10);
		Assert.NotNull(GameObject.Find("GameName_0"));
		Assert.Null(GameObject.Find("GameNameBig_0"));
	}

	[Fact]
	public void M2()
	{
		Checkpoint_0 menu = Menu();
		Program.Until(() => menu.b_startButton_0_ui.activeSelf);
		// StartButton swaps the start screen for the choice film at once, without a step.
		menu.StartButton();
		Assert.False(menu.b_startButton_0_ui.activeSelf);
		Assert.True(menu.c_choiceFilm_0_ui.activeSelf);
		Assert.True(menu.c_sixthButton_0_ui.activeSelf);
		// The titles lie inside the hidden title film, so they no longer bring the start screen back.
		Engine.Step(150);
		Assert.False(menu.b_startButton_0_ui.activeSelf);
		Assert.False(menu.b_secondFilm_0_ui.activeSelf);
		Assert.True(menu.c_firstButton_0_ui.activeSelf);
		// ToSecondFilmButton brings the start button back and hides the level buttons.
		menu.ToSecondFilmButton();
		Assert.True(menu.b_startButton_0_ui.activeSelf);
		Assert.False(menu.c_firstButton_0_ui.activeSelf);

		bool quit = false;
		// QuitButton is observed through Application.quitting.
		Application.quitting += () => quit = true;
		menu.QuitButton();
		Assert.True(quit);
	}

	/// <summary>Each level opens on the flag of the level before; a locked one does nothing.</summary>
	[Fact]
	public void M3()
	{
		// With go_1 stored, the menu opens straight on the choice film with no start movie, and
		// 150 steps do not bring the start screen back.
		PlayerPrefs.SetInt("go_1", 1);
		Checkpoint_0 menu = Menu();
		Assert.False(menu.a_startMovie_0_ui.activeSelf);
		Assert.True(menu.c_firstButton_0_ui.activeSelf);
		Engine.Step(150);
		Assert.False(menu.b_startButton_0_ui.activeSelf);
		Assert.True(menu.c_firstButton_0_ui.activeSelf);
		// Levels 1 and 2 show their l icon, levels 3 and 6 their n icon.
		Assert.False(menu.c_1_n_0_ui.activeSelf);
		Assert.True(menu.c_1_l_0_ui.activeSelf);
		Assert.True(menu.c_2_l_0_ui.activeSelf);
		Assert.True(menu.c_3_n_0_ui.activeSelf);
		Assert.False(menu.c_3_l_0_ui.activeSelf);
		Assert.True(menu.c_6_n_0_ui.activeSelf);

		// Checkpoint3 while its n icon shows leaves the scene on Game000; BlueButton then
		// Checkpoint2 load Game002 with playerDress saved as 1.
		menu.Checkpoint3();
		Engine.Step();
		Assert.Equal("Game000", Play.Scene);
		menu.BlueButton();
		menu.Checkpoint2();
		Engine.Step();
		Assert.Equal("Game002", Play.Scene);
		Assert.Equal(1, PlayerPrefs.GetInt("playerDress"));

		menu = Menu();
		menu.Checkpoint1();
		Engine.Step();
		Assert.Equal("Game001", Play.Scene);

		System.Action<Checkpoint_0>[] buttons = { m => m.Checkpoint3(), m => m.Checkpoint4(), m => m.Checkpoint5(), m => m.Checkpoint6() };
		// Each pass stores the previous level's flag, resets, reloads the menu and expects that
		// level's l icon and a load of Game00N; buttons[level - 3] picks the method, e.g. level 5
		// calls Checkpoint5.
		for (int level = 3; level <= 6; level++) {
			PlayerPrefs.SetInt("go_" + (level - 1), 1);
			Engine.Reset();
			menu = Menu();
			Assert.False(Icon(menu, level, "n").activeSelf);
			Assert.True(Icon(menu, level, "l").activeSelf);
			buttons[level - 3](menu);
			Engine.Step();
			Assert.Equal("Game00" + level, Play.Scene);
		}
	}

	/// <summary>
	/// Builds the field name and reads it by reflection, e.g. level 4 and "n" read c_4_n_0_ui; with
	/// no such public field, GetValue is called on null and throws.
	/// </summary>
	static GameObject Icon(Checkpoint_0 menu, int level, string state) => (GameObject)typeof(Checkpoint_0).GetField("c_" + level + "_" + state + "_0_ui").GetValue(menu);

	[Fact]
	public void M4()
	{
		Checkpoint_0 menu = Menu();
		Program.Until(() => menu.b_startButton_0_ui.activeSelf);
		menu.StartButton();
		menu.BlueButton();
		// On a fresh start Checkpoint1 opens the prelude; the introduction appears after 359 to
		// 362 steps and startGame after as many more, hiding the prelude.
		menu.Checkpoint1();
		Assert.True(menu.e_prelude_0_ui.activeSelf);
		Assert.False(menu.c_firstButton_0_ui.activeSelf);
		PreludeIntroduce_0 introduce = menu.e_prelude_0_ui.GetComponent<PreludeText_0>().introduce_0_prelude.GetComponent<PreludeIntroduce_0>();
		Assert.InRange(Program.Until(() => introduce.gameObject.activeSelf), 359, 362);
		Assert.InRange(Program.Until(() => introduce.startGame.activeSelf), 359, 362);
		Assert.False(menu.e_prelude_0_ui.activeSelf);

		PlayerGameStart_0 rolling = introduce.startGame.GetComponent<PlayerGameStart_0>();
		float x = rolling.player_0_game.transform.position.x;
		// In 50 steps the figure rolls 1 to the right and a quarter turn, so transform.right
		// points straight up; Game001 loads 262 to 270 steps later with dress 1 saved.
		Engine.Step(50);
		Assert.Equal(x + 1f, rolling.player_0_game.transform.position.x, 3);
		Assert.Equal(1f, rolling.playerbg_0_game.transform.right.y, 3);
		Assert.Equal("Game000", Play.Scene);
		Assert.InRange(Program.Until(() => Play.Scene == "Game001"), 262, 270);
		Assert.Equal(1, PlayerPrefs.GetInt("playerDress"));

		// The figure only rolls once its screen has come down to y = 0.1.
		Play.Fresh();
		menu = Menu();
		introduce = menu.e_prelude_0_ui.GetComponent<PreludeText_0>().introduce_0_prelude.GetComponent<PreludeIntroduce_0>();
		introduce.startGame.transform.position = new Vector3(0f, 0.2f, 0f);
		introduce.startGame.SetActive(true);
		rolling = introduce.startGame.GetComponent<PlayerGameStart_0>();
		x = rolling.player_0_game.transform.position.x;
		Engine.Step(10);
		Assert.Equal(x, rolling.player_0_game.transform.position.x);
	}

	[Fact]
	public void M5()
	{
		PlayerPrefs.SetInt("go_1", 1);
		Checkpoint_0 menu = Menu();
		Date_0 progress = Play.Progress;
		menu.ChoiceDress();
		Assert.True(menu.d_red_0_ui.activeSelf);
		Assert.False(menu.c_firstButton_0_ui.activeSelf);

		// Red, blue and yellow set playerDress to 0, 1 and 2; 51 steps after each, the chosen
		// figure is within 0.04 of y = 0 and the previous one near y = -2.
		menu.RedButton();
		Engine.Step(51);
		Assert.Equal(0, progress.playerDress);
		Assert.InRange(menu.d_redplayer_0_ui.transform.position.y, 0f, 0.04f);
		Assert.Equal(-2f, menu.d_blueplayer_0_ui.transform.position.y);
		menu.BlueButton();
		Engine.Step(51);
		Assert.Equal(1, progress.playerDress);
		Assert.InRange(menu.d_blueplayer_0_ui.transform.position.y, 0f, 0.04f);
		Assert.InRange(menu.d_redplayer_0_ui.transform.position.y, -2.04f, -2f);
		menu.YellowButton();
		Engine.Step(51);
		Assert.Equal(2, progress.playerDress);
		Assert.InRange(menu.d_yellowplayer_0_ui.transform.position.y, 0f, 0.04f);
		Assert.InRange(menu.d_blueplayer_0_ui.transform.position.y, -2.04f, -2f);

		SpriteRenderer preview = menu.player.GetComponent<SpriteRenderer>();
		Assert.Same(menu.playerDress[0], preview.sprite);
		// From yellow (2), successive calls give 1, 2, 0, 1, each time showing the playerDress
		// sprite at that index.
		foreach (int dress in new[] { 1, 2, 0, 1 }) {
			menu.ReplacePlayerDress();
			Assert.Equal(dress, progress.playerDress);
			Assert.Same(menu.playerDress[dress], preview.sprite);
		}

		menu.ToChoiceFilmButton();
		Assert.False(menu.d_red_0_ui.activeSelf);
		Assert.True(menu.c_firstButton_0_ui.activeSelf);
		// Registering Game001 lets Checkpoint1 load the real level, whose player wears the sprite
		// named blue for dress 1.
		Engine.Register("Game001", Program.Game001);
		menu.Checkpoint1();
		Engine.Step(2);
		Assert.Equal("blue", Program.player.GetComponent<Player_1>().playerbg_1_player.GetComponent<SpriteRenderer>().sprite.name);
	}

	[Fact]
	public void M6()
	{
		Menu();
		Player_0 figure = GameObject.Find("Player_0").GetComponent<Player_0>();
		float x = figure.transform.position.x;
		Engine.Step(50);
		// The menu figure rolls 1 in 50 steps and ends a quarter turn round, like the prelude's.
		Assert.Equal(x + 1f, figure.transform.position.x, 3);
		Assert.Equal(1f, figure.playerbg_0_player.transform.right.y, 3);
	}

	/// <summary>Progress that Save() wrote is read by a new PlayerManager after a restart; only a stored 1 counts.</summary>
	[Fact]
	public void P1()
	{
		// go_2 stored as 2 reads false, while playerDress 2 is kept as is.
		PlayerPrefs.SetInt("go_2", 2);
		PlayerPrefs.SetInt("playerDress", 2);
		Level level = new Level(1);
		Date_0 manager = Play.Progress;
		Assert.False(manager.go_2);
		Assert.Equal(2, manager.playerDress);
		// Fragment then exit loads Game002 keeping the same Date_0; after Engine.Reset a new one
		// reads go_1 and checkpoint_1 as set and opens the menu on the choice film.
		level.Enter(level.fragment);
		level.Enter(level.exit);
		Program.Until(() => Play.Scene == "Game002");
		Assert.Same(manager, Play.Progress);

		Engine.Reset();
		Menu();
		Date_0 restarted = Play.Progress;
		Assert.NotSame(manager, restarted);
		Assert.True(restarted.go_1);
		Assert.False(restarted.go_2);
		Assert.Equal(1, restarted.checkpoint_1);
		Assert.Equal(2, restarted.playerDress);
		Assert.True(Program.menu.c_firstButton_0_ui.activeSelf);
	}

	[Fact]
	public void P2()
	{
		foreach (string key in new[] { "checkpoint_1", "checkpoint_6", "playerDress", "go_1", "go_6" }) {
			PlayerPrefs.SetInt(key, 1);
		}
		// A default ClearData wipes nothing; with isClear set before Game000 is built, every
		// listed key reads 0 and go_1 comes back false.
		Play.Load("Game000", () => {
			new GameObject("ClearData").AddComponent<ClearData>();
			Program.Game000();
		});
		Assert.Equal(1, PlayerPrefs.GetInt("go_1"));
		Assert.True(Program.menu.c_firstButton_0_ui.activeSelf);

		Engine.Reset();
		Play.Load("Game000", () => {
			new GameObject("ClearData").AddComponent<ClearData>().isClear = true;
			Program.Game000();
		});
		foreach (string key in new[] { "checkpoint_1", "checkpoint_6", "playerDress", "go_1", "go_6" }) {
			Assert.Equal(0, PlayerPrefs.GetInt(key));
		}
		Assert.False(Play.Progress.go_1);
	}

	[Fact]
	public void U1()
	{
		GameObject unchanged = null, scaled = null;
		Play.Load("Game", () => {
			unchanged = new GameObject("Unchanged");
			unchanged.transform.position = new Vector3(1060f, 590f, 5f);
			unchanged.AddComponent<UIAdaptation>();
		});
		// At the starting resolution, x and y stay as given, z becomes 0 and the scale stays 1.
		Assert.Equal(1060f, unchanged.transform.position.x, 3);
		Assert.Equal(590f, unchanged.transform.position.y, 3);
		Assert.Equal(0f, unchanged.transform.position.z);
		Assert.Equal(1f, unchanged.transform.localScale.x);

		// At 3840 x 2160 the scale doubles on both axes and the position (1060, 590) becomes (200,
		// 100).
		Screen.SetResolution(3840, 2160, true);
		Play.Load("Game", () => {
			scaled = new GameObject("Scaled");
			scaled.transform.position = new Vector3(1060f, 590f, 5f);
			scaled.transform.localScale = new Vector3(1f, 0.5f, 1f);
			scaled.AddComponent<UIAdaptation>();
		});
		Assert.Equal(2f, scaled.transform.localScale.x, 3);
		Assert.Equal(1f, scaled.transform.localScale.y, 3);
		Assert.Equal(200f, scaled.transform.position.x, 3);
		Assert.Equal(100f, scaled.transform.position.y, 3);
	}
}
