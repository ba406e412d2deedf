/*
 * Drives levels 1 to 3 through the test helpers. A Level is built, sometimes with a callback that
 * adds or rewires objects, and Engine.Step advances it. Program.Until steps until a condition
 * holds and returns how many steps that took. Assertions pin behaviour to step counts, usually as
 * small ranges, and to activeSelf, alpha and position. Play.Contact and level.Enter feed trigger
 * events, level.Press pushes a named UI button, and stored go_N keys decide which guides start
 * hidden.
 */
using UnityEngine;
using Xunit;

/// <summary>What levels 1 to 3 do on their own: their hearts, guides and lamp, and X2 and X3.</summary>
public class Level1to3Tests
{
	/// <summary>
	/// xUnit creates a new instance for every test, so Play.Fresh runs before each one; tests that
	/// need a second clean start inside one test call it again themselves.
	/// </summary>
	public Level1to3Tests() => Play.Fresh();

	/// <summary>While an arrow is held its onLongPress fires every 0.1 s; letting go or leaving ends it.</summary>
	[Fact]
	public void L1_1_LongPress()
	{
		Level level = new Level(1);
		int fired = 0;
		level.right.onLongPress.AddListener(() => fired++);
		level.right.OnPointerDown(new UnityEngine.EventSystems.PointerEventData());
		// Nothing fires in the first 5 steps; by 50 steps in all, 8 or 9 repeats are expected.
		Engine.Step(5);
		Assert.Equal(0, fired);
		Engine.Step(45);
		Assert.InRange(fired, 8, 9);
		// Leaving the arrow, not only releasing it, must stop the repeats: 20 more steps add none.
		level.right.OnPointerExit(new UnityEngine.EventSystems.PointerEventData());
		Engine.Step(20);
		Assert.InRange(fired, 8, 9);
	}

	[Fact]
	public void L6_1()
	{
		Level level = new Level(1);
		Heart_1 heart = (Heart_1)level["Heart"];
		Back_1 back = (Back_1)level["Back"];
		// Switching the terrain off first lets the later activeSelf check prove the heart turns it
		// back on.
		heart.terrain_up_2_1_heart.SetActive(false);
		Assert.Equal(0.1f, Play.Alpha(heart.terrain_up_2_1_heart), 3);
		// A double entry must still play exactly one sound.
		level.Enter(level.heart);
		level.Enter(level.heart);
		Engine.Step();
		Assert.True(heart.terrain_up_2_1_heart.activeSelf);
		Assert.True(heart.heartLight_1_heart.activeSelf);
		Assert.Single(level.player.GetComponent<AudioSource>().played);
		Assert.False(back.heart_down_1_back.activeSelf);
		Assert.False(back.terrain_down_2_3_back.activeSelf);
		// The heart lingers 43 to 46 steps, while the terrain fades up to full alpha.
		Assert.InRange(Program.Until(() => !level.heart.activeSelf), 43, 46);
		Assert.True(Play.Alpha(heart.terrain_up_2_1_heart) >= 1f);
		Assert.True(heart.terrain_up_2_1_heart.activeSelf);
	}

	[Fact]
	public void L6_2()
	{
		Level level = new Level(2);
		Heart_2 heart = (Heart_2)level["Heart"];
		Back_2 back = (Back_2)level["Back"];
		heart.terrain_up_2_2_heart.SetActive(false);
		level.Enter(level.heart);
		Engine.Step();
		Assert.True(heart.terrain_up_2_2_heart.activeSelf);
		Assert.Equal(0.2f, heart.terrain_up_2_2_heart.transform.position.y, 3);
		Assert.False(back.heart_down_2_back.activeSelf);
		Assert.False(back.terrain_down_6_2_back.activeSelf);
		Assert.False(back.terrain_down_2_2_back.activeSelf);
		// steps plus the earlier single Step counts every step the heart was active, and the
		// terrain rises 0.2 in each, e.g. steps = 45 gives y = 0.2 * 46 = 9.2; the following Step
		// shows the rise ends with the heart.
		int steps = Program.Until(() => !level.heart.activeSelf);
		Assert.Equal(0.2f * (steps + 1), heart.terrain_up_2_2_heart.transform.position.y, 3);
		Engine.Step();
		Assert.Equal(0.2f * (steps + 1), heart.terrain_up_2_2_heart.transform.position.y, 3);
		Assert.False(back.terrain_down_2_2_back.activeSelf);
	}

