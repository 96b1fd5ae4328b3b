// Stand-in for CryptoPlayerPrefs: the same calls, stored through PlayerPrefs under keys of its own.
// No cipher is written.
using UnityEngine;

public static class CryptoPlayerPrefs
{
	const string Prefixo = "crypto.";
	public static bool HasKey(string chave) { return PlayerPrefs.HasKey(Prefixo + chave); }
	public static int GetInt(string chave) { return PlayerPrefs.GetInt(Prefixo + chave); }
	public static float GetFloat(string chave) { return PlayerPrefs.GetFloat(Prefixo + chave); }
	public static string GetString(string chave) { return PlayerPrefs.GetString(Prefixo + chave); }
	public static void SetInt(string chave, int valor) { PlayerPrefs.SetInt(Prefixo + chave, valor); }
	public static void SetFloat(string chave, float valor) { PlayerPrefs.SetFloat(Prefixo + chave, valor); }
	public static void SetString(string chave, string valor) { PlayerPrefs.SetString(Prefixo + chave, valor); }
}
