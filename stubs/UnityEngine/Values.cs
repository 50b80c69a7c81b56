// Stand-in for the engine (UnityEngine): the value types and maths that the game's scripts use.
// It is not the engine; it does the plain work of each member the scripts call.
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static Vector2 zero => new Vector2(0, 0);
		public static Vector2 up => new Vector2(0, 1);
		public float magnitude => MathF.Sqrt(x * x + y * y);
		public static float Distance(Vector2 a, Vector2 b) => (a - b).magnitude;
		/// <summary>The unsigned angle in degrees (0 to 180) between two directions.</summary>
		public static float Angle(Vector2 from, Vector2 to)
		{
			float m = from.magnitude * to.magnitude;
			if (m < 1e-15f) return 0;
			return MathF.Acos(Math.Clamp((from.x * to.x + from.y * to.y) / m, -1f, 1f)) * Mathf.Rad2Deg;
		}
		public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);
		public static Vector2 operator -(Vector2 a, Vector2 b) => new Vector2(a.x - b.x, a.y - b.y);
		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
		public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
		public override string ToString() => $"({x:0.##}, {y:0.##})";
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public float magnitude => MathF.Sqrt(x * x + y * y + z * z);
		/// <summary>The unsigned angle in degrees (0 to 180) between two directions.</summary>
		public static float Angle(Vector3 from, Vector3 to)
		{
			float m = from.magnitude * to.magnitude;
			if (m < 1e-15f) return 0;
			return MathF.Acos(Math.Clamp((from.x * to.x + from.y * to.y + from.z * to.z) / m, -1f, 1f)) * Mathf.Rad2Deg;
		}
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		/// <summary>
		/// Prints up to two decimals with trailing zeros dropped; Unity prints a fixed count of
		/// decimals.
		/// </summary>
		public override string ToString() => $"({x:0.##}, {y:0.##}, {z:0.##})";
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public Vector2 center => new Vector2(x + width / 2, y + height / 2);
		public bool Contains(Vector2 point) => point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		/// <summary>
		/// Prints as [x,y,width,height]; Unity prints named fields, as (x:…, y:…, width:…,
		/// height:…).
		/// </summary>
		public override string ToString() => $"[{x:0.#},{y:0.#},{width:0.#},{height:0.#}]";
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color black => new Color(0, 0, 0);
		public static Color white => new Color(1, 1, 1);
		public static Color red => new Color(1, 0, 0);
		public static Color green => new Color(0, 1, 0);
		public static Color yellow => new Color(1, 0.92f, 0.016f);
	}

	/// <summary>The GUI's transform; here only the turn that RotateAroundPivot sets.</summary>
	public struct Matrix4x4
	{
		public float rotation;
	}

	public static class Mathf
	{
		public const float Rad2Deg = 57.29578f;
		public const float Deg2Rad = 0.017453292f;
		/// <summary>Rounds to the nearest whole number; halves go to the even one (2.5 gives 2).</summary>
		public static int RoundToInt(float f) => (int)Math.Round(f, MidpointRounding.ToEven);
		public static float Clamp(float value, float min, float max) => value < min ? min : value > max ? max : value;
		public static float Abs(float f) => Math.Abs(f);
		public static float Max(params float[] values)
		{
			float m = values.Length == 0 ? 0 : values[0];
			foreach (float v in values) if (v > m) m = v;
			return m;
		}
		public static bool Approximately(float a, float b) => Math.Abs(b - a) < Math.Max(1e-6f * Math.Max(Math.Abs(a), Math.Abs(b)), 1.1e-44f);
	}

	public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
	public enum KeyCode { None, A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z, Space, Escape }

	[AttributeUsage(AttributeTargets.Field)]
	public class HideInInspector : Attribute { }
}
