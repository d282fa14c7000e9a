// Jobs 11-25 of JOBS.md: the puzzles, the moving parts and the device scripts, each in a stage that holds
// only what its job looks up besides the stage's own objects.
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class Puzzles {
	static void stage(Action objects) { Play.open("St1", () => { Scenes.stage(1); objects(); }); }

	/// <summary>
	/// Boxes name1 to nameN stand at x = -3.6 + 1.2 i: four of them at -2.4, -1.2, 0 and 1.2, while
	/// a fifth reaches 2.4.
	/// </summary>
	static void row(string name, int count, Action<GameObject> add, float y = 0f) {
		for (var i = 1; i <= count; i++) add(Scenes.box(name + i, new Vector3(-3.6f + i * 1.2f, y, 0f)));
	}

	static void tap_all(string name, params int[] order) {
		foreach (var i in order) {
			Play.tap_on(name + i);
			Host.run(0.6f);
		}
	}

	static void woods() {
		stage(() => {
			row("obj_wood", 4, obj => obj.AddComponent<obj_wood>());
			Host.make("obj_gate1", new Vector3(0f, 0f, 3f));
		});
	}

	[Fact]
	public void wooden_blocks_pushed_in_order_open_the_gate_and_clear() {
		woods();
		tap_all("obj_wood", 1, 2, 3, 4);
		Host.run(5.5f);
		Assert.Equal(-5.65f, Play.at("obj_gate1").y, 3);
		Assert.True(Play.cleared(1));
	}

	[Fact]
	public void wooden_blocks_in_a_wrong_order_come_back_out_and_can_be_pushed_again() {
		woods();
		// After the wrong order, 1 s is enough for all four blocks to be back at z 0 with the gate
		// unmoved, and the right order still works afterwards.
		tap_all("obj_wood", 2, 1, 3, 4);
		Host.run(1f);
		for (var i = 1; i <= 4; i++) Assert.Equal(0f, Play.at("obj_wood" + i).z, 3);
		Assert.Equal(0f, Play.at("obj_gate1").y);
		tap_all("obj_wood", 1, 2, 3, 4);
		Host.run(5.5f);
		Assert.True(Play.cleared(1));
	}

	[Theory]
	[InlineData(new[] { 1, 2, 3, 4, 5 }, 3f)]
	[InlineData(new[] { 2, 1, 3, 4, 5 }, 0f)]
	public void push_switches_open_the_door_only_in_order(int[] order, float door_y) {
		stage(() => {
			row("obj_switch", 5, obj => {
				obj.AddComponent<co_obj_switch>().pos_puch_z = 0.1f;
				obj.AddComponent<obj_push_cnt>();
			});
			Scenes.box("ObjDoor", new Vector3(0f, 0f, 4f), "Untagged").AddComponent<co_obj_door>().open_move_y = 3f;
		});
		tap_all("obj_switch", order);
		Host.run(5.5f);
		// Out of order the door stays at y 0 and the stage is not cleared. door_y != 0 ties the
		// two together.
		Assert.Equal(door_y, Play.at("ObjDoor").y, 3);
		Assert.Equal(door_y != 0f, Play.cleared(1));
		GameObject.Find("obj_switch1").SendMessage("myreset");
		Host.run(0.1f);
		Assert.Equal(0f, Play.at("obj_switch1").z, 3);
	}

	static void stands() {
		stage(() => {
			row("air_dai", 4, obj => obj.AddComponent<air_dai>(), -1.5f);
			// Every object tagged tgt_obj at this point is retagged tgt_air, and the balls made
			// after it keep the tag Scenes.box gives them.
			foreach (var stand in GameObject.FindGameObjectsWithTag("tgt_obj")) stand.tag = "tgt_air";
			row("ball", 4, obj => {
				// The item index comes from the name: ball3.Substring(4) is 3, so ball i is item i
				// and goes to slot i.
				obj.AddComponent<obj_ballitem>().my_item_idx = int.Parse(obj.name.Substring(4));
				obj.GetComponent<BoxCollider>().size = new Vector3(1.2f, 1.2f, 1.2f);
			}, 1f);
			Scenes.box("obj_door", new Vector3(0f, 0f, 4f), "Untagged").AddComponent<co_obj_door>().open_move_y = 3f;
		});
	}

	/// <summary>
	/// Picks the ball up, waits two frames, selects the ball's slot and taps the stand to put the
	/// ball there.
	/// </summary>
	static void put(int ball, int stand) {
		Play.tap_on("ball" + ball);
		Host.run(0.04f);
		Play.select(ball);
		Play.tap_on("air_dai" + stand);
	}

	[Fact]
	public void balls_on_their_stands_open_the_door_and_clear() {
		stands();
		for (var i = 1; i <= 4; i++) put(i, i);
		Assert.Equal(Play.at("air_dai3").x, Play.at("ball3").x);
		Host.run(5.5f);
		Assert.Equal(3f, Play.at("obj_door").y, 3);
		Assert.True(Play.cleared(1));
	}

	[Fact]
	public void a_ball_on_a_wrong_stand_keeps_the_door_and_one_taken_back_frees_its_stand() {
		stands();
		// Balls 1 and 2 swap places, so the door stays shut. Tapping ball3 again takes it back
		// into slot 3 and clears its stand's now_ball_idx.
		put(1, 2);
		put(2, 1);
		put(3, 3);
		put(4, 4);
		Host.run(5.5f);
		Assert.Equal(0f, Play.at("obj_door").y);
		Play.tap_on("ball3");
		Assert.Equal(0, Play.find<air_dai>("air_dai3").now_ball_idx);
		Assert.NotNull(GameObject.Find("img_item3"));
	}

	[Fact]
	public void a_picked_block_opens_the_block_stands_and_one_takes_item_1() {
		stage(() => {
			Scenes.box("block", new Vector3(0f, 1.5f, 0f)).AddComponent<obj_get_item>().my_item_idx = 1;
			row("obj_air", 3, obj => {
				obj.AddComponent<obj_air>();
				obj.GetComponent<BoxCollider>().enabled = false;
			}, -1.5f);
		});
		Play.tap_on("block");
		Host.run(0.04f);
		// Picking up the block turns on the stands' boxes. They were disabled and so out of the
		// ray's reach.
		Assert.True(Play.find<BoxCollider>("obj_air3").enabled);
		Play.select(1);
		Play.tap_on("obj_air2");
		Assert.Equal(Play.at("obj_air2").x, Play.at("block").x);
		Assert.Null(GameObject.Find("img_item1"));
		Assert.False(Play.find<BoxCollider>("obj_air2").enabled);
	}

	[Fact]
	public void co_air_set_takes_only_the_items_it_lists() {
		stage(() => {
			// Substring(5) of block1 is 1, so block i holds item i. The set lists only item 2.
			row("block", 2, obj => obj.AddComponent<co_obj_get>().my_item_idx = int.Parse(obj.name.Substring(5)), 1.5f);
			Scenes.box("air_set", new Vector3(0f, -1.5f, 0f)).AddComponent<co_air_set>().set_item_idx_s = new[] { 2 };
		});
		Play.tap_on("block1");
		Play.tap_on("block2");
		Host.run(0.04f);
		Play.select(1);
		Play.tap_on("air_set");
		Assert.Equal(0, Play.find<co_air_set>("air_set").my_now_item_idx);
		Assert.NotNull(GameObject.Find("img_item1"));
		Play.select(2);
		Play.tap_on("air_set");
		Assert.Equal(2, Play.find<co_air_set>("air_set").my_now_item_idx);
		Assert.Equal(-1.5f, Play.at("block2").y);
	}

	static void updown(Action<GameObject> add) {
		stage(() => {
			var target = Host.make("target", new Vector3(0f, 2f, 3f));
			add(target);
			Scenes.box("switch", new Vector3(0f, -1f, 0f)).AddComponent<_obj_switch_updown>().tgt_obj = target;
		});
	}

	[Fact]
	public void the_updown_switch_moves_the_roof_down_down_up_and_waits_for_it() {
		updown(target => target.AddComponent<obj_roof>());
		// Each round is a tap, 1 s with the switch pressed in at z 0.2, a second tap during the
		// move, then 3 s. y goes 2, 1.25, 0.5, 2: one step per round, 0.75 down twice and then 1.5
		// up, which the second tap must not add to.
		foreach (var y in new[] { 1.25f, 0.5f, 2f }) {
			Play.tap_on("switch");
			Host.run(1f);
			Assert.Equal(0.2f, Play.at("switch").z, 3);
			Play.tap_on("switch");
			Host.run(3f);
			Assert.Equal(y, Play.at("target").y, 3);
			Assert.Equal(0f, Play.at("switch").z, 3);
		}
	}

	[Fact]
	public void the_updown_switch_moves_the_cart_out_and_back() {
		updown(target => target.AddComponent<co_obj_cart>().open_move_x = 1f);
		foreach (var x in new[] { 1f, 0f }) {
			Play.tap_on("switch");
			Host.run(11f);
			Assert.Equal(x, Play.at("target").x, 3);
		}
	}

	[Fact]
	public void the_roof_button_sinks_slides_the_roof_and_clears() {
		stage(() => Scenes.box("obj_roof_btn", new Vector3(0f, -1f, 0f)).AddComponent<obj_roof_btn>().tgt_roof = Host.make("roof", new Vector3(0f, 3f, 2f)));
		Play.tap_on("obj_roof_btn");
		// The button sinks 0.1 from y -1. At 7.4 s after the tap nothing is cleared yet; by 7.6 s
		// the roof is at z 0.75 and the stage is cleared.
		Host.run(7.4f);
		Assert.Equal(-0.9f, Play.at("obj_roof_btn").y, 3);
		Assert.False(Play.cleared(1));
		Host.run(0.2f);
		Assert.Equal(0.75f, Play.at("roof").z, 3);
		Assert.True(Play.cleared(1));
	}

	[Fact]
	public void the_lift_switch_raises_its_lift_and_is_usable_again_after_25_s() {
		stage(() => {
			Scenes.box("obj_st4_switch", new Vector3(0f, -1f, 0f)).AddComponent<obj_st4_switch>().my_tgt_idx = 1;
			Host.make("obj_souti1").AddComponent<obj_souti>();
		});
		Play.tap_on("obj_st4_switch");
		Host.run(11f);
		Assert.Equal(3f, Play.at("obj_souti1").y, 3);
		Assert.Equal(-0.2f, Play.at("obj_st4_switch").x, 3);
		// The taps fall near 0.06 s, 24.08 s and 25.6 s on the clock. The second one, before 25 s,
		// leaves both the switch and the lift alone, while the third raises the lift again.
		Host.run(13f);
		Assert.Equal(0f, Play.at("obj_souti1").y, 3);
		Play.tap_on("obj_st4_switch");
		Host.run(1.5f);
		Assert.Equal(0f, Play.at("obj_st4_switch").x, 3);
		Assert.Equal(0f, Play.at("obj_souti1").y, 3);
		Play.tap_on("obj_st4_switch");
		Host.run(11f);
		Assert.Equal(3f, Play.at("obj_souti1").y, 3);
	}

	[Fact]
	public void a_ball_hitting_the_switch_opens_the_door_and_clears() {
		stage(() => {
			// The ball falls under Physics.step's gravity onto the switch below it. The landing
			// stops the ball and sends OnCollisionEnter to both objects once.
			Scenes.box("switch", new Vector3(0f, -1f, 2f), "Untagged").AddComponent<obj_door_switch_st4>();
			Host.make("door", new Vector3(0f, 0f, 4f)).AddComponent<do_move>();
			Scenes.box("ball", new Vector3(0f, 1f, 2f), "Untagged").AddComponent<Rigidbody>();
		});
		Host.run(6.2f);
		Assert.Equal(0.2f, Play.at("switch").x, 3);
		Assert.Equal(1.5f, Play.at("door").x, 3);
		Assert.True(Play.cleared(1));
	}

	static void dominoes(string falling) {
		stage(() => {
			Scenes.box("domino", Vector3.zero).AddComponent<obj_domino>();
			// The falling body lands on the domino door from above. Its name, obj_rock_last or
			// obj_rock, decides whether the door counts it.
			Scenes.box("domino_door", new Vector3(3f, -1f, 2f), "Untagged").AddComponent<obj_domino_door>();
			Scenes.box(falling, new Vector3(3f, 1f, 2f), "Untagged").AddComponent<Rigidbody>();
		});
	}

	[Fact]
	public void a_tapped_domino_turns_and_the_last_rock_on_the_door_clears() {
		dominoes("obj_rock_last");
		Play.tap_on("domino");
		// The tapped domino turns 45 degrees about the up axis at once. The clear comes between
		// 2.2 and 2.6 s after the tap.
		Assert.Equal(Quaternion.AngleAxis(45f, Vector3.up).y, Play.find<Transform>("domino").rotation.y, 4);
		Host.run(2.2f);
		Assert.False(Play.cleared(1));
		Host.run(0.4f);
		Assert.True(Play.cleared(1));
	}

	[Fact]
	public void a_hit_domino_stays_and_the_door_ignores_other_bodies() {
		dominoes("obj_rock");
		// The stone starts above the domino and falls onto it during the second before the tap.
		// After that hit, the tap must not turn the domino.
		Scenes.box("stone", new Vector3(0f, 1.5f, 0f)).AddComponent<Rigidbody>();
		Host.run(1f);
		Play.tap_on("domino");
		Host.run(3f);
		Assert.Equal(0f, Play.find<Transform>("domino").rotation.y);
		Assert.False(Play.cleared(1));
	}

	static void rolling(float floor_y) {
		stage(() => {
			// The floor is 40 by 40 and one unit high, with its top at floor_y + 0.5. The path
			// points alternate z 0 and 2 through i % 2 * 2, so pos5 is at x 5, z 2.
			Scenes.box("floor", new Vector3(0f, floor_y, 0f), "Untagged").GetComponent<BoxCollider>().size = new Vector3(40f, 1f, 40f);
			Scenes.box("ball", new Vector3(0f, -1.5f, 0f), "Untagged").AddComponent<obj_moveball>().gameObject.AddComponent<Rigidbody>();
			for (var i = 0; i < 6; i++) Host.make("pos" + i, new Vector3(i, 0f, i % 2 * 2f));
		});
	}

	[Fact]
	public void a_ball_at_rest_below_2_3_rolls_along_its_path_7_s_later() {
		// The floor at -3.5 rests the ball half a unit lower than the one at -3 in the theory
		// below. Physics.step zeroes a body's velocity on each landing, so the ball on the floor
		// ends every step at speed 0. The roll starts between 7.2 and 7.7 s after the open.
		rolling(-3.5f);
		Host.run(7.2f);
		Assert.Equal(0f, Play.at("ball").x);
		Host.run(0.5f);
		Assert.True(Play.at("ball").x > 0f);
		Host.run(50f);
		Assert.Equal(5f, Play.at("ball").x, 3);
		Assert.Equal(2f, Play.at("ball").z, 3);
	}

	[Theory]
	[InlineData(-3f)]
	[InlineData(-1000f)]
	public void a_ball_above_2_3_or_still_falling_does_not_roll(float floor_y) {
		rolling(floor_y);
		// With the floor at -1000 the ball is still falling after 10 s: free fall covers about 0.5
		// × 9.81 × 100 = 490 units, far short of the floor top at -999.5.
		Host.run(10f);
		Assert.Equal(0f, Play.at("ball").x);
	}

	[Theory]
	[InlineData(typeof(obj_box))]
	[InlineData(typeof(buckettouch))]
	public void a_box_or_bucket_below_0_is_kicked_up(Type kicked) {
		stage(() => {
			// The float in the name gives box-1 and box1. Neither body has gravity, so only a kick
			// can change its velocity.
			foreach (var y in new[] { -1f, 1f }) {
				var obj = Scenes.box("box" + y, new Vector3(0f, y, 0f));
				Play.add(obj, kicked);
				obj.AddComponent<Rigidbody>().useGravity = false;
			}
		});
		Play.tap_on("box1");
		Assert.Equal(0f, Play.find<Rigidbody>("box1").velocity.y);
		Play.tap_on("box-1");
		Assert.True(Play.find<Rigidbody>("box-1").velocity.y > 0f);
		Assert.NotEqual(0f, Play.find<Rigidbody>("box-1").velocity.x);
	}

	[Fact]
	public void tapping_a_low_obj03_pushes_the_touch_body() {
		stage(() => {
			Scenes.box("low", new Vector3(0f, -1f, 0f), "obj03");
			Scenes.box("high", new Vector3(2f, 1f, 0f), "obj03");
			// Only the obj03 box placed low pushes the body, giving it velocity 4 up and 3 along
			// z.
			Host.make("body", new Vector3(0f, 0f, 8f)).AddComponent<touch>().gameObject.AddComponent<Rigidbody>().useGravity = false;
		});
		Play.tap_on("high");
		Assert.Equal(0f, Play.find<Rigidbody>("body").velocity.z);
		Play.tap_on("low");
		Assert.Equal(3f, Play.find<Rigidbody>("body").velocity.z, 3);
		Assert.Equal(4f, Play.find<Rigidbody>("body").velocity.y, 3);
	}

	[Fact]
	public void the_rock_is_grabbed_to_the_origin_then_thrown_along_the_tap() {
		stage(() => {
			Scenes.box("grip", new Vector3(0f, -1f, 0f), "obj01");
			// The rock has gravity on, yet after the grab it sits at the origin. The throw then
			// follows the tap's ray times 17 with gravity back on.
			Host.make("rock", new Vector3(3f, 0f, 3f)).AddComponent<rock>().gameObject.AddComponent<Rigidbody>();
		});
		Play.tap_on("grip");
		Host.run(0.5f);
		Assert.Equal(0f, Play.at("rock").x + Play.at("rock").y + Play.at("rock").z);
		var screen = new Vector3(200f, 300f, 0f);
		Host.tap(screen);
		Assert.Equal(Camera.main.ScreenPointToRay(screen).direction.x * 17f, Play.find<Rigidbody>("rock").velocity.x, 3);
		Assert.True(Play.find<Rigidbody>("rock").useGravity);
	}

	[Fact]
	public void the_first_key_hides_itself_and_then_the_keyhole_slides_its_door() {
		stage(() => {
			Host.make("scenemaster").AddComponent<myscene>();
			// The key is a child of key_root and the keyhole a child of the door. So taking the
			// key removes key_root, and the door is the object whose x moves.
			Scenes.box("key", new Vector3(-1.5f, 0f, 0f), "obj02", Host.make("key_root").transform).AddComponent<key>();
			Scenes.box("keyhole", new Vector3(1.5f, 0f, 0f), "obj04", Host.make("door", new Vector3(0f, 0f, 3f)).transform).AddComponent<keyhole>();
		});
		// Before the key is taken, the keyhole leaves the door in place for 4 s. After it, myscene
		// holds item_idx 2 and the door reaches x 1 within 3.4 s.
		Play.tap_on("keyhole");
		Host.run(4f);
		Assert.Equal(0f, Play.at("door").x);
		Play.tap_on("key");
		Assert.Null(GameObject.Find("key_root"));
		Assert.Equal(2, Play.find<myscene>("scenemaster").item_idx);
		Play.tap_on("keyhole");
		Host.run(3.4f);
		Assert.Equal(1f, Play.at("door").x, 3);
	}

	[Fact]
	public void the_cart_goes_round_four_corners_for_ever() {
		// The build holds only the cart. It runs a square of side 3.6, one corner every 20 s, and
		// the fifth check shows it starting round again.
		Play.open("St1", () => Host.make("cart", new Vector3(-1.8f, 0f, -1.8f)).AddComponent<obj_cart>());
		foreach (var (x, z) in new[] { (1.8f, -1.8f), (1.8f, 1.8f), (-1.8f, 1.8f), (-1.8f, -1.8f), (1.8f, -1.8f) }) {
			Host.run(20f);
			Assert.Equal(x, Play.at("cart").x, 0.01f);
			Assert.Equal(z, Play.at("cart").z, 0.01f);
		}
	}

	[Fact]
	public void the_camera_turns_with_the_gyro_and_a_sound_plays() {
		Play.open("St1", () => {
			Host.make("cam").AddComponent<gyro>();
			Scenes.sound("sound_x");
		});
		// Play.open's reset gives Input a new Gyroscope, so the attitude is set after it. One
		// frame later the camera is the attitude between a 90 degree turn about x on the left and
		// 180 about z on the right.
		Input.gyro.attitude = Quaternion.AngleAxis(30f, Vector3.up);
		Host.run(0.02f);
		Assert.True(Input.gyro.enabled);
		Assert.Equal(Quaternion.AngleAxis(90f, Vector3.right) * Input.gyro.attitude * Quaternion.AngleAxis(180f, Vector3.forward), Play.find<Transform>("cam").rotation);
		GameObject.Find("sound_x").SendMessage("play_sound");
		Assert.Equal(1, Play.played("sound_x"));
	}

	[Theory]
	[InlineData("en-US", "en")]
	[InlineData("ja-JP", "ja")]
	public void the_english_sprite_shows_unless_the_machine_is_japanese(string culture, string shown) {
		var before = CultureInfo.CurrentUICulture;
		// Application.systemLanguage reads the UI culture's name, so en-US gives English and ja-JP
		// Japanese. The culture is put back in finally, and the assembly attribute in Play.cs runs
		// the tests one at a time.
		CultureInfo.CurrentUICulture = new CultureInfo(culture);
		try {
			Play.open("St1", () => {
				var image = Scenes.image("title");
				image.sprite = Scenes.sprite("ja");
				image.gameObject.AddComponent<_img_en>().img_en = Scenes.sprite("en");
			});
			Assert.Equal(shown, Play.find<Image>("title").sprite.name);
		} finally {
			CultureInfo.CurrentUICulture = before;
		}
	}
}
