// The host's part, in place of Unity, which isn't here: lays out the menu (Game000) and level 1
// (Game001) in code, since scenes are not written, runs the stand-in engine's loop and stands in
// for the player's touches. Only the game's scripts in src/ are the product.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

/// <summary>
/// Stands in for the engine's host: the two layouts build the menu and level 1 from code, and Main
/// drives them by calling the game's button handlers and stepping the engine between the calls.
/// </summary>
public static class Program
{
	// What the run presses and reads; each layout sets its own.
	public static Checkpoint_0 menu;
	/// <summary>
	/// Set by the Game001 layout only when the scene loads, so these stay null until the run has
	/// waited for Game001.
	/// </summary>
	public static GameObject player, fragment, heart, exit;
	public static OnButtonPressed rightArrow, leftArrow;
	public static UI_1 ui;
	public static Sleep_1 sleep;

	/// <summary>
	/// Each Say prints the game time before its text, so the log shows how many 0.02 s steps each
	/// phase took.
	/// </summary>
	public static void Main()
	{
		// Layouts must be registered before LoadScene takes effect, because the engine looks a
		// scene up by name at the end of a step and builds nothing for an unknown name.
		Engine.Register("Game000", Game000);
		Engine.Register("Game001", Game001);
		// Application.Quit in the engine only raises this event, so without this handler a quit
		// from the game would not end the process.
		Application.quitting += () => {
			Console.WriteLine("The game quit.");
			Environment.Exit(0);
		};

		// This only records the request: the menu is built at the end of the next step, so menu
		// stays null until Until has stepped once.
		SceneManager.LoadScene("Game000");
		// Either screen counts because which one shows depends on values saved in PlayerPrefs'
		// file by earlier runs.
		Until(() => menu != null && (menu.b_startButton_0_ui.activeSelf || menu.c_firstButton_0_ui.activeSelf));
		if (menu.c_firstButton_0_ui.activeSelf) {
			Say("level 1 was passed before: the title is skipped and level select shows");
		} else {
			Say("the title has faded: the start screen shows");
			menu.StartButton();
			// 150 steps is 3 s of game time at 0.02 s a step.
			Engine.Step(150);
			Say($"Start pressed, 150 steps on: level select shows {menu.c_firstButton_0_ui.activeSelf}, the start screen {menu.b_startButton_0_ui.activeSelf}");
		}

		menu.ChoiceDress();
		menu.YellowButton();
		Engine.Step(100);
		// Find returns only objects that are active in the hierarchy, so the PlayerManager from
		// the menu layout must still be shown.
		Date_0 progress = GameObject.Find("PlayerManager").GetComponent<Date_0>();
		Say($"yellow outfit chosen: playerDress {progress.playerDress}, yellow figure at y {menu.d_yellowplayer_0_ui.transform.position.y:F2}, red at y {menu.d_redplayer_0_ui.transform.position.y:F2}");
		menu.ToChoiceFilmButton();

		menu.Checkpoint1();
		if (menu.e_prelude_0_ui.activeSelf) {
			Say("level 1 on a first play: the prelude runs");
		}
		// The Game001 layout replaces every object not kept, so player, the arrows, ui and sleep
		// are only valid from here on.
		Until(() => SceneManager.GetActiveScene().name == "Game001");
		Say($"{SceneManager.GetActiveScene().name} loaded; saved go_1 {PlayerPrefs.GetInt("go_1")}, playerDress {PlayerPrefs.GetInt("playerDress")}");
		// The scene is built at the end of a step, so one more step is needed to give its
		// behaviours Awake and Start.
		Engine.Step();

		float x = player.transform.position.x;
		// Holding means pointer down, some steps, then pointer up; 50 steps is 1 s.
		rightArrow.OnPointerDown(new PointerEventData());
		Engine.Step(50);
		rightArrow.OnPointerUp(new PointerEventData());
		Engine.Step();
		Say($"right arrow held 50 steps: player x {x:F2} -> {player.transform.position.x:F2}, wearing the {player.GetComponent<Player_1>().playerbg_1_player.GetComponent<SpriteRenderer>().sprite.name} outfit");

		ui.JumpButton_1();
		// Read with no step between: the engine's AddForce changes velocity as soon as it is
		// called, for example 300 × 0.02 / 1 = 6.
		Say($"jump: the body's velocity is {player.GetComponent<Rigidbody2D>().velocity}");

		Touch(fragment);
		Engine.Step();
		Say($"fragment touched: rank text {fragment.GetComponent<Fragment_1>().rank_1_fragment.text}");

		Vector3 before = player.transform.position;
		ui.SleepButton_1();
		Until(() => sleep.terrain_down_1_sleep.activeSelf);
		Say($"flip done: lower terrain shows {sleep.terrain_down_1_sleep.activeSelf}, upper {sleep.terrain_up_1_sleep.activeSelf}; player {before} -> {player.transform.position}");

		Touch(heart);
		Engine.Step(50);
		Say($"heart touched: upper terrain alpha {heart.GetComponent<Heart_1>().terrain_up_2_1_heart.GetComponent<SpriteRenderer>().material.color.a:F2}, heart shown {heart.activeSelf}");

		Touch(exit);
		Until(() => SceneManager.GetActiveScene().name != "Game001");
		// Game001's exit asks for a scene that has no layout, so the load drops every unkept
		// object, builds nothing, and Main then returns.
		Say($"exit reached: saved go_1 {PlayerPrefs.GetInt("go_1")}, checkpoint_1 {PlayerPrefs.GetInt("checkpoint_1")}; scene requested: {SceneManager.GetActiveScene().name} (not laid out here: the run ends)");
	}

