// Stand-in for the Unity engine (not Unity itself): resources, images, sound, the web request and
// the saved preferences, with only the members that the game's scripts call.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Text.Json;

namespace UnityEngine {
	// Reads Unity's Resources folder (the game's src/Resources, copied beside the program); as in
	// Unity, a path loads one object, which later loads return.
	public static class Resources {
		private static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

		public static Object Load(string path) {
			Object asset;
			if(!loaded.TryGetValue(path, out asset)) loaded[path] = asset = read(path);
			return asset;
		}

		private static Object read(string path) {
			string folder = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
			string[] files = Directory.Exists(folder) ? Directory.GetFiles(folder, Path.GetFileName(path) + ".*") : new string[0];
			if(files.Length == 0) return null;
			if(!files[0].EndsWith(".png")) return new Font { name = Path.GetFileName(path) };
			Texture2D texture = new Texture2D(2, 2, TextureFormat.ARGB32, false);
			texture.LoadImage(File.ReadAllBytes(files[0]));
			Sprite sprite = Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), new Vector2(0.5f, 0.5f));
			sprite.name = Path.GetFileName(path);
			return sprite;
		}

		public static T Load<T>(string path) where T : Object {
			return Load(path) as T;
		}
	}

	public class Font : Object {
	}

	public class Sprite : Object {
		public Texture2D texture;
		public Rect rect;

		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) {
			return new Sprite { texture = texture, rect = rect };
		}
	}

	public class Texture2D : Object {
		private byte[] data = new byte[0];
		public int width;
		public int height;

		public Texture2D(int width, int height, TextureFormat format, bool mipChain) {
			this.width = width;
			this.height = height;
		}

		// Takes the size from a PNG's header; the pixels are not decoded.
		public bool LoadImage(byte[] bytes) {
			if(bytes.Length < 24 || bytes[1] != 'P' || bytes[2] != 'N' || bytes[3] != 'G') return false;
			data = bytes;
			width = (bytes[16] << 24) | (bytes[17] << 16) | (bytes[18] << 8) | bytes[19];
			height = (bytes[20] << 24) | (bytes[21] << 16) | (bytes[22] << 8) | bytes[23];
			return true;
		}

		public byte[] EncodeToPNG() {
			return data;
		}

		// Not re-encoded: the stand-in keeps the image's bytes as they came.
		public byte[] EncodeToJPG() {
			return data;
		}
	}

	public class AudioClip : Object {
		public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream) {
			return new AudioClip { name = name };
		}
	}

	// Prints each clip it plays.
	public class AudioSource : Behaviour {
		public bool playOnAwake = true;
		public float volume = 1f;
		public bool loop;
		public AudioClip clip;

		public void Play() {
			Console.WriteLine("Sound: " + clip.name + (loop ? " (loop)" : string.Empty));
		}

		public void Stop() {
		}

		public void PlayOneShot(AudioClip oneShot, float volumeScale = 1f) {
			Console.WriteLine("Sound: " + oneShot.name);
		}

		public void PlayDelayed(float delay) {
			Console.WriteLine("Sound: " + clip.name + " after " + delay + " s");
		}
	}

	// A real HTTP GET, made at once; its host and port are replaced by the setting WWW_SERVER
	// (default 127.0.0.1:8777), so that every request goes to a stand-in server on this machine.
	public class WWW {
		public readonly byte[] bytes = new byte[0];
		public readonly string error;

		public WWW(string url) {
			string server = Environment.GetEnvironmentVariable("WWW_SERVER") ?? "127.0.0.1:8777";
			UriBuilder local = new UriBuilder(url);
			local.Host = server.Split(':')[0];
			local.Port = int.Parse(server.Split(':')[1]);
			try {
				using(HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) }) {
					bytes = client.GetByteArrayAsync(local.Uri).Result;
				}
			} catch(Exception e) {
				error = e.GetBaseException().Message;
			}
		}

		public bool isDone {
			get { return true; }
		}

		public string text {
			get { return Encoding.UTF8.GetString(bytes); }
		}

		public Texture2D texture {
			get {
				Texture2D result = new Texture2D(8, 8, TextureFormat.ARGB32, false);
				result.LoadImage(bytes);
				return result;
			}
		}
	}

	// Kept in the file prefs.json under Application.persistentDataPath, written at each change.
	public static class PlayerPrefs {
		private static Dictionary<string, string> values;

		private static string file {
			get { return Path.Combine(Application.persistentDataPath, "prefs.json"); }
		}

		internal static void Reset() {
			values = File.Exists(file) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(file)) : new Dictionary<string, string>();
		}

		public static string GetString(string key, string defaultValue) {
			string value;
			return values.TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetString(string key, string value) {
			values[key] = value;
			File.WriteAllText(file, JsonSerializer.Serialize(values));
		}
	}
}