	[Fact]
	public void L9_1()
	{
		GameObject guide = null, next = null;
		// The next guide hangs on guide_1_guide and starts hidden, so its being shown can be
		// observed.
		new Level(1, level => {
			guide = level.Add("Guide", Program.Blank("Guide")).gameObject;
			next = level.Set(level["Guide"], "guide_1_guide", Program.Blank("NextGuide"));
			next.SetActive(false);
		});
		// Full alpha lasts 198 steps, the 199th takes off 0.01, and hiding follows 96 to 99 steps
		// later.
		Engine.Step(198);
		Assert.Equal(1f, Play.Alpha(guide));
		Engine.Step();
		Assert.Equal(0.99f, Play.Alpha(guide), 3);
		Assert.InRange(Program.Until(() => !guide.activeSelf), 96, 99);
		Assert.True(next.activeSelf);

		Play.Fresh();
		// With go_1 stored, the guide is already hidden once the Level constructor returns, with
		// no Step.
		PlayerPrefs.SetInt("go_1", 1);
		new Level(1, level => guide = level.Add("Guide", Program.Blank("Guide")).gameObject);
		Assert.False(guide.activeSelf);
	}

	[Fact]
	public void L9_2()
	{
		GameObject guide = null;
		new Level(2, level => guide = level.Add("Guide", Program.Blank("Guide")).gameObject);
		Engine.Step(198);
		Assert.Equal(1f, Play.Alpha(guide));
		Assert.InRange(Program.Until(() => !guide.activeSelf), 97, 100);

		Play.Fresh();
		// go_1 alone leaves level 2's guide shown; go_2 hides it as soon as the level is built.
		PlayerPrefs.SetInt("go_1", 1);
		new Level(2, level => guide = level.Add("Guide", Program.Blank("Guide")).gameObject);
		Engine.Step();
		Assert.True(guide.activeSelf);

		Play.Fresh();
		PlayerPrefs.SetInt("go_2", 1);
		new Level(2, level => guide = level.Add("Guide", Program.Blank("Guide")).gameObject);
		Assert.False(guide.activeSelf);
	}

	[Fact]
	public void L10_1_Lamp()
	{
		GameObject lamp = null;
		new Level(1, level => lamp = level.Add("Lamp", Program.Blank("Lamp")).gameObject);
		// After 100 warm-up steps, 200 more must see the lamp's alpha swing between about 0.05 and
		// 0.95.
		Engine.Step(100);
		float least = 1f, most = 0f;
		for (int i = 0; i < 200; i++) {
			Engine.Step();
			least = System.Math.Min(least, Play.Alpha(lamp));
			most = System.Math.Max(most, Play.Alpha(lamp));
		}
		Assert.InRange(most, 0.94f, 0.96f);
		Assert.InRange(least, 0.04f, 0.06f);
	}

	/// <summary>Stones fade and come back, wood drops and fades, boxes in regions swap the lower terrain, and Debris_2 follows the side.</summary>
	[Fact]
	public void X2()
	{
		GameObject wood = null;
		Stone_2 stone = null;
		Debris_2 debris = null;
		Level level = new Level(2, built => {
			// The kept first stone is the one entered later; the Debris_2 upper box gets a
			// Rigidbody2D so its removal can be seen.
			StoneControl_2 control = (StoneControl_2)built.Add("StoneControl", new GameObject("StoneControl"));
			stone = (Stone_2)built.Add("Stone", Program.Blank("Stone1"));
			control.stone_1_2_stoneControl = stone.gameObject;
			control.stone_2_2_stoneControl = built.Add("Stone", Program.Blank("Stone2")).gameObject;
			control.stone_3_2_stoneControl = built.Add("Stone", Program.Blank("Stone3")).gameObject;
			wood = built.Add("Wood", Program.Blank("Wood")).gameObject;
			debris = (Debris_2)built.Add("Debris", new GameObject("Debris"));
			debris.box_up_up_2_debris = Program.Blank("BoxUp");
			debris.box_up_up_2_debris.AddComponent<Rigidbody2D>();
			debris.destroryBoxRigidbody2D_2_debris = true;
		});

		// The wood gains a Rigidbody2D on the 46th step after entry; the stone then hides within 7
		// to 10 steps and returns 64 to 66 steps later, and the wood hides 13 to 17 steps after
		// that.
		level.Enter(stone.gameObject);
		level.Enter(wood);
		Engine.Step(45);
		Assert.Null(wood.GetComponent<Rigidbody2D>());
		Engine.Step();
		Assert.NotNull(wood.GetComponent<Rigidbody2D>());
		Assert.InRange(Program.Until(() => !stone.gameObject.activeSelf), 7, 10);
		Assert.InRange(Program.Until(() => stone.gameObject.activeSelf), 64, 66);
		Assert.True(wood.activeSelf);
		Assert.InRange(Program.Until(() => !wood.activeSelf), 13, 17);
		Assert.True(Play.Alpha(wood) <= 0.1f);
		// Thirty steps after returning, the stone's alpha has risen by 0.5.
		float faded = Play.Alpha(stone.gameObject);
		Engine.Step(30);
		Assert.Equal(faded + 0.5f, Play.Alpha(stone.gameObject), 2);

		Back_2 back = (Back_2)level["Back"];
		Region_2 region = back.region_1_2_back.GetComponent<Region_2>();
		// The player in the region changes nothing; only the region's own box shows box_1_2 and
		// swaps terrain_down_2_2 for terrain_down_3_2, and its exit undoes that.
		Play.Contact("OnTriggerStay2D", region.gameObject, level.player);
		Engine.Step();
		Assert.False(back.box_1_2_back.activeSelf);
		Play.Contact("OnTriggerStay2D", region.gameObject, region.box_up_up_2_region);
		Engine.Step();
		Assert.True(back.box_1_2_back.activeSelf);
		Assert.False(back.terrain_down_2_2_back.activeSelf);
		Assert.True(back.terrain_down_3_2_back.activeSelf);
		Play.Contact("OnTriggerExit2D", region.gameObject, region.box_up_up_2_region);
		Engine.Step();
		Assert.False(back.box_1_2_back.activeSelf);
		Assert.True(back.terrain_down_2_2_back.activeSelf);

		// Debris_2 asked at its first step, 2.5 s ago, to unpin the upper box.
		Assert.Null(debris.box_up_up_2_debris.GetComponent<Rigidbody2D>());
		Assert.True(debris.box_up_down_2_debris.activeSelf);
		level.Press("SleepButton");
		Engine.Step();
		Assert.False(debris.box_up_down_2_debris.activeSelf);
		Assert.False(debris.box_up_up_2_debris.activeSelf);
	}

