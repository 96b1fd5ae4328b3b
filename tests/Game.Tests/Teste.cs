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

	/// <summary>Drives the player's car as a player would, through the Horizontal axis, toward the next waypoint; stops when the condition holds.</summary>
	protected static bool Pilotar(float segundos, System.Func<bool> ate)
	{
		for (int i = 0; i < segundos / Motor.Quadro; i++)
		{
			if (ate()) return true;
			GameObject carro = GameObject.Find("Car01");
			Vector3 rumo = GameObject.Find("Waypoint" + (carro.GetComponent<Car>().currentWaypoint % Cenas.Waypoints + 1)).transform.position - carro.transform.position;
			Jogo.Virar(Mathf.Clamp(Mathf.DeltaAngle(carro.transform.eulerAngles.y, Mathf.Atan2(rumo.x, rumo.z) * Mathf.Rad2Deg) / 30f, -1f, 1f));
			Motor.Passo();
		}
		return ate();
	}

	/// <summary>Opens the stage of the player's tier from the stage select and waits for the GO.</summary>
	protected static void Largar(int fase = 1)
	{
		PlayerPrefs.SetInt("tutorial", 1);
		Jogo.Iniciar();
		Tocar("Stages");
		Tocar("Fase" + fase);
		Jogo.Esperar(5f);
		Assert.True(GameObject.Find("Car01").GetComponent<CarControl>().comecou);
	}

	protected static void Tocar(string botao) { Assert.True(Jogo.Tocar(botao), "no button " + botao); Jogo.Esperar(1f); }
}
