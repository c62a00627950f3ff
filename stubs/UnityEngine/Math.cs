// Stand-in for the Unity engine: its vectors, rects, colours and the Mathf calls the scripts make.
using System;

namespace UnityEngine {
	public struct Vector2 {
		public float x, y;

		public Vector2 (float x, float y) { this.x = x; this.y = y; }

		public static float Distance (Vector2 a, Vector2 b) {
			return (float)Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y));
		}

		public static implicit operator Vector2 (Vector3 v) { return new Vector2(v.x, v.y); }
		/// <summary>
		/// Prints at most one decimal and drops a zero one, as (10, 0); Unity prints fixed
		/// decimals.
		/// </summary>
		public override string ToString () { return $"({x:0.#}, {y:0.#})"; }
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public override string ToString () { return $"({x:0.#}, {y:0.#}, {z:0.#})"; }
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height) {
			this.x = x; this.y = y; this.width = width; this.height = height;
		}
	}

	public struct Color {
		public float r, g, b, a;

		public Color (float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public static class Mathf {
		public static float Abs (float f) { return Math.Abs(f); }
		public static float Clamp01 (float value) { return Math.Clamp(value, 0f, 1f); }
	}
}
