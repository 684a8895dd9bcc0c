/*
 * Keeps strings and ints in PlayerPrefs under the upper-case hex SHA-256 of SECRET plus the key.
 * Each value is saved as Base64 of a fresh 16-byte IV followed by the AES ciphertext of
 * "key:value", using SHA-256 of SECRET as the AES key. Reading reverses these steps, and any
 * failure yields the caller's default.
 */
using UnityEngine;
using System.Security.Cryptography;
using System.Text;

// PlayerPrefs whose keys are hashed and whose values are encrypted with the key they belong to,
// so that saved values can't be read or edited in the prefs file.
public class SecurityPlayerPrefs {
	private const string SECRET = "SecurityPlayerPrefs";

	public static string GetString(string key, string defaultValue) {
		try {
			// A missing entry decodes to no bytes, so copying the IV throws and the default is
			// returned.
			byte[] data = System.Convert.FromBase64String(PlayerPrefs.GetString(hash(key), string.Empty));
			Aes aes = cipher();
			byte[] iv = new byte[16];
			System.Array.Copy(data, iv, 16);
			aes.IV = iv;
			string value = Encoding.UTF8.GetString(aes.CreateDecryptor().TransformFinalBlock(data, 16, data.Length - 16));
			// The key prefix makes a value copied under another key's hash read back as the
			// default.
			if(value.StartsWith(key + ":")) return value.Substring(key.Length + 1);
		}
		catch(System.Exception) {
		}
		return defaultValue;
	}

	public static void SetString(string key, string value) {
		Aes aes = cipher();
		aes.GenerateIV();
		byte[] plain = Encoding.UTF8.GetBytes(key + ":" + value);
		byte[] encrypted = aes.CreateEncryptor().TransformFinalBlock(plain, 0, plain.Length);
		byte[] data = new byte[aes.IV.Length + encrypted.Length];
		System.Array.Copy(aes.IV, data, aes.IV.Length);
		System.Array.Copy(encrypted, 0, data, aes.IV.Length, encrypted.Length);
		PlayerPrefs.SetString(hash(key), System.Convert.ToBase64String(data));
	}

	public static int GetInt(string key, int defaultValue) {
		int value;
		// Missing or non-numeric text gives the default.
		return int.TryParse(GetString(key, string.Empty), out value) ? value : defaultValue;
	}

	public static void SetInt(string key, int value) {
		SetString(key, value.ToString());
	}

	private static string hash(string key) {
		return System.BitConverter.ToString(sha256(SECRET + key)).Replace("-", "");
	}

	private static Aes cipher() {
		Aes aes = Aes.Create();
		aes.Key = sha256(SECRET);
		return aes;
	}

	private static byte[] sha256(string text) {
		using(SHA256 sha = SHA256.Create()) {
			return sha.ComputeHash(Encoding.UTF8.GetBytes(text));
		}
	}
}