	/// <summary>The menu: it opens on the title film, with the other screens and the open-level icons hidden.</summary>
	public static void Game000()
	{
		// Named PlayerManager so that Main can find the saved-progress component by name.
		new GameObject("PlayerManager").AddComponent<Date_0>();
		menu = new GameObject("Checkpoint_0").AddComponent<Checkpoint_0>();

		Player_0 figure = new GameObject("Player_0").AddComponent<Player_0>();
		figure.player_0_player = figure.gameObject;
		figure.playerbg_0_player = Blank("PlayerBg_0");
		figure.Speed_0_player = 1f;
		figure.RotateSpeed_0_player = 90f;
		menu.player = figure.playerbg_0_player;
		menu.playerDress = Outfits();
		// The three outfit figures sit at x −3, 0 and 3. Their names contain "player", so the loop
		// below leaves them shown.
		menu.d_redplayer_0_ui = Blank("RedPlayer_0", -3f, -2f).AddComponent<ChoicePlayer_0>().gameObject;
		menu.d_blueplayer_0_ui = Blank("BluePlayer_0", 0f, -2f).AddComponent<ChoicePlayer_0>().gameObject;
		menu.d_yellowplayer_0_ui = Blank("YellowPlayer_0", 3f, -2f).AddComponent<ChoicePlayer_0>().gameObject;

		GameObject introduce = Blank("PreludeIntroduce_0");
		menu.e_prelude_0_ui = Blank("PreludeText_0");
		menu.e_prelude_0_ui.AddComponent<PreludeText_0>().introduce_0_prelude = introduce;
		PreludeIntroduce_0 introduction = introduce.AddComponent<PreludeIntroduce_0>();
		introduction.prelude = menu.e_prelude_0_ui;
		introduction.startGame = Blank("StartGame_0");
		PlayerGameStart_0 rolling = introduction.startGame.AddComponent<PlayerGameStart_0>();
		rolling.Speed_0_game = 1f;
		rolling.RotateSpeed_0_game = 90f;
		introduction.startGame.AddComponent<Back_0>();
		introduce.SetActive(false);
		introduction.startGame.SetActive(false);

		// Blanks fills Checkpoint_0's still-empty screen fields now, because the loop below needs
		// those objects. Load also fills blanks, but only after the layout has run.
		Engine.Blanks();
		// Starts the menu on its first screen. For example, a_startMovie_0_ui is shown,
		// b_startButton_0_ui is hidden, and any field ending _n_0_ui is shown.
		foreach (FieldInfo field in typeof(Checkpoint_0).GetFields()) {
			if (field.GetValue(menu) is GameObject screen && !field.Name.Contains("player")) {
				screen.SetActive(field.Name.StartsWith("a_") || field.Name.EndsWith("_n_0_ui"));
			}
		}

		// Both titles lie inside the title film: once it is hidden, they stop.
		GameNameBig_0 big = Blank("GameNameBig_0").AddComponent<GameNameBig_0>();
		// Parenting uses the object the loop has just left shown, so hiding the film also stops
		// this title.
		big.transform.SetParent(menu.a_startMovie_0_ui.transform);
		big.a_StartMovie_0_name = menu.a_startMovie_0_ui;
		big.b_SecondFilm_0_name = menu.b_secondFilm_0_ui;
		big.b_StartButton_0_name = menu.b_startButton_0_ui;
		big.b_QuitButton_0_name = menu.b_quitButton_0_ui;
		big.gameObject.SetActive(false);
		GameName_0 title = new GameObject("GameName_0").AddComponent<GameName_0>();
		title.transform.SetParent(menu.a_startMovie_0_ui.transform);
		title.gameNameBig = big.gameObject;
	}

