using ChartboostSDK;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from a device with nothing saved.</summary>
public abstract class Teste
{
	protected Teste() { PlayerPrefs.DeleteAll(); Facebook.Reiniciar(); IAP.Reiniciar(); Chartboost.Reiniciar(); }

	protected static variaveis Variaveis() { return GameObject.Find("Variaveis").GetComponent<variaveis>(); }
	protected static int Dinheiro() { return CryptoPlayerPrefs.GetInt("dinheiro"); }
	protected static string Texto(string rotulo) { return GameObject.Find(rotulo).GetComponent<UILabel>().text; }
	protected static bool Visivel(string nome) { return Jogo.Visivel(GameObject.Find(nome)); }

	/// <summary>Saves an owned car in a slot as the car shop does, and makes it the car in use.</summary>
	protected static void Carro(int slot, int numeroCarro)
	{
		int tier = Cenas.TierCarro[numeroCarro - 1];
		CryptoPlayerPrefs.SetInt("quantidadeCarros", slot);
		CryptoPlayerPrefs.SetInt("carroEmUso", slot);
		CryptoPlayerPrefs.SetString("nomePrefab" + slot, Cenas.NomePrefab(numeroCarro));
		CryptoPlayerPrefs.SetString("nomeCarro" + slot, "RACER " + numeroCarro.ToString("00"));
		CryptoPlayerPrefs.SetInt("numero" + slot, slot);
		CryptoPlayerPrefs.SetInt("tierCarro" + slot, tier);
		CryptoPlayerPrefs.SetInt("classe" + slot, tier);
		CryptoPlayerPrefs.SetInt("velocidade" + slot, Cenas.Velocidade(tier));
		CryptoPlayerPrefs.SetInt("forca" + slot, Cenas.Velocidade(tier));
		CryptoPlayerPrefs.SetInt("nitros" + slot, 1);
		CryptoPlayerPrefs.SetInt("tiros" + slot, 1);
	}

	protected static void Tocar(string botao) { Assert.True(Jogo.Tocar(botao), "no button " + botao); Jogo.Esperar(1f); }
}
