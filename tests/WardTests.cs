/*
 * Drives the Game007 ward through the Play and Level helpers: each test sets checkpoint_N keys in
 * PlayerPrefs, loads a hand-built ward layout, then steps the engine and checks alpha, active
 * state, scale and position against step counts. W1 covers chapter select with some levels
 * cleared, a trip into level 3 and back, and quitting to Game000. W2 compares five cleared levels,
 * where nothing changes, with all six, where the ending plays through to the final screen.
 */
using UnityEngine;
using Xunit;

/// <summary>The ward (Game007): chapter select and the ending.</summary>
public class WardTests
{
	/// <summary>
	/// xUnit builds a new instance for each test, so every test starts with PlayerPrefs deleted and
	/// the engine reset.
	/// </summary>
	public WardTests() => Play.Fresh();

	/// <summary>Lays out the ward: the UI_7 screen opening on gameOver, with the ending (GameGG_7, GameEnd_7) and a balloon hidden behind it.</summary>
	static UI_7 Ward()
	{
		// Set only when the load runs the layout, which happens before Load returns.
		UI_7 ward = null;
		Play.Load("Game007", () => {
			// A PlayerManager kept from an earlier scene is reused, so only one Date_0 exists.
			if (GameObject.Find("PlayerManager") == null) {
				new GameObject("PlayerManager").AddComponent<Date_0>();
			}
			ward = new GameObject("UI_7").AddComponent<UI_7>();
			GameGG_7 walk = Program.Blank("GameGG_7").AddComponent<GameGG_7>();
			walk.player_7_gg = Program.Blank("Player_7");
			walk.player_7_gg.AddComponent<Rigidbody2D>();
			walk.bigBlackBackground_7_gg = Program.Blank("BigBlackBackground_7");
			walk.bigBlackBackground_7_gg.transform.localScale = new Vector3(3f, 3f, 1f);
			walk.gameEnd = Program.Blank("GameEnd_7");
			walk.gameEnd.AddComponent<GameEnd_7>();
			ward.gameGG = walk.gameObject;
			new GameObject("Balloon_7").AddComponent<Balloon_7>();
			// Fills the fields still left empty before the lines below use gameEnd_7_end and
			// blackBackground_7_ui, which would otherwise be null.
			Engine.Blanks();
			walk.gameEnd.GetComponent<GameEnd_7>().gameEnd_7_end.SetActive(false);
			walk.gameEnd.SetActive(false);
			ward.gameGG.SetActive(false);
			ward.blackBackground_7_ui.SetActive(false);
		});
		return ward;
	}

	[Fact]
	public void W1()
	{
		// Only levels 1 and 4 count as cleared: their entries fade to 0.5 and hide, and entry 3
		// then appears.
		PlayerPrefs.SetInt("checkpoint_1", 1);
		PlayerPrefs.SetInt("checkpoint_4", 1);
		UI_7 ward = Ward();
		Engine.Step(49);
		Assert.Equal(0.5f, Play.Alpha(ward.checkPoint_2_7_ui), 2);
		Assert.False(ward.bingTuBackground_7_ui.activeSelf);
		Program.Until(() => ward.bingTuBackground_7_ui.activeSelf);
		Assert.Equal(0.99f, Play.Alpha(ward.checkPoint_1_7_ui), 3);
		Engine.Step(49);
		Assert.Equal(0.5f, Play.Alpha(ward.checkPoint_1_7_ui), 2);
		Assert.Equal(0.5f, Play.Alpha(ward.checkPoint_4_7_ui), 2);
		Assert.InRange(Play.Alpha(ward.checkPoint_2_7_ui), 1f, 1.02f);
		// Until's result is used as the number of steps it took.
		Assert.InRange(Program.Until(() => !ward.checkPoint_1_7_ui.activeSelf), 38, 42);
		Assert.False(ward.checkPointButton_1_7_ui.activeSelf);
		Assert.False(ward.checkPoint_4_7_ui.activeSelf);
		Assert.False(ward.checkPointButton_4_7_ui.activeSelf);
		Engine.Step(100);
		Assert.True(ward.checkPoint_3_7_ui.activeSelf);
		Assert.True(ward.checkPointButton_3_7_ui.activeSelf);
		Assert.True(ward.quitButton_7_ui.activeSelf);
		Assert.False(ward.gameGG.activeSelf);

		// Picking chapter 3 must set bingTuGO before level 3 loads, and leaving through its exit
		// returns to the ward.
		ward.CheckPoint_3_7();
		Level level = new Level(3);
		Assert.True(Play.Progress.bingTuGO);
		level.Enter(level.exit);
		Program.Until(() => Play.Scene != "Game003");
		Assert.Equal("Game007", Play.Scene);

		// Ward() registers and loads a fresh ward layout; quitting reaches Game000 one step later.
		Ward().Quit_7();
		Engine.Step();
		Assert.Equal("Game000", Play.Scene);
	}

