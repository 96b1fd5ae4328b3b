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
	protected static void Tocar(string botao) { Assert.True(Jogo.Tocar(botao), "no button " + botao); Jogo.Esperar(1f); }
}
