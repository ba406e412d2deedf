using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

/// <summary>The jobs every level has (L1, L2, L3, L4, L5, L7), each through that level's own scripts.</summary>
public class EveryLevelTests
{
	public EveryLevelTests() => Play.Fresh();

	[Fact] public void L1_1() => Move(1);
	[Fact] public void L1_2() => Move(2);
	[Fact] public void L1_3() => Move(3);
	[Fact] public void L1_4() => Move(4);
	[Fact] public void L1_5() => Move(5);
	[Fact] public void L1_6() => Move(6);

	static void Move(int n)
	{
		Level level = new Level(n);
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

	[Fact] public void L7_1() => Exit(1, "Game002");
	[Fact] public void L7_2() => Exit(2, "Game003");
	[Fact] public void L7_3() => Exit(3, "Game004");
	[Fact] public void L7_5() => Exit(5, "Game006");

	/// <summary>
	/// Reached without the fragment the level counts as passed but not cleared, and the next one
	/// loads; with the fragment, and sent from the ward, it is cleared and the ward loads again.
	/// </summary>
	static void Exit(int n, string next)
	{
		Level level = new Level(n);
		level.Enter(level.exit);
		Engine.Step();
		Assert.Equal(level.exit.transform.position.x, level.player.transform.position.x);
		Assert.False(level["Player"].enabled);
		Assert.Null(level.player.GetComponent<Rigidbody2D>());
		Assert.Single(level.player.GetComponent<AudioSource>().played);
		int steps = Play.Until(() => Play.Scene != level.Scene);
		Assert.InRange(steps, 495, 505);
		Assert.NotEqual(1f, level.bg.transform.right.x);
		Assert.Equal(next, Play.Scene);
		Assert.Equal(1, PlayerPrefs.GetInt("go_" + n));
		Assert.Equal(0, PlayerPrefs.GetInt("checkpoint_" + n));

		Play.Fresh();
		level = new Level(n);
		level.Enter(level.fragment);
		Play.Progress.bingTuGO = true; // as the ward's chapter select leaves it
		level.Enter(level.exit);
		Play.Until(() => Play.Scene != level.Scene);
		Assert.Equal("Game007", Play.Scene);
		Assert.Equal(1, PlayerPrefs.GetInt("checkpoint_" + n));
	}
}