	[Fact]
	public void X2_DebrisWaitsTwoAndAHalfSeconds()
	{
		GameObject box = null;
		new Level(2, built => {
			Debris_2 debris = (Debris_2)built.Add("Debris", new GameObject("Debris"));
			box = debris.box_up_up_2_debris = Program.Blank("BoxUp");
			box.AddComponent<Rigidbody2D>();
			debris.destroryBoxRigidbody2D_2_debris = true;
		});
		// Surviving 123 steps and being gone after the 124th pins the delay to one exact step.
		Engine.Step(123);
		Assert.NotNull(box.GetComponent<Rigidbody2D>());
		Engine.Step();
		Assert.Null(box.GetComponent<Rigidbody2D>());
	}

	/// <summary>
	/// Level 3 refuses a flip inside Region_3's zone (unless in its trigger), while the player is on
	/// the platform, and for 120 steps after the key.
	/// </summary>
	[Fact]
	public void L3_3_Refused()
	{
		Level level = new Level(3);
		MonoBehaviour sleep = level["Sleep"];
		// After 19 steps the player is walked right to x >= 0; the first press there is accepted
		// and the value reads 1.
		Engine.Step(19);
		level.right.OnPointerDown(new UnityEngine.EventSystems.PointerEventData());
		Program.Until(() => level.player.transform.position.x >= 0f);
		level.right.OnPointerUp(new UnityEngine.EventSystems.PointerEventData());
		Engine.Step();
		level.Press("SleepButton");
		Assert.Equal(1, level.Get<int>(sleep, "sides_#_sleep"));

		// Staying on Platform blocks the press even while staying in Region.
		Play.Contact("OnTriggerStay2D", level["Region"].gameObject, level.player);
		Play.Contact("OnTriggerStay2D", level["Platform"].gameObject, level.player);
		Engine.Step();
		level.Press("SleepButton");
		Assert.Equal(1, level.Get<int>(sleep, "sides_#_sleep"));

		// The key blocks flips for exactly 120 steps: a press after step 120 is refused, one after
		// step 121 sets the value to 0.
		Play.Contact("OnTriggerExit2D", level["Platform"].gameObject, level.player);
		level.Enter(level["Key"].gameObject);
		Engine.Step(120);
		level.Press("SleepButton");
		Assert.Equal(1, level.Get<int>(sleep, "sides_#_sleep"));
		Engine.Step();
		level.Press("SleepButton");
		Assert.Equal(0, level.Get<int>(sleep, "sides_#_sleep"));
	}

