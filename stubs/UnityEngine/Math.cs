// Stand-in for the Unity engine, not its code: Vector3 and Quaternion worked by System.Numerics, the clock,
// Random and Debug.Log to standard output.
using System;
using N = System.Numerics;

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 zero => new Vector3(0f, 0f, 0f);
		public static Vector3 up => new Vector3(0f, 1f, 0f);
		public static Vector3 forward => new Vector3(0f, 0f, 1f);
		public static Vector3 back => new Vector3(0f, 0f, -1f);
		public static Vector3 left => new Vector3(-1f, 0f, 0f);
		public static Vector3 right => new Vector3(1f, 0f, 0f);

		/// <summary>
		/// Only an exact zero length gives the zero vector in this stub, while Unity also returns
		/// zero for any vector shorter than a small threshold.
		/// </summary>
		public Vector3 normalized => v.Length() == 0f ? zero : of(N.Vector3.Normalize(v));

		public static Vector3 operator +(Vector3 a, Vector3 b) => of(a.v + b.v);
		public static Vector3 operator *(Vector3 a, float d) => of(a.v * d);

		internal N.Vector3 v => new N.Vector3(x, y, z);
		internal static Vector3 of(N.Vector3 n) => new Vector3(n.X, n.Y, n.Z);
	}

	public struct Quaternion {
		public float x, y, z, w;

		internal static Quaternion identity => of(N.Quaternion.Identity);

		public static Quaternion AngleAxis(float angle, Vector3 axis) => of(N.Quaternion.CreateFromAxisAngle(axis.normalized.v, angle * MathF.PI / 180f));
		public static Quaternion operator *(Quaternion a, Quaternion b) => of(a.q * b.q);

		// Unity turns by z, then x, then y
		internal static Quaternion Euler(Vector3 e) => of(N.Quaternion.CreateFromYawPitchRoll(e.y * MathF.PI / 180f, e.x * MathF.PI / 180f, e.z * MathF.PI / 180f));
		internal static Quaternion Inverse(Quaternion a) => of(N.Quaternion.Inverse(a.q));
		internal Vector3 rotate(Vector3 p) => Vector3.of(N.Vector3.Transform(p.v, q));

		private N.Quaternion q => new N.Quaternion(x, y, z, w);
		private static Quaternion of(N.Quaternion n) => new Quaternion { x = n.X, y = n.Y, z = n.Z, w = n.W };
	}

	public static class Time {
		public static float deltaTime => Host.step;
		internal static double time;
	}

	public static class Random {
		internal static System.Random source = new System.Random();
		public static int Range(int min, int max) => source.Next(min, max);
	}

	public static class Debug {
		public static void Log(object message) { Console.WriteLine(message); }
	}
}
