/*
 * Tests the first start-up, which writes defaults, and a later start-up, which reads saved
 * progress, the car in use, audio and the store currency.
 */
using Prime31;
using UnityEngine;
using Xunit;

public class InicioTests : Teste
{
	[Fact]
	public void PrimeiraPartidaGravaOsPadroesEAbreOMenu()
	{
		Jogo.Iniciar();
		Assert.Equal("Abertura", Application.loadedLevelName);
		Assert.Equal(1000, Dinheiro());
		Assert.Equal(68, CryptoPlayerPrefs.GetInt("level"));
		Assert.Equal(1, CryptoPlayerPrefs.GetInt("tier"));
		// The value 9999999 is the default best lap for a stage with no recorded lap.
		Assert.Equal(9999999f, CryptoPlayerPrefs.GetFloat("bestLap3"));
		Assert.True(Facebook.instance.iniciado);
		Assert.Equal("USD", Variaveis().moeda);
	}

	[Fact]
	public void PartidaSeguinteGuardaOSalvoECarregaOCarroEmUso()
	{
		CryptoPlayerPrefs.SetInt("dinheiro", 4321);
		CryptoPlayerPrefs.SetInt("quantidadeCarros", 1);
		CryptoPlayerPrefs.SetInt("carroEmUso", 1);
		CryptoPlayerPrefs.SetString("nomePrefab1", "Car05");
		CryptoPlayerPrefs.SetInt("velocidade1", 12);
		CryptoPlayerPrefs.SetInt("velocidadeUpgrade1", 2);
		CryptoPlayerPrefs.SetInt("audio", 0);
		IAP.produtos.Add(new IAPProduct { productId = "ar01", currencyCode = "EUR" });
		Jogo.Iniciar();
		Assert.Equal(4321, Dinheiro());
		Assert.Equal(1, CryptoPlayerPrefs.GetInt("quantidadeCarros"));
		Assert.Equal("Car05", Variaveis().carro);
		// The saved speed of 12 plus an upgrade of 2 gives 14.
		Assert.Equal(14, Variaveis().velocidade);
		Assert.Equal(0f, AudioListener.volume);
		Assert.Equal("EUR", Variaveis().moeda);
	}

	[Fact]
	public void SaldoAcimaDoLimiteSemCompraVoltaAMil()
	{
		// A balance of 10000000 with no recorded purchase is reset to 1000.
		CryptoPlayerPrefs.SetInt("dinheiro", 10000000);
		Jogo.Iniciar();
		Assert.Equal(1000, Dinheiro());
	}
}
