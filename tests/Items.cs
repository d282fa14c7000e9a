// Jobs 7-10 of JOBS.md: taps turned into rays by touch_master, the item bar, throws and doors with items.
using System;
using UnityEngine;
using Xunit;

public class Items {
	// stage 1's key and keyhole, and a second key (item 2) for the wrong one
	static void st1() {
		Play.open("St1", () => {
			Scenes.st1();
			Scenes.box("obj_key2", new Vector3(-1.5f, 1.5f, 0f)).AddComponent<co_obj_get>().my_item_idx = 2;
		});
	}

	[Fact]
	public void a_tap_sends_mytouch_to_the_tagged_object_under_it() {
		st1();
		Scenes.box("obj_air", new Vector3(0f, -1f, 0f), "tgt_air").AddComponent<obj_domino>();
		// Play.tap_on projects the object's position to the screen through the main camera and
		// holds the mouse down there for one frame.
		Play.tap_on("obj_key");
		Assert.Null(GameObject.Find("obj_key"));
		Play.tap_on("obj_air");
		Assert.NotEqual(0f, Play.find<Transform>("obj_air").rotation.y);
	}

	[Fact]
	public void taps_over_ui_upward_on_other_tags_or_on_nothing_do_nothing() {
		st1();
		// Four taps must leave everything alone: one flagged as over the UI, one on obj_high at y
		// 4, one on an Untagged box and one near the screen corner. Boxes made after the build get
		// awake and Start in the tap's own frame, before Update.
		Host.tap(Host.screen_point(Play.at("obj_key")), true);
		Scenes.box("obj_high", new Vector3(0f, 4f, 0f)).AddComponent<co_obj_get>();
		Play.tap_on("obj_high");
		Scenes.box("obj_plain", new Vector3(0f, -1f, 0f), "Untagged").AddComponent<co_obj_get>();
		Play.tap_on("obj_plain");
		Host.tap(new Vector3(5f, 5f, 0f));
		foreach (var name in new[] { "obj_key", "obj_high", "obj_plain" }) Assert.NotNull(GameObject.Find(name));
		Assert.Null(GameObject.Find("img_item1"));
	}

	[Theory]
	[InlineData(typeof(co_obj_get), 3)]
	[InlineData(typeof(obj_key), 3)]
	[InlineData(typeof(obj_ballitem), 3)]
	[InlineData(typeof(obj_get_item), 3)]
	[InlineData(typeof(obj_rock), 1)]
	[InlineData(typeof(touchsmallkey), 1)]
	public void picking_up_hides_the_item_and_shows_its_slot(Type picker, int slot) {
		Play.open("St1", () => {
			Scenes.stage(1);
			var item = Scenes.box("item", Vector3.zero);
			var component = Play.add(item, picker);
			// The index is set only where the type has a public my_item_idx field. The slot column
			// says where each picker's item lands, and only the slot 1 pickers also leave that
			// slot selected.
			picker.GetField("my_item_idx")?.SetValue(component, 3);
			// Physics.Raycast skips disabled boxes, so these three can never take the tap.
			for (var i = 1; i <= 3; i++) Scenes.box("obj_air" + i, new Vector3(i, 3f, 0f)).GetComponent<BoxCollider>().enabled = false;
		});
		Play.tap_on("item");
		Assert.Null(GameObject.Find("item"));
		Assert.NotNull(GameObject.Find("img_item" + slot));
		Assert.Equal(slot == 3 ? 0 : slot, Play.find<item_master>("item_master").chk_select_item_idx());
	}

	[Fact]
	public void the_item_bar_selects_a_slot_and_a_used_item_leaves_it() {
		st1();
		Play.tap_on("obj_key");
		Host.run(0.04f);
		Play.select(1);
		Assert.Equal(1, Play.played("sound_click_item"));
		Assert.Equal(Play.at("img_item1").x, Play.at("selmark").x);
		Play.find<item_master>("item_master").use_item();
		Assert.Null(GameObject.Find("img_item1"));
		Assert.Equal(0, Play.find<item_master>("item_master").chk_select_item_idx());
	}

