// Replacement for the EncryptedPlayerPrefs script: ints kept in PlayerPrefs with a keyed hash beside each
// value, so a value edited by hand reads back as the default.
using System;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;

public static class EncryptedPlayerPrefs
{
	private static readonly byte[] privateKey = Encoding.UTF8.GetBytes("lizard drop prefs");

	private static string Hash(string key, string value)
	{
		using (var hmac = new HMACSHA256(privateKey))
			return Convert.ToHexString(hmac.ComputeHash(Encoding.UTF8.GetBytes(key + "=" + value)));
	}

	public static void SetInt(string key, int value)
	{
		PlayerPrefs.SetString(key, value + ":" + Hash(key, value.ToString()));
	}

	public static int GetInt(string key, int defaultValue)
	{
		string[] stored = PlayerPrefs.GetString(key, "").Split(':');
		int value;
		if (stored.Length == 2 && stored[1] == Hash(key, stored[0]) && int.TryParse(stored[0], out value)) return value;
		return defaultValue;
	}
}
