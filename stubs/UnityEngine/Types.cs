// Stand-in for the Unity engine (not Unity itself): its value types, math, time, screen and
// platform, with only the members that the game's scripts call.
using System;
using System.IO;

namespace UnityEngine {
	public struct Vector2 {
		public float x;
		public float y;

		public Vector2(float x, float y) {
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3 {
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z = 0f) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero {
			get { return new Vector3(0f, 0f, 0f); }
		}

		public static Vector3 one {
			get { return new Vector3(1f, 1f, 1f); }
		}

		public static Vector3 operator *(Vector3 v, float f) {
			return new Vector3(v.x * f, v.y * f, v.z * f);
		}

		public static implicit operator Vector2(Vector3 v) {
			return new Vector2(v.x, v.y);
		}
	}

	public struct Rect {
		public float x;
		public float y;
		public float width;
		public float height;

		public Rect(float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public Vector2 size {
			get { return new Vector2(width, height); }
		}
	}

	public struct Color {
		public float r;
		public float g;
		public float b;
		public float a;

		public Color(float r, float g, float b, float a = 1f) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color red { get { return new Color(1f, 0f, 0f); } }
		public static Color white { get { return new Color(1f, 1f, 1f); } }
		public static Color black { get { return new Color(0f, 0f, 0f); } }
	}

	public static class Mathf {
		public static float PingPong(float t, float length) {
			float m = t % (2f * length);
			if(m < 0f) m += 2f * length;
			return length - Math.Abs(m - length);
		}

		public static int Max(params int[] values) {
			int max = values[0];
			foreach(int v in values) max = Math.Max(max, v);
			return max;
		}

		public static float Max(params float[] values) {
			float max = values[0];
			foreach(float v in values) max = Math.Max(max, v);
			return max;
		}

		public static int Min(params int[] values) {
			int min = values[0];
			foreach(int v in values) min = Math.Min(min, v);
			return min;
		}
	}

	public static class Random {
		private static System.Random random = new System.Random();

		public static void InitState(int seed) {
			random = new System.Random(seed);
		}

		// The maximum is exclusive, as in Unity's integer Range.
		public static int Range(int min, int max) {
			return (max <= min) ? min : random.Next(min, max);
		}
	}

	public static class Time {
		public static float time { get; internal set; }
		public static float fixedDeltaTime = 0.02f;

		public static float deltaTime {
			// Always 1/60 s in this stub, unlike Unity, where it is the measured length of the
			// last frame.
			get { return Host.FRAME_TIME; }
		}
	}

	public static class Screen {
		/// <summary>
		/// The screen is fixed at 640 by 1136 pixels; Unity reports the real window or device size.
		/// </summary>
		public static int width { get { return 640; } }
		public static int height { get { return 1136; } }
	}

	public static class Physics {
		public static Vector3 gravity;
	}

	public enum RuntimePlatform { Android, IPhonePlayer }

	public enum SystemLanguage {
		Arabic, Chinese, ChineseSimplified, ChineseTraditional, English, French, German, Indonesian, Italian,
		Japanese, Korean, Portuguese, Russian, Spanish, Thai, Turkish, Vietnamese
	}

	public enum TextAnchor { MiddleLeft, MiddleCenter, MiddleRight }

	public enum TextureFormat { ARGB32 }

	public static class Application {
		public static int targetFrameRate;
		public static string persistentDataPath { get; internal set; }

		public static string temporaryCachePath {
			get { return Directory.CreateDirectory(Path.Combine(persistentDataPath, "cache")).FullName; }
		}

		public static RuntimePlatform platform {
			// Always Android, and systemLanguage is always English, whatever machine runs the
			// program; Unity reports the real ones.
			get { return RuntimePlatform.Android; }
		}

		public static SystemLanguage systemLanguage {
			get { return SystemLanguage.English; }
		}

		public static void OpenURL(string url) {
			Console.WriteLine("Open URL: " + url);
		}
	}

	public static class Debug {
		public static void Log(object message) {
			Console.WriteLine(message);
		}

		public static void LogWarning(object message) {
			Console.WriteLine("Warning: " + message);
		}

		public static void LogError(object message) {
			Console.WriteLine("Error: " + message);
		}
	}
}
