// Stand-in for the Unity engine, not its code: plain physics of axis-aligned boxes. Each step moves the
// bodies by their velocity and by gravity; a body that runs into another box stops there, and both
// objects get OnCollisionEnter once for that contact. Raycast finds the nearest box a ray hits.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public enum ForceMode { Impulse }

	public class Rigidbody : Component {
		public Vector3 velocity;
		public Vector3 angularVelocity;
		public bool useGravity = true;

		// mass 1: an impulse is a change of velocity
		public void AddForce(Vector3 force, ForceMode mode) { velocity = velocity + force; }
		public bool IsSleeping() => velocity.v.Length() < 0.001f;
	}

	public class Collider : Component {
		public bool enabled = true;
	}

	public class BoxCollider : Collider {
		public Vector3 center;
		public Vector3 size = new Vector3(1f, 1f, 1f);

		internal Vector3 middle => transform.position + center;
		internal Vector3 half => size * 0.5f;
	}

	public class Collision {
		public GameObject gameObject;
	}

	public struct Ray {
		public Vector3 origin, direction;

		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
	}

	public struct RaycastHit {
		public Collider collider;
	}

	public static class Physics {
		internal static HashSet<(GameObject, GameObject)> contacts = new HashSet<(GameObject, GameObject)>();

		public static bool Raycast(Ray ray, out RaycastHit hitInfo) {
			hitInfo = new RaycastHit();
			var nearest = float.MaxValue;
			foreach (var box in boxes()) {
				var t = enter(ray.origin + box.middle * -1f, ray.direction, box.half);
				if (t >= 0f && t < nearest) {
					nearest = t;
					hitInfo.collider = box;
				}
			}
			return hitInfo.collider != null;
		}

		internal static void step(float dt) {
			foreach (var body in GameObject.all<Rigidbody>()) {
				if (!body.live) continue;
				if (body.useGravity) body.velocity = body.velocity + new Vector3(0f, -9.81f, 0f) * dt;
				var move = body.velocity * dt;
				var own = body.GetComponent<BoxCollider>();
				var t_hit = 1f;
				GameObject hit = null;
				foreach (var box in own == null || !own.enabled ? new List<BoxCollider>() : boxes()) {
					if (box.gameObject == body.gameObject) continue;
					// the body's box against the other grown by it: a point along the move
					var t = enter(own.middle + box.middle * -1f, move, box.half + own.half);
					if (t >= 0f && t <= t_hit) {
						t_hit = t;
						hit = box.gameObject;
					}
				}
				if (hit != null) {
					move = move * Math.Max(0f, t_hit - 0.001f);
					body.velocity = Vector3.zero;
				}
				body.transform.position = body.transform.position + move;
				touch(body.gameObject, hit);
			}
		}

		private static void touch(GameObject body, GameObject hit) {
			contacts.RemoveWhere(c => c.Item1 == body && c.Item2 != hit);
			if (hit == null || !contacts.Add((body, hit))) return;
			foreach (var (self, other) in new[] { (body, hit), (hit, body) }) {
				foreach (var mb in self.GetComponents<MonoBehaviour>()) GameObject.call(mb, "OnCollisionEnter", new object[] { new Collision { gameObject = other } });
			}
		}

		private static List<BoxCollider> boxes() => GameObject.all<BoxCollider>().Where(b => b.enabled).ToList();

		// where along dir (in its lengths) a point from p enters a box of half size h at the origin; -1: never,
		// or it starts inside
		private static float enter(Vector3 p, Vector3 dir, Vector3 h) {
			float t_in = float.MinValue, t_out = float.MaxValue;
			var ps = new[] { p.x, p.y, p.z };
			var ds = new[] { dir.x, dir.y, dir.z };
			var hs = new[] { h.x, h.y, h.z };
			for (var i = 0; i < 3; i++) {
				if (Math.Abs(ds[i]) < 1e-9f) {
					if (Math.Abs(ps[i]) >= hs[i]) return -1f;
					continue;
				}
				var a = (-hs[i] - ps[i]) / ds[i];
				var b = (hs[i] - ps[i]) / ds[i];
				t_in = Math.Max(t_in, Math.Min(a, b));
				t_out = Math.Min(t_out, Math.Max(a, b));
			}
			return t_in <= t_out && t_in >= 0f ? t_in : -1f;
		}
	}
}
