// The host's part for the scenes LoadingScene, StartScene and St1: each builder makes the objects that the
// scripts look up, attaches the project's components and sets their inspector fields. Blank sprites stand in
// for the art.
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public static class Scenes {
	/// <summary>
	/// Each scene name is tied to its builder, so a name passed to Application.LoadLevel must match
	/// one of these three.
	/// </summary>
	public static void register() {
		Host.scene("LoadingScene", loading_scene);
		Host.scene("StartScene", start_scene);
		Host.scene("St1", st1);
	}

	public static Sprite sprite(string name) => new Sprite { name = name };

	/// <summary>
	/// The object sits at the default zero position with the Untagged tag. A parent, when given,
	/// makes it a child, as the lock icons under the stage buttons are.
	/// </summary>
	public static Image image(string name, Transform parent = null) => Host.make(name, default, "Untagged", parent).AddComponent<Image>();

	public static AudioSource sound(string name) {
		var obj = Host.make(name);
		obj.AddComponent<co_sound>();
		return obj.AddComponent<AudioSource>();
	}

	public static void loading_scene() {
		Host.make("LoadingScene").AddComponent<LoadingScene>();
		Host.make("obj_room_loading").AddComponent<obj_room_loading>().angle = new Vector3(0f, 30f, 0f);
	}

	public static void start_scene() {
		sound("sound_click");
		var start = Host.make("StartScene").AddComponent<StartScene>();
		start.img_loading = image("img_loading");
		start.img_tit = image("img_tit");
		start.tmp_btn_open = sprite("btn_open");
		start.tmp_img_lock = sprite("img_lock");
		start.tmp_img_fin = sprite("img_fin");
		start.tmp_btn_fin = sprite("btn_fin");
		// Ten buttons, btn_st1 to btn_st10, are built here. Each has a Button, a btn_st whose
		// my_idx is its 1-based stage number, and a child img_lock image. Program later reads each
		// button's sprite and interactable flag to call the stage cleared, playable or locked.
		for (var i = 1; i <= 10; i++) {
			var btn = image("btn_st" + i);
			btn.gameObject.AddComponent<Button>();
			btn.gameObject.AddComponent<btn_st>().my_idx = i;
			image("img_lock", btn.transform);
		}
		image("btn_new");
	}

	// the in-stage objects that every stage has: camera, item bar, menu, clear effect and sounds
	public static scene_master stage(int st_idx) {
		Host.make("Main Camera", new Vector3(0f, 1f, -6f)).AddComponent<Camera>();
		Host.make("EventSystem").AddComponent<EventSystem>();
		var sm = Host.make("scene_master").AddComponent<scene_master>();
		sm.my_st_idx = st_idx;
		// The sprite index is one less than the slot number: slot 1 takes img_chg_btn_s[0], named
		// item1.
		sm.img_chg_btn_s = new Sprite[5];
		for (var i = 1; i <= 5; i++) {
			sm.img_chg_btn_s[i - 1] = sprite("item" + i);
			// The slots run along y = -3 at x = -4 + i, so slot 1 sits at x = -3 and slot 5 at x =
			// 1.
			var slot = Host.make("img_item" + i, new Vector3(-4f + i, -3f, 0f));
			slot.AddComponent<Image>();
			slot.AddComponent<btn_script>().my_idx = i;
		}
		Host.make("selmark");
		image("eff_clear");
		sound("sound_clear");
		sound("sound_click_item");
		Host.make("item_master").AddComponent<item_master>();
		Host.make("touch_master").AddComponent<touch_master>();
		Host.make("myui").AddComponent<myui>();
		Host.make("btn_home").AddComponent<btn_home>();
		Host.make("btn_eff_help");
		image("img_loading");
		return sm;
	}

	// a tappable box, as the stage's models are
	public static GameObject box(string name, Vector3 position, string tag = "tgt_obj", Transform parent = null) {
		var obj = Host.make(name, position, tag, parent);
		obj.AddComponent<BoxCollider>();
		return obj;
	}

	public static void st1() {
		stage(1);
		// The key's item index 1 matches the keyhole's item_key_idx 1. The keyhole is linked to
		// the door, which is tagged Untagged rather than tgt_obj.
		var key = box("obj_key", new Vector3(-1.5f, 0f, 0f)).AddComponent<co_obj_get>();
		key.my_item_idx = 1;
		var door = box("obj_door", new Vector3(0f, 0f, 2f), "Untagged").AddComponent<co_obj_door>();
		door.open_move_x = 2f;
		var keyhole = box("obj_keyhole", new Vector3(1.5f, 0f, 0f)).AddComponent<co_obj_keyhole>();
		keyhole.item_key_idx = 1;
		keyhole.tgt_door_obj = door.gameObject;
	}
}