	/// <summary>
	/// With all six levels cleared the quit button hides, the black overlay fades in from step 90 and
	/// at step 180 the ending swaps in: the player walks right with random hops, the backdrop shrinks
	/// to scale 1, and 120 steps later the end text fades in and out and opens the final screen.
	/// </summary>
	[Fact]
	public void W2()
	{
		for (int level = 1; level <= 5; level++) {
			PlayerPrefs.SetInt("checkpoint_" + level, 1);
		}
		UI_7 ward = Ward();
		Engine.Step(500);
		Assert.True(ward.quitButton_7_ui.activeSelf);
		Assert.False(ward.blackBackground_7_ui.activeSelf);
		Assert.False(ward.gameGG.activeSelf);

		PlayerPrefs.SetInt("checkpoint_6", 1);
		// Resets only the engine, not PlayerPrefs, so the five keys set above plus checkpoint_6
		// stay set.
		Engine.Reset();
		ward = Ward();
		Program.Until(() => !ward.quitButton_7_ui.activeSelf);
		Assert.InRange(Program.Until(() => ward.blackBackground_7_ui.activeSelf), 88, 90);
		// The overlay is at alpha 0.02 on the step it appears.
		Assert.Equal(0.02f, Play.Alpha(ward.blackBackground_7_ui), 3);
		Assert.InRange(Program.Until(() => ward.gameGG.activeSelf), 89, 91);
		Assert.False(ward.gameOver.activeSelf);

		GameGG_7 walk = ward.gameGG.GetComponent<GameGG_7>();
		Rigidbody2D body = walk.player_7_gg.GetComponent<Rigidbody2D>();
		int hops = 0, last = 0;
		float speed = 0f;
		// Each change in vertical velocity counts as a hop: it must add 6.19 to 6.59, and each hop
		// after the first must come 50 to 69 steps after the one before.
		for (int step = 1; step <= 170; step++) {
			Engine.Step();
			if (body.velocity.y != speed) {
				Assert.InRange(body.velocity.y - speed, 6.19f, 6.59f);
				if (hops++ > 0) {
					Assert.InRange(step - last, 50, 69);
				}
				last = step;
				speed = body.velocity.y;
			}
		}
		Assert.InRange(hops, 3, 4);
		// 170 steps × 0.7 × 0.02 = 2.38 expected on x.
		Assert.Equal(170 * 0.7f * 0.02f, walk.player_7_gg.transform.position.x, 2);
		Assert.Equal(2.98f, walk.bigBlackBackground_7_gg.transform.localScale.x, 3);
		Assert.InRange(Program.Until(() => walk.bigBlackBackground_7_gg.transform.localScale.x <= 1f), 97, 100);
		Assert.InRange(Program.Until(() => walk.gameEnd.activeSelf), 118, 121);
		Assert.False(ward.gameGG.activeSelf);

		GameEnd_7 end = walk.gameEnd.GetComponent<GameEnd_7>();
		Engine.Step(150);
		Assert.Equal(0.55f, Play.Alpha(end.gameTxt_7_end), 2);
		Assert.InRange(Program.Until(() => Play.Alpha(end.gameTxt_7_end) > 0.9f), 150, 153);
		Assert.False(end.gameEnd_7_end.activeSelf);
		Assert.InRange(Program.Until(() => end.gameEnd_7_end.activeSelf), 472, 478);
		Assert.False(end.gameTxt_7_end.activeSelf);

		Transform balloon = GameObject.Find("Balloon_7").transform;
		Vector3 from = balloon.position;
		Engine.Step(10);
		// Ten steps move the balloon 0.1 right and 0.05 up, that is 0.01 and 0.005 per step.
		Assert.Equal(from.x + 0.1f, balloon.position.x, 3);
		Assert.Equal(from.y + 0.05f, balloon.position.y, 3);
	}
}
