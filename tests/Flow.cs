// Jobs 1-6 of JOBS.md: the loading screen, the stage select, opening a stage, the links, the in-stage menu
// and the stage clear, through the example's scene builders.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class Flow {
	/// <summary>
	/// Play.open resets the host, which clears every saved int, so the cleared flags are written
	/// after it and the stage select is loaded again to be built with them; Play.cleared reads the
	/// same stt_st key.
	/// </summary>
	static void start_with(params int[] cleared) {
		Play.open("StartScene", Scenes.start_scene);
		foreach (var st in cleared) PlayerPrefs.SetInt("stt_st" + st, 1);
		Application.LoadLevel("StartScene");
		// 0.04 s at the 0.02 s step is two frames, and the first runs each new behaviour's Start
		// before any Update.
		Host.run(0.04f);
	}

	static bool playable(int st) => Play.find<Button>("btn_st" + st).interactable;

	[Fact]
	public void loading_screen_turns_its_room_and_opens_the_stage_select_after_7_s() {
		Play.open("LoadingScene", Scenes.loading_scene);
		// With the two frames Play.open ran, the room has turned for 52 frames, 1.04 s. Only the
		// quaternion's y part is compared, to three places, which for a turn about the up axis is
		// the sine of half the angle.
		Host.run(1f);
		var turned = Play.find<Transform>("obj_room_loading").rotation;
		Assert.Equal(Quaternion.AngleAxis(31.2f, Vector3.up).y, turned.y, 3);
		// The clock reads 6.84 s here and 7.04 s after the next 0.2 s, so the scene change has to
		// fall between the two.
		Host.run(5.8f);
		Assert.Equal("LoadingScene", Application.loadedLevelName);
		Host.run(0.2f);
		Assert.Equal("StartScene", Application.loadedLevelName);
	}

	[Fact]
	public void stage_select_shows_cleared_stages_and_locks() {
		start_with(1);
		var start = Play.find<StartScene>("StartScene");
		Assert.Same(start.tmp_btn_open, Play.find<Image>("btn_st1").sprite);
		Assert.Null(Play.find<Image>("btn_st2").sprite);
		// With one cleared stage, stages 1 to 4 are playable and 5 is locked, and only the locked
		// button's img_lock child shows the lock sprite.
		Assert.True(playable(4));
		Assert.False(playable(5));
		Assert.Same(start.tmp_img_lock, GameObject.Find("btn_st5").transform.Find("img_lock").GetComponent<Image>().sprite);
		Assert.Null(GameObject.Find("btn_st4").transform.Find("img_lock").GetComponent<Image>().sprite);
		Assert.Null(Play.find<Image>("img_tit").sprite);
		Assert.Null(GameObject.Find("img_loading"));
	}

	// stage N > 4 is playable once at least N-3 of stages 1..N are cleared
	[Theory]
	[InlineData(new int[0], 4)]
	[InlineData(new[] { 1, 2 }, 5)]
	[InlineData(new[] { 5, 6, 7 }, 4)]
	[InlineData(new[] { 1, 2, 3, 4, 5, 6 }, 9)]
	public void stages_open_by_the_count_cleared(int[] cleared, int last_playable) {
		// Traced through the rule: with 1 and 2 cleared, stage 5 needs 2 and has them, but 6 needs
		// 3. With 5, 6 and 7 cleared, stage 5 has 1 of the 2 it needs, so 6 and 7 stay locked
		// though cleared. With 1..6 cleared, stage 9 needs exactly 6.
		start_with(cleared);
		Assert.Equal(last_playable, Enumerable.Range(1, 10).Count(playable));
		Assert.True(playable(last_playable));
	}

	[Fact]
	public void all_ten_cleared_shows_the_finish_and_links_its_page() {
		start_with(Enumerable.Range(1, 10).ToArray());
		var start = Play.find<StartScene>("StartScene");
		Assert.Same(start.tmp_img_fin, Play.find<Image>("img_tit").sprite);
		Assert.Same(start.tmp_btn_fin, Play.find<Image>("btn_new").sprite);
		start.click_new();
		Assert.Equal("http://garbelia.example/app.php?code=hakairoom", Host.opened_urls.Last());
	}

	[Fact]
	public void a_stage_button_opens_its_stage() {
		start_with();
		Play.find<btn_st>("btn_st1").next_scene();
		Assert.Equal("St1", Application.loadedLevelName);
		Assert.NotNull(GameObject.Find("scene_master"));
	}

	[Theory]
	[InlineData(1, "St1")]
	[InlineData(2, "editSt2")]
	[InlineData(3, "st3")]
	[InlineData(4, "St4")]
	[InlineData(7, "St7")]
	[InlineData(10, "St10")]
	public void next_scene_loads_the_stage_of_its_number(int st, string scene) {
		start_with();
		var start = Play.find<StartScene>("StartScene");
		// Host.load empties the scene's object list when the stage loads, so the click source and
		// the loading image are held by reference beforehand.
		var click = Play.find<AudioSource>("sound_click");
		var loading = start.img_loading.gameObject;
		start.next_scene(st);
		Assert.Equal(scene, Application.loadedLevelName);
		Assert.True(loading.activeInHierarchy);
		Assert.Equal(1, click.play_count);
	}

	[Fact]
	public void links_open_their_pages_with_a_click() {
		start_with();
		var start = Play.find<StartScene>("StartScene");
		start.click_review();
		start.click_new();
		Assert.Equal(2, Play.played("sound_click"));
		Application.LoadLevel("St1");
		Host.run(0.04f);
		Play.find<myui>("myui").click_hint();
		Assert.Equal(1, Play.played("sound_click_item"));
		// Host.opened_urls is the list every OpenURL appends to and only Host.reset clears, so it
		// keeps all three links in order across the scene load.
		Assert.Equal(new[] { "https://play.google.com/store/apps/details?id=net.garbelia.hakairoom", "http://garbelia.example/",
			"http://garbelia.example/app.php?code=hakairoom" }, Host.opened_urls);
	}

	[Fact]
	public void in_stage_menu_shows_help_retries_and_goes_home() {
		Play.open("St1", Scenes.st1);
		var ui = Play.find<myui>("myui");
		Assert.Null(GameObject.Find("btn_eff_help"));
		Assert.Null(GameObject.Find("img_loading"));
		ui.click_help();
		Assert.NotNull(GameObject.Find("btn_eff_help"));
		ui.click_help_close();
		Assert.Null(GameObject.Find("btn_eff_help"));
		Assert.Equal(2, Play.played("sound_click_item"));
		Play.find<btn_home>("btn_home").click_home();
		Assert.Equal("StartScene", Application.loadedLevelName);
	}

	[Theory]
	[InlineData("St1")]
	[InlineData("editSt2")]
	public void retry_reloads_the_scene_that_is_loaded(string scene) {
		GameObject loading = null;
		// Both rows build stage 2's objects, so what is reloaded depends only on the loaded name.
		// The builder runs on every load, so loading ends up holding the newest build's
		// img_loading.
		Play.open(scene, () => {
			Scenes.stage(2);
			loading = GameObject.Find("img_loading");
		});
		var before = GameObject.Find("myui");
		before.GetComponent<myui>().click_retry();
		Assert.True(loading.activeInHierarchy);
		Assert.Equal(scene, Application.loadedLevelName);
		Assert.NotSame(before, GameObject.Find("myui"));
	}

	[Fact]
	public void stage_clear_shows_saves_and_returns_to_the_stage_select() {
		Play.open("St1", Scenes.st1);
		// The clear comes at 0.04 s on the clock. The scene is still St1 at 4.94 s and the stage
		// select at 5.14 s.
		Play.find<item_master>("item_master").call_do_clear();
		Assert.NotNull(GameObject.Find("eff_clear"));
		Assert.Equal(1, Play.played("sound_clear"));
		Assert.True(Play.cleared(1));
		Host.run(4.9f);
		Assert.Equal("St1", Application.loadedLevelName);
		Host.run(0.2f);
		Assert.Equal("StartScene", Application.loadedLevelName);
	}

	[Fact]
	public void a_second_clear_does_nothing() {
		Play.open("St1", Scenes.st1);
		Play.find<item_master>("item_master").call_do_clear();
		// With the flag back at 0, a second save would show as 1. It stays 0, and the return still
		// comes 5.1 s after the first clear, not at 8.04 s, which a wait started by the second
		// call would give.
		PlayerPrefs.SetInt("stt_st1", 0);
		Host.run(3f);
		Play.find<item_master>("item_master").call_do_clear();
		Assert.Equal(1, Play.played("sound_clear"));
		Assert.False(Play.cleared(1));
		Host.run(2.1f);
		Assert.Equal("StartScene", Application.loadedLevelName);
	}
}
