// The host's part, not Unity's code, used only by example/ and tests/: it makes a scene's objects, runs the
// builder registered for a scene's name when that scene is loaded, runs frames at a fixed step, and taps.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.EventSystems;

namespace UnityEngine {
	public static class Host {
		public const float step = 0.02f;
		private static Dictionary<string, Action> builders = new Dictionary<string, Action>();
		internal static bool building;

		// forget every scene, saved value, address and clock: a new start
		public static void reset() {
			load("");
			builders.Clear();
			PlayerPrefs.saved.Clear();
			Application.urls.Clear();
			Input.gyro = new Gyroscope();
			Time.time = 0;
		}

		public static void scene(string name, Action builder) { builders[name] = builder; }

		public static List<string> opened_urls => Application.urls;

		public static GameObject make(string name, Vector3 position = default, string tag = "Untagged", Transform parent = null) {
			var obj = new GameObject(name) { tag = tag };
			obj.transform.parent = parent;
			obj.transform.position = position;
			return obj;
		}

		internal static void load(string name) {
			foreach (var obj in GameObject.scene) obj.destroyed = true;
			GameObject.scene.Clear();
			MonoBehaviour.invokes.Clear();
			Physics.contacts.Clear();
			Application.loadedLevelName = name;
			building = true;
			if (builders.TryGetValue(name, out var builder)) builder();
			building = false;
			each(GameObject.all<MonoBehaviour>(), mb => !mb.awoken, mb => mb.awake());
		}

		public static void run(float seconds) {
			for (var i = 0; i < Math.Round(seconds / step); i++) frame();
		}

		// the mouse down for one frame at a screen point, over the UI or not
		public static void tap(Vector3 screen, bool over_ui = false) {
			Input.mouse = screen;
			Input.mouse_down = true;
			EventSystem.over_ui = over_ui;
			frame();
			Input.mouse_down = false;
			EventSystem.over_ui = false;
		}

		public static Vector3 screen_point(Vector3 world) => Camera.main.world_to_screen(world);

		private static void frame() {
			Time.time += step;
			var behaviours = GameObject.all<MonoBehaviour>();
			each(behaviours, mb => !mb.awoken, mb => mb.awake());
			each(behaviours, mb => !mb.started, mb => { mb.started = true; GameObject.call(mb, "Start", new object[0]); });
			// Exactly one FixedUpdate and one physics step run before each Update, unlike Unity,
			// where a frame may hold none or several fixed steps.
			each(behaviours, mb => true, mb => GameObject.call(mb, "FixedUpdate", new object[0]));
			Physics.step(step);
			each(behaviours, mb => true, mb => GameObject.call(mb, "Update", new object[0]));
			foreach (var due in MonoBehaviour.invokes.Where(i => i.at <= Time.time + 1e-6).ToList()) {
				MonoBehaviour.invokes.Remove(due);
				if (!due.who.gameObject.destroyed) GameObject.call(due.who, due.method, new object[0]);
			}
		}

		private static void each(List<MonoBehaviour> behaviours, Func<MonoBehaviour, bool> wanted, Action<MonoBehaviour> act) {
			foreach (var mb in behaviours) {
				if (mb.live && wanted(mb)) act(mb);
			}
		}
	}
}
