// Stand-in for the Unity engine's value types (vectors, quaternion, colours, rects, bounds,
// resolutions, enums) and its static helpers (Mathf, Random, Time, Screen, ...), with only the
// members that the game's scripts call.
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x;
		public float y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static Vector2 zero { get { return new Vector2(0f, 0f); } }
		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y); } }
		public static float Distance(Vector2 a, Vector2 b) { return (a - b).magnitude; }
		public static Vector2 operator -(Vector2 a, Vector2 b) { return new Vector2(a.x - b.x, a.y - b.y); }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0f); }
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static bool operator ==(Vector3 a, Vector3 b) { return (a - b).SqrMagnitude() < 1e-10f; }
		public static bool operator !=(Vector3 a, Vector3 b) { return !(a == b); }
		float SqrMagnitude() { return x * x + y * y + z * z; }
		public static float Distance(Vector3 a, Vector3 b) { return (float)Math.Sqrt((a - b).SqrMagnitude()); }
		public override bool Equals(object o) { return o is Vector3 && this == (Vector3)o; }
		public override int GetHashCode() { return x.GetHashCode() ^ y.GetHashCode() << 2 ^ z.GetHashCode() >> 2; }
	}

	/// <summary>Rotation is not drawn; only the identity is used.</summary>
	public struct Quaternion
	{
		public static Quaternion identity { get { return new Quaternion(); } }
	}

	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color red { get { return new Color(1f, 0f, 0f, 1f); } }
		public static Color white { get { return new Color(1f, 1f, 1f, 1f); } }
		/// <summary>
		/// Components are compared exactly here, while Unity compares colours approximately, as
		/// Vector4 values.
		/// </summary>
		public static bool operator ==(Color p, Color q) { return p.r == q.r && p.g == q.g && p.b == q.b && p.a == q.a; }
		public static bool operator !=(Color p, Color q) { return !(p == q); }
		public override bool Equals(object o) { return o is Color && this == (Color)o; }
		public override int GetHashCode() { return r.GetHashCode() ^ g.GetHashCode() << 2 ^ b.GetHashCode() >> 2 ^ a.GetHashCode() >> 1; }
	}

	public struct Color32
	{
		public byte r;
		public byte g;
		public byte b;
		public byte a;
		public Color32(byte r, byte g, byte b, byte a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public struct Rect
	{
		public float x;
		public float y;
		public float width;
		public float height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public struct Bounds
	{
		public Vector3 center;
	}

	public struct Resolution
	{
		public int width { get; set; }
		public int height { get; set; }
	}

	public enum TextAnchor { UpperLeft, UpperCenter, LowerLeft, LowerRight }

	public enum ThreadPriority { BelowNormal, Normal, High }

	public enum KeyCode
	{
		A, D, I, J, K, L, N, O, P, Q, S, Y, Escape,
		Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8,
		UpArrow, DownArrow, LeftArrow, RightArrow
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		/// <summary>
		/// The required type is ignored in this stub; in Unity the attribute makes the engine add
		/// that component alongside the script.
		/// </summary>
		public RequireComponent(Type type) { }
	}

	public static class Mathf
	{
		public static float Abs(float f) { return Math.Abs(f); }
		public static float Ceil(float f) { return (float)Math.Ceiling(f); }
		public static float Floor(float f) { return (float)Math.Floor(f); }
	}

	public static class Random
	{
		static System.Random generator = new System.Random();
		/// <summary>Restarts the sequence, so that a run can be repeated.</summary>
		public static void InitState(int seed) { generator = new System.Random(seed); }
		public static int Range(int min, int max) { return max <= min ? min : generator.Next(min, max); }
		public static float Range(float min, float max) { return min + generator.Next(0, 1 << 24) / (float)((1 << 24) - 1) * (max - min); }
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
	}

	public static class Screen
	{
		/// <summary>
		/// Gives only the current window size, while Unity lists every resolution the display
		/// supports.
		/// </summary>
		public static Resolution[] resolutions { get { Resolution r = new Resolution(); r.width = width; r.height = height; return new Resolution[] { r }; } }
		public static int width { get; private set; } = 1280;
		public static int height { get; private set; } = 720;
		public static bool fullScreen { get; private set; }
		/// <summary>
		/// The new size applies at once here, while Unity applies it at the end of the frame.
		/// </summary>
		public static void SetResolution(int w, int h, bool full) { width = w; height = h; fullScreen = full; }
	}

	public static class Cursor
	{
		public static bool visible { get; set; }
	}

	public static class QualitySettings
	{
		public static int antiAliasing { get; set; }
	}

	public static class AudioSettings
	{
		/// <summary>The audio clock; with no device it runs with the frame clock.</summary>
		public static double dspTime { get { return Time.time; } }
	}

	public static class Input
	{
		internal static System.Collections.Generic.HashSet<string> held = new System.Collections.Generic.HashSet<string>();
		internal static System.Collections.Generic.HashSet<string> pressed = new System.Collections.Generic.HashSet<string>();
		internal static System.Collections.Generic.Dictionary<string, float> axes = new System.Collections.Generic.Dictionary<string, float>();
		/// <summary>
		/// A button name that is not set up gives false in this stub, unlike Unity, which throws.
		/// </summary>
		public static bool GetButton(string name) { return held.Contains(name); }
		public static bool GetButtonDown(string name) { return pressed.Contains(name); }
		/// <summary>
		/// An axis that is not set up reads 0 here, where Unity throws.
		/// </summary>
		public static float GetAxis(string name) { float v; return axes.TryGetValue(name, out v) ? v : 0f; }
		public static bool GetKey(KeyCode key) { return held.Contains(key.ToString()); }
		public static bool GetKeyDown(KeyCode key) { return pressed.Contains(key.ToString()); }
	}
}