	[Fact]
	public void an_empty_selected_slot_is_no_item_to_use_or_throw() {
		st1();
		Scenes.box("rock", new Vector3(1.5f, 1.5f, 0f)).AddComponent<obj_rock>().gameObject.AddComponent<Rigidbody>();
		var rock = GameObject.Find("rock");
		// The rock goes to slot 1 and key2 to slot 2. The second use_item finds slot 2 empty and
		// must use nothing, so the rock's slot survives. The keyhole, with no key selected, leaves
		// the door at z 2 even after 6 s, which is longer than the keyhole test waits.
		Play.tap_on("obj_key2");
		Play.tap_on("rock");
		Host.run(0.04f);
		Play.select(2);
		Play.find<item_master>("item_master").use_item();
		Play.find<item_master>("item_master").use_item();
		Play.tap_on("obj_keyhole");
		Host.run(6f);
		Assert.False(rock.activeInHierarchy);
		Assert.NotNull(GameObject.Find("img_item1"));
		Assert.Equal(2f, Play.at("obj_door").z);
	}

	[Theory]
	[InlineData(typeof(obj_rock), 1)]
	[InlineData(typeof(obj_ballitem), 2)]
	public void a_selected_rock_or_ball_is_thrown_along_the_tap(Type item_type, int typ) {
		Play.open("St1", () => {
			Scenes.stage(1);
			var ball = Scenes.box("item", new Vector3(2f, 0f, 0f));
			var component = Play.add(ball, item_type);
			item_type.GetField("my_item_idx")?.SetValue(component, 1);
			item_type.GetField("my_item_typ")?.SetValue(component, typ);
			ball.AddComponent<Rigidbody>().useGravity = false;
		});
		var item = GameObject.Find("item");
		Play.tap_on("item");
		Host.run(0.04f);
		Play.select(1);
		// The throw velocity is the camera ray through the tap point times 17. Its x and y are
		// read right after the tap frame.
		var screen = new Vector3(600f, 200f, 0f);
		Host.tap(screen);
		Assert.True(item.activeInHierarchy);
		Assert.Null(GameObject.Find("img_item1"));
		var ray = Camera.main.ScreenPointToRay(screen);
		var velocity = item.GetComponent<Rigidbody>().velocity;
		Assert.Equal(ray.direction.x * 17f, velocity.x, 3);
		Assert.Equal(ray.direction.y * 17f, velocity.y, 3);
		// Physics.step runs before Update, so the throw set in the tap's Update has not moved the
		// item yet. The next five frames of 0.02 s, without gravity, move z by velocity z times
		// 0.1, counting from z 0.
		Host.run(0.1f);
		Assert.Equal(ray.direction.z * 17f * 0.1f, item.transform.position.z, 2);
	}

	[Fact]
	public void the_keyhole_opens_its_door_only_with_its_key() {
		st1();
		// A tap with nothing selected and a tap with key2 both fail. The right key then clears the
		// stage between 5.2 and 5.4 s after the first right tap, with the door at x 2.
		Play.tap_on("obj_keyhole");
		Play.tap_on("obj_key2");
		Host.run(0.04f);
		Play.select(2);
		Play.tap_on("obj_keyhole");
		Play.tap_on("obj_key");
		Host.run(0.04f);
		Play.select(1);
		Play.tap_on("obj_keyhole");
		Play.tap_on("obj_keyhole");
		Host.run(5.2f);
		Assert.False(Play.cleared(1));
		Host.run(0.2f);
		Assert.Equal(2f, Play.at("obj_door").x, 3);
		Assert.True(Play.cleared(1));
	}

	[Theory]
	[InlineData(typeof(obj_door), 1)]
	[InlineData(typeof(obj_door_st2), 2)]
	public void a_door_slides_its_parent_with_its_item_and_clears(Type door_type, int item) {
		Play.open("St1", () => {
			Scenes.stage(1);
			var frame = Host.make("door_frame", new Vector3(0f, 0f, 2f));
			var door = Scenes.box("door", new Vector3(0f, 0f, 2f), "tgt_obj", frame.transform);
			Play.add(door, door_type);
			for (var i = 1; i <= 2; i++) Scenes.box("key" + i, new Vector3(-3f + i, -1f, 0f)).AddComponent<co_obj_get>().my_item_idx = i;
		});
		Play.tap_on("key1");
		Play.tap_on("key2");
		Host.run(0.04f);
		// Key i holds item i in slot i, so 3 - item selects the other key. The door frame, the
		// door's parent, must not move for it.
		Play.select(3 - item);
		Play.tap_on("door");
		Host.run(4f);
		Assert.Equal(0f, Play.at("door_frame").x);
		Play.select(item);
		Play.tap_on("door");
		Host.run(3.2f);
		Assert.False(Play.cleared(1));
		Host.run(0.2f);
		Assert.Equal(1f, Play.at("door_frame").x, 3);
		Assert.True(Play.cleared(1));
	}
}
