using UnityEngine;
using System.Security.Cryptography;
using System.Text;

// PlayerPrefs whose keys are hashed and whose values are encrypted with the key they belong to,
// so that saved values can't be read or edited in the prefs file.
public class SecurityPlayerPrefs {
	private const string SECRET = "SecurityPlayerPrefs";

	public static string GetString(string key, string defaultValue) {
		try {
			byte[] data = System.Convert.FromBase64String(PlayerPrefs.GetString(hash(key), string.Empty));
			string value = Encoding.UTF8.GetString(cipher().DecryptCbc(data[16..], data[..16]));
			if(value.StartsWith(key + ":")) return value.Substring(key.Length + 1);
		}
		catch(System.Exception) {
		}
		return defaultValue;
	}

	public static void SetString(string key, string value) {
		byte[] iv = RandomNumberGenerator.GetBytes(16);
		byte[] data = cipher().EncryptCbc(Encoding.UTF8.GetBytes(key + ":" + value), iv);
		PlayerPrefs.SetString(hash(key), System.Convert.ToBase64String([.. iv, .. data]));
	}

	public static int GetInt(string key, int defaultValue) {
		int value;
		return int.TryParse(GetString(key, string.Empty), out value) ? value : defaultValue;
	}

	public static void SetInt(string key, int value) {
		SetString(key, value.ToString());
	}

	private static string hash(string key) {
		return System.Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(SECRET + key)));
	}

	private static Aes cipher() {
		Aes aes = Aes.Create();
		aes.Key = SHA256.HashData(Encoding.UTF8.GetBytes(SECRET));
		return aes;
	}
}