	/// <summary>
	/// The key opens its wall and swaps the lower walls; the box on the button swaps the regions, is
	/// pinned, sinks the button top, opens the right wall and starts the platform, which carries the
	/// player down; BoxRigdbody_3 pins its box.
	/// </summary>
	[Fact]
	public void X3()
	{
		GameObject pinned = null;
		BoxRigdbody_3 pin = null;
		Level level = new Level(3, built => {
			pin = (BoxRigdbody_3)built.Add("BoxRigdbody", Program.Blank("BoxTrigger"));
			pinned = pin.box_up_3_bug = Program.Blank("BoxUp");
			pinned.AddComponent<Rigidbody2D>();
		});
		Key_3 key = (Key_3)level["Key"];
		Back_3 back = (Back_3)level["Back"];
		Button_3 button = (Button_3)level["Button"];
		Platform_3 platform = (Platform_3)level["Platform"];
		// Taking the key shows terrain_down_2_3 and hides terrain_down_3_3, the reverse of the
		// start.
		Assert.False(back.terrain_down_2_3_back.activeSelf);
		Assert.True(back.terrain_down_3_3_back.activeSelf);

		level.Enter(key.gameObject);
		Engine.Step();
		Assert.True(key.keylight_3_key.activeSelf);
		Assert.True(back.terrain_down_2_3_back.activeSelf);
		Assert.False(back.box_down_Left_3_back.activeSelf);
		Assert.False(back.terrain_down_3_3_back.activeSelf);
		Assert.True(back.box_up_Left_3_back.activeSelf);
		Assert.False(back.key_down_3_back.activeSelf);
		// 21 steps after entry (1 + 20) both fading pieces read 0.58 alpha; when the key hides, so
		// does the box wall.
		Engine.Step(20);
		Assert.Equal(0.58f, Play.Alpha(key.key_up_bg_3_key), 3);
		Assert.Equal(0.58f, Play.Alpha(key.boxWall_3_key), 3);
		Program.Until(() => !key.gameObject.activeSelf);
		Assert.False(key.boxWall_3_key.activeSelf);

		float top = button.button_up_top_3_button.transform.position.y;
		float height = platform.transform.position.y;
		// Disabling the right region lets its return prove the button turned it on; 5 steps with
		// the box off the button leave the platform still.
		button.region_up_right_3_button.SetActive(false);
		GameObject box = button.box_up_down_3_button;
		box.AddComponent<Rigidbody2D>();
		Engine.Step(5);
		Assert.Equal(height, platform.transform.position.y);
		Play.Enter(button.gameObject, box);
		Play.Enter(pin.gameObject, pinned);
		// Ten steps on the button sink its top 0.03 and lower the platform 0.2.
		Engine.Step(10);
		Assert.True(button.region_up_right_3_button.activeSelf);
		Assert.False(button.region_up_left_3_button.activeSelf);
		Assert.Equal(top - 0.03f, button.button_up_top_3_button.transform.position.y, 4);
		Assert.Equal(height - 0.2f, platform.transform.position.y, 3);
		Assert.True(back.terrain_down_5_3_back.activeSelf);
		Assert.False(back.box_top_right_3_back.activeSelf);
		Assert.False(back.terrain_down_6_3_back.activeSelf);
		Assert.True(back.box_top_left_3_back.activeSelf);
		// The box keeps its Rigidbody2D through 24 steps on the button and has lost it after the
		// 25th, when the pinned box has lost its own too.
		Engine.Step(14);
		Assert.NotNull(box.GetComponent<Rigidbody2D>());
		Play.Enter(pin.gameObject, pinned);
		Engine.Step();
		Assert.Null(box.GetComponent<Rigidbody2D>());
		Assert.Null(pinned.GetComponent<Rigidbody2D>());

		Engine.Step(20);
		Assert.Equal(top - 0.09f, button.button_up_top_3_button.transform.position.y, 4);
		float y = level.player.transform.position.y;
		// Riding the platform for 5 steps lowers the player 0.1; after leaving it the player stays
		// put.
		Play.Contact("OnTriggerStay2D", platform.gameObject, level.player);
		Engine.Step(5);
		Assert.Equal(y - 0.1f, level.player.transform.position.y, 3);
		Play.Contact("OnTriggerExit2D", platform.gameObject, level.player);
		Engine.Step(5);
		Assert.Equal(y - 0.1f, level.player.transform.position.y, 3);

		// Across 351 steps the platform spans 3.2 from lowest to highest and ends at the height it
		// began the loop at.
		float lowest = platform.transform.position.y, highest = lowest;
		height = platform.transform.position.y;
		for (int i = 0; i < 351; i++) {
			Engine.Step();
			lowest = System.Math.Min(lowest, platform.transform.position.y);
			highest = System.Math.Max(highest, platform.transform.position.y);
		}
		Assert.Equal(height, platform.transform.position.y, 3);
		Assert.Equal(3.2f, highest - lowest, 3);
	}
}
