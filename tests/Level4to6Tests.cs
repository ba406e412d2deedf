/*
 * Exercises levels 4 to 6 with the same helpers: a Level is built, sometimes with a callback that
 * adds or replaces objects, and Engine.Step and Program.Until advance it. Assertions check step
 * counts, scales, positions, alphas and which pieces are shown. Play.Contact drives trigger stays
 * and exits directly, and the door checks read activeSelf right after a contact with no step in
 * between.
 */
using UnityEngine;
using Xunit;

/// <summary>What levels 4 to 6 do on their own: level 4's flip gate, X4, X5 and X6.</summary>
public class Level4to6Tests
{
	/// <summary>
	/// Runs before each test, since xUnit builds a new instance for every one.
	/// </summary>
	public Level4to6Tests() => Play.Fresh();

	/// <summary>Level 4 refuses a flip unless both boxes are in Box_4's trigger.</summary>
	[Fact]
	public void L3_4_Refused()
	{
		Level level = new Level(4);
		Box_4 box = (Box_4)level["Box"];
		// After 19 steps, presses made with only the up box in Box_4's trigger leave sides_4_sleep
		// at 1.
		Engine.Step(19);
		level.Press("SleepButton");
		Play.Contact("OnTriggerStay2D", box.gameObject, box.box_up_up_4_box);
		Engine.Step();
		level.Press("SleepButton");
		Assert.Equal(1, ((Sleep_4)level["Sleep"]).sides_4_sleep);

		// Swapping which box is inside, by entering the down box and letting the up box leave,
		// still leaves the value at 1.
		Play.Contact("OnTriggerStay2D", box.gameObject, box.box_up_down_4_box);
		Play.Contact("OnTriggerExit2D", box.gameObject, box.box_up_up_4_box);
		Engine.Step();
		level.Press("SleepButton");
		Assert.Equal(1, ((Sleep_4)level["Sleep"]).sides_4_sleep);
	}

	/// <summary>
	/// The turntable restarts its vortex and slows it, switches the lower terrain between A and B and
	/// swaps the two upper pieces; a box in a region shows the boxed piece on both lower layers.
	/// </summary>
	[Fact]
	public void X4()
	{
		Level level = new Level(4, built => {
			// The third upper piece becomes a blank at scale 0.1, hidden, so its appearance and
			// growth can be measured.
			Turntable_4 table = (Turntable_4)built["Turntable"];
			table.terrain_up_3_4_turntable = Program.Blank("TerrainUp3");
			table.terrain_up_3_4_turntable.transform.localScale = new Vector3(0.1f, 0.1f, 1f);
			table.terrain_up_3_4_turntable.SetActive(false);
		});
		Turntable_4 turntable = (Turntable_4)level["Turntable"];
		Vortex_4 vortex = (Vortex_4)level["TurntableVortex"];
		Back_4 back = (Back_4)level["Back"];
		GameObject two = turntable.terrain_up_2_4_turntable, three = turntable.terrain_up_3_4_turntable;

		// One step after entry the vortex speed is 592, terrain B replaces A and the second piece
		// has shrunk to 0.975; the third appears only after the second hides, and 40 steps later
		// it is at full scale and the vortex has slowed to 0.
		level.Enter(turntable.gameObject);
		Engine.Step();
		Assert.Equal(592, vortex.rotateSpeed_4_vortex);
		Assert.False(back.terrain_down_A.activeSelf);
		Assert.True(back.terrain_down_B.activeSelf);
		Assert.Equal(0.975f, two.transform.localScale.x, 3);
		Program.Until(() => three.activeSelf);
		Assert.False(two.activeSelf);
		Engine.Step(40);
		Assert.Equal(1f, three.transform.localScale.x, 3);
		Assert.Equal(0, vortex.rotateSpeed_4_vortex);

		// A second entry restarts the vortex and switches back to terrain A; within 81 steps the
		// second piece is back at full scale and the third hidden.
		level.Enter(turntable.gameObject);
		Engine.Step();
		Assert.Equal(592, vortex.rotateSpeed_4_vortex);
		Assert.True(back.terrain_down_A.activeSelf);
		Assert.False(back.terrain_down_B.activeSelf);
		Engine.Step(80);
		Assert.True(two.activeSelf);
		Assert.False(three.activeSelf);
		Assert.Equal(1f, two.transform.localScale.x, 3);

		Region_4 region = back.box_position_1_4_back.GetComponent<Region_4>();
		// The region's box shows the boxed right piece on both A and B layers and hides their
		// right terrain, leaving the left terrain; its exit undoes this.
		Play.Contact("OnTriggerStay2D", region.gameObject, region.box_up_down_4_region);
		Engine.Step();
		Assert.True(back.terrain_down_A_box_right_4_back.activeSelf);
		Assert.False(back.terrain_down_A_terrain_right_4_back.activeSelf);
		Assert.True(back.terrain_down_B_box_right_4_back.activeSelf);
		Assert.False(back.terrain_down_B_terrain_right_4_back.activeSelf);
		Assert.True(back.terrain_down_A_terrain_left_4_back.activeSelf);
		Play.Contact("OnTriggerExit2D", region.gameObject, region.box_up_down_4_region);
		Engine.Step();
		Assert.False(back.terrain_down_A_box_right_4_back.activeSelf);
		Assert.True(back.terrain_down_B_terrain_right_4_back.activeSelf);
	}