	/// <summary>Level 1, with the values its scene sets.</summary>
	public static void Game001()
	{
		player = Blank("Player_1", -6f, -2.5f);
		// The body receives the jump force, the audio source records played clips, and Touch
		// passes the collider.
		player.AddComponent<Rigidbody2D>();
		player.AddComponent<AudioSource>();
		player.AddComponent<Collider2D>();
		Player_1 move = player.AddComponent<Player_1>();
		move.player_1_player = player;
		move.playerbg_1_player = Blank("PlayerBg_1");
		// Index order is red, blue, yellow; a saved playerDress of 2 gives the yellow sprite, as
		// the tests expect.
		move.playerbgSprites_1_player = Outfits();
		move.moveSpeed_1_player = 3f;
		move.rotateSpeed_1_player = 100f;
		rightArrow = new GameObject("RightButton_1").AddComponent<OnButtonPressed>();
		leftArrow = new GameObject("LeftButton_1").AddComponent<OnButtonPressed>();
		move.right_button_1_player = rightArrow.gameObject;
		move.left_button_1_player = leftArrow.gameObject;

		GameObject canvas = new GameObject("UI_1");
		ui = canvas.AddComponent<UI_1>();
		ui.player_1_ui = player;
		ui.ui_1_ui = canvas;
		ui.jumpForce_1_ui = 300;
		// The arrows move the player only through these listeners, which are added here rather
		// than in a scene.
		rightArrow.onLongPress.AddListener(ui.RightButton_1);
		leftArrow.onLongPress.AddListener(ui.LeftButton_1);
		sleep = canvas.AddComponent<Sleep_1>();
		sleep.player_1_sleep = player;
		sleep.rotateSpeed_1_sleep = 90;
		sleep.vortexBackground_1_sleep = Blank("Vortex_1");
		sleep.vortexBackground_1_sleep.AddComponent<Vortex_1>().rotateSpeed_1_vortex = 600;
		sleep.vortexBackground_1_sleep.SetActive(false);

		// Contacts arrive as Touch messages rather than from collisions, so these positions matter
		// only where the game's scripts read them.
		fragment = Blank("Fragment_1", -2f, -2.5f);
		Fragment_1 piece = fragment.AddComponent<Fragment_1>();
		piece.player_1_fragment = player;
		piece.ui_1_fragment = canvas;
		piece.fragmentLight_1_fragment = Light("FragmentLight_1");
		heart = Blank("Heart_1", 2f, -2.5f);
		Heart_1 heartControl = heart.AddComponent<Heart_1>();
		heartControl.player_1_heart = player;
		heartControl.heartLight_1_heart = Light("HeartLight_1");
		exit = Blank("Go_1", 7f, -2.5f);
		Go_1 go = exit.AddComponent<Go_1>();
		go.player_1_go = player;
		go.playerbg_1_go = move.playerbg_1_player;
		go.fragment_1_go = piece;
		Back_1 back = new GameObject("Back_1").AddComponent<Back_1>();
		// The level's own fragment and heart go into the up fields; the other copies are left to
		// Blanks when the scene loads.
		back.fragment_up_1_back = fragment;
		back.heart_up_1_back = heart;
	}

	/// <summary>A blank sprite object: missing art is a blank placeholder.</summary>
	public static GameObject Blank(string name, float x = 0f, float y = 0f)
	{
		// The renderer is needed because scripts read its sprite or fade its material's alpha.
		GameObject blank = new GameObject(name);
		blank.AddComponent<SpriteRenderer>();
		blank.transform.position = new Vector3(x, y, 0f);
		return blank;
	}

	/// <summary>
	/// Each call makes new sprites, so the menu and the level never share them.
	/// </summary>
	public static Sprite[] Outfits() => new[] { new Sprite { name = "red" }, new Sprite { name = "blue" }, new Sprite { name = "yellow" } };

	static GameObject Light(string name)
	{
		GameObject light = Blank(name);
		light.AddComponent<Light_1>();
		// Lights start hidden; the game's scripts show them on contact.
		light.SetActive(false);
		return light;
	}

	/// <summary>The player's contact, delivered as Unity's physics would: a trigger message with its collider.</summary>
	public static void Touch(GameObject target) => target.SendMessage("OnTriggerEnter2D", player.GetComponent<Collider2D>());

	/// <summary>Steps until the condition holds; the number of steps it took.</summary>
	public static int Until(Func<bool> done)
	{
		// The condition is checked before each step, so a condition already true returns 0 with no
		// step taken.
		int steps = 0;
		for (; !done(); steps++) {
			// 5000 steps is 100 s of game time; a run that waits longer fails instead of hanging.
			if (steps == 5000) {
				throw new TimeoutException("nothing happened in 5000 steps");
			}
			Engine.Step();
		}
		return steps;
	}

	static void Say(string line) => Console.WriteLine($"{Time.time,7:F2} s  {line}");
}
