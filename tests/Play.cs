// How the tests drive the game as its host does: a scene loaded by name, frames, taps on an object.
using System;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Host and the stub classes keep static state, so the assembly turns off parallel test runs.
/// </summary>
static class Play {
	// a new start in a scene made by the builder, up to its first frames
	public static void open(string name, Action builder) {
		Host.reset();
		Scenes.register();
		// Registered after Scenes.register, so this builder replaces any under the same name.
		Host.scene(name, builder);
		Application.LoadLevel(name);
		Host.run(0.04f);
	}

	public static T find<T>(string name) => GameObject.Find(name).GetComponent<T>();

	public static void tap_on(string name) { Host.tap(Host.screen_point(GameObject.Find(name).transform.position)); }

	public static Vector3 at(string name) => GameObject.Find(name).transform.position;

	public static bool cleared(int st_idx) => PlayerPrefs.GetInt("stt_st" + st_idx) == 1;

	public static int played(string sound) => find<AudioSource>(sound).play_count;

	// a component of a type that a theory names, as AddComponent<T> adds it
	public static object add(GameObject obj, Type type) => typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(obj, null);

	public static void select(int slot) { find<btn_script>("img_item" + slot).myclick(); }
}