	/// <summary>
	/// The prismatic fades, and then its door opens while the player stands in it; Back_5 hides the
	/// lower prismatic and third pieces; boxes in regions swap lower terrain; the cloud swings and
	/// carries the player.
	/// </summary>
	[Fact]
	public void X5()
	{
		CloudMove_5 cloud = null;
		// A speed of 1 swings the cloud to x = 1.2 after 59 steps, -1.2 after 120 more and 0 after
		// 60 more.
		Level level = new Level(5, built => {
			cloud = (CloudMove_5)built.Add("CloudMove", Program.Blank("CloudMove"));
			cloud.speed_5_cloudmove = 1f;
		});
		Prismatic_5 prismatic = (Prismatic_5)level["Prismatic"];
		Door_5 door = (Door_5)level["Door"];
		Back_5 back = (Back_5)level["Back"];

		Engine.Step(59);
		Assert.Equal(1.2f, cloud.transform.position.x, 3);
		Engine.Step(120);
		Assert.Equal(-1.2f, cloud.transform.position.x, 3);
		Engine.Step(60);
		Assert.Equal(0f, cloud.transform.position.x, 3);
		Engine.Step(21);
		float x = level.player.transform.position.x;
		// Twenty steps of staying on the cloud carry the player 0.4, 0.02 per step; without the
		// contact, 60 more steps add nothing.
		for (int i = 0; i < 20; i++) {
			Play.Contact("OnTriggerStay2D", cloud.gameObject, level.player);
			Engine.Step();
		}
		Assert.Equal(x + 0.4f, level.player.transform.position.x, 3);
		Engine.Step(60);
		Assert.Equal(x + 0.4f, level.player.transform.position.x, 3);
		Assert.Equal(0.4f, cloud.transform.position.x, 3);

		// Standing in the door keeps pdoor shown until the prismatic has gone, 44 to 47 steps
		// after entry; from then on staying hides it and exiting shows it again.
		Play.Contact("OnTriggerStay2D", door.gameObject, level.player);
		Assert.True(door.pdoor_5_door.activeSelf);
		// One step after entry, the light is on, one sound has played and Back_5 has hidden the
		// lower prismatic and both third pieces.
		level.Enter(prismatic.gameObject);
		Engine.Step();
		Assert.True(prismatic.heartLight_5_prismatic.activeSelf);
		Assert.Single(level.player.GetComponent<AudioSource>().played);
		Assert.False(back.prismatic_down_5_back.activeSelf);
		Assert.False(back.terrain_up_3_5_back.activeSelf);
		Assert.False(back.terrain_down_3_5_back.activeSelf);
		Play.Contact("OnTriggerStay2D", door.gameObject, level.player);
		Assert.True(door.pdoor_5_door.activeSelf);
		Assert.InRange(Program.Until(() => !prismatic.gameObject.activeSelf), 44, 47);
		Play.Contact("OnTriggerStay2D", door.gameObject, level.player);
		Assert.False(door.pdoor_5_door.activeSelf);
		Play.Contact("OnTriggerExit2D", door.gameObject, level.player);
		Assert.True(door.pdoor_5_door.activeSelf);

		Region_5 region = back.region_2_5_back.GetComponent<Region_5>();
		// The region's own box shows box_2_5 and swaps terrain_down_4_5 for terrain_down_5_5; its
		// exit reverses them.
		Play.Contact("OnTriggerStay2D", region.gameObject, region.box_5_region);
		Engine.Step();
		Assert.True(back.box_2_5_back.activeSelf);
		Assert.False(back.terrain_down_4_5_back.activeSelf);
		Assert.True(back.terrain_down_5_5_back.activeSelf);
		Play.Contact("OnTriggerExit2D", region.gameObject, region.box_5_region);
		Engine.Step();
		Assert.False(back.box_2_5_back.activeSelf);
		Assert.True(back.terrain_down_4_5_back.activeSelf);
	}

