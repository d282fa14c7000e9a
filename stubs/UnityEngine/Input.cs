// Stand-in for the Unity engine and the device, not their code: the camera's rays, and the input that
// Host gives (a tap: the mouse down for one frame), and a gyro whose attitude the host sets.
using System;
using System.Linq;

namespace UnityEngine {
	public class Camera : Behaviour {
		internal const float width = 800f, height = 600f;

		public float fieldOfView = 60f;

		public static Camera main => GameObject.all<Camera>().FirstOrDefault();

		public Ray ScreenPointToRay(Vector3 pos) {
			var tan = MathF.Tan(fieldOfView * MathF.PI / 360f);
			var dir = new Vector3((pos.x / width * 2f - 1f) * tan * width / height, (pos.y / height * 2f - 1f) * tan, 1f);
			return new Ray(transform.position, transform.rotation.rotate(dir));
		}

		internal Vector3 world_to_screen(Vector3 world) {
			var tan = MathF.Tan(fieldOfView * MathF.PI / 360f);
			var p = Quaternion.Inverse(transform.rotation).rotate(world + transform.position * -1f);
			return new Vector3((p.x / p.z / (tan * width / height) + 1f) / 2f * width, (p.y / p.z / tan + 1f) / 2f * height, 0f);
		}
	}

	public struct Touch {
		public int fingerId;
	}

	public class Gyroscope {
		public bool enabled;
		public Quaternion attitude = Quaternion.identity;
	}

	public static class Input {
		internal static bool mouse_down;
		internal static Vector3 mouse;

		public static Vector3 mousePosition => mouse;
		public static Touch[] touches => mouse_down ? new[] { new Touch() } : new Touch[0];
		public static Gyroscope gyro { get; internal set; } = new Gyroscope();

		public static bool GetMouseButtonDown(int button) => button == 0 && mouse_down;
	}
}