	/// <summary>
	/// The triangle fades and sets the barbs rising and falling in turn; the cloud pickup fades its two
	/// clouds in; the door's collider hides while the player is inside; stones and wood as in level 2;
	/// Back_6 hides the lower copies.
	/// </summary>
	[Fact]
	public void X6()
	{
		Barb_6 barb = null;
		Door_6 door = null;
		Stone_6 stone = null;
		GameObject wood = null;
		Level level = new Level(6, built => {
			// The barb is pointed at the level's Triangle; a door, three stones in a
			// StoneControl_6 and a wood are added for the later checks.
			barb = (Barb_6)built.Add("Barb", new GameObject("Barb"));
			barb.triangle_up_6_barb = built["Triangle"].gameObject;
			door = (Door_6)built.Add("Door", Program.Blank("Door"));
			StoneControl_6 control = (StoneControl_6)built.Add("StoneControl", new GameObject("StoneControl"));
			stone = (Stone_6)built.Add("Stone", Program.Blank("Stone1"));
			control.stone_1_6_stoneControl = stone.gameObject;
			control.stone_2_6_stoneControl = built.Add("Stone", Program.Blank("Stone2")).gameObject;
			control.stone_3_6_stoneControl = built.Add("Stone", Program.Blank("Stone3")).gameObject;
			wood = built.Add("Wood", Program.Blank("Wood")).gameObject;
		});
		Triangle_6 triangle = (Triangle_6)level["Triangle"];
		Cloud_6 cloud = (Cloud_6)level["Cloud"];
		Back_6 back = (Back_6)level["Back"];
		GameObject first = barb.terrain_up_3_6_barb, second = barb.terrain_up_4_6_barb, third = barb.terrain_up_5_6_barb;

		Engine.Step(10);
		Assert.Equal(0f, first.transform.position.y);
		level.Enter(triangle.gameObject);
		// The first barb climbs 0.02 per step, reaching 0.82 after 41 steps, while the second has
		// reached 0.22 and the third still waits at 0.
		Engine.Step();
		Assert.True(triangle.triangleLight_6_triangle.activeSelf);
		Assert.False(back.triangle_down_6_back.activeSelf);
		Assert.Equal(0.02f, first.transform.position.y, 3);
		Engine.Step(40);
		Assert.Equal(0.82f, first.transform.position.y, 3);
		Assert.Equal(0.22f, second.transform.position.y, 3);
		Assert.Equal(0f, third.transform.position.y, 3);
		// 70 steps later the triangle is gone, the first barb is back at 0, the second is at 0.6
		// and the third at 0.82.
		Engine.Step(70);
		Assert.False(triangle.gameObject.activeSelf);
		Assert.Equal(0f, first.transform.position.y, 3);
		Assert.Equal(0.6f, second.transform.position.y, 3);
		Assert.Equal(0.82f, third.transform.position.y, 3);

		level.Enter(cloud.gameObject);
		// One step after pickup the first cloud is shown and the second reads 0.12 alpha; when the
		// pickup hides, the first is above 0.95.
		Engine.Step();
		Assert.True(cloud.cloud_1_6_cloud.activeSelf);
		Assert.Equal(0.12f, Play.Alpha(cloud.cloud_2_6_cloud), 3);
		Assert.False(back.cloud_down_6_back.activeSelf);
		Program.Until(() => !cloud.gameObject.activeSelf);
		Assert.True(Play.Alpha(cloud.cloud_1_6_cloud) > 0.95f);

		Play.Contact("OnTriggerStay2D", door.gameObject, level.player);
		Assert.False(door.doorCollider_6_door.activeSelf);
		Play.Contact("OnTriggerExit2D", door.gameObject, level.player);
		Assert.True(door.doorCollider_6_door.activeSelf);

		level.Enter(stone.gameObject);
		level.Enter(wood);
		// Level 6's wood waits longer than level 2's, gaining its Rigidbody2D on the 61st step, by
		// which time the stone has hidden; the stone returns 58 to 60 steps later and the wood
		// hides 46 to 50 steps after that.
		Engine.Step(60);
		Assert.Null(wood.GetComponent<Rigidbody2D>());
		Engine.Step();
		Assert.NotNull(wood.GetComponent<Rigidbody2D>());
		Assert.False(stone.gameObject.activeSelf);
		Assert.InRange(Program.Until(() => stone.gameObject.activeSelf), 58, 60);
		Assert.InRange(Program.Until(() => !wood.activeSelf), 46, 50);
		Assert.True(Play.Alpha(wood) <= 0.1f);
	}
}
