/*
 * Drives the upgrade shop by tapping named buttons, starting from a car saved by Carro and the
 * default 1000 balance. A purchase is Upgrades, then a stat button, then SimUpgrade to confirm.
 * Each test then reads the balance, the saved upgrade levels, the price labels and the bars.
 */
using UnityEngine;
using Xunit;

public class LojaUpgradesTests : Teste
{
	[Fact]
	public void ComprarUpgradeCobraContaPorCarroESobeOStatus()
	{
		Carro(1, 1);
		Jogo.Iniciar();
		Tocar("Upgrades");
		Assert.Equal("160", Texto("Preco1"));
		Assert.Equal("40", Texto("Preco4"));
		Assert.True(GameObject.Find("BarraNitro1").GetComponent<UISprite>().enabled);
		Tocar("Speed");
		Assert.Equal("Are you sure you want to buy SPEED for $40?", Texto("FraseCompraUpgrade"));
		Tocar("SimUpgrade");
		// 1000 minus the $40 quoted in the prompt leaves 960. The next level of the same stat is
		// then priced at 160.
		Assert.Equal(960, Dinheiro());
		Assert.Equal(1, CryptoPlayerPrefs.GetInt("velocidadeUpgrade1"));
		Assert.Equal(11, Variaveis().velocidade);
		Assert.True(GameObject.Find("BarraSpeed1").GetComponent<UISprite>().enabled);
		Assert.Equal("160", Texto("Preco4"));
	}

	[Fact]
	public void TerceiroUpgradeEnche_EOBotaoNaoAceitaMaisToques()
	{
		Carro(1, 1);
		CryptoPlayerPrefs.SetInt("forcaUpgrade1", 2);
		Jogo.Iniciar();
		Tocar("Upgrades");
		Assert.Equal("280", Texto("Preco5"));
		Tocar("Strength");
		Tocar("SimUpgrade");
		// With two levels already saved, the third costs 280: 1000 - 280 = 720.
		Assert.Equal(720, Dinheiro());
		Assert.True(Visivel("Full5"));
		Assert.False(Jogo.Tocar("Strength"));
	}

	[Fact]
	public void PrecosSobemComOTierDoCarro()
	{
		Carro(1, 9);
		Jogo.Iniciar();
		Tocar("Upgrades");
		Assert.Equal("80", Texto("Preco4"));
		Assert.Equal("320", Texto("Preco2"));
	}

	[Fact]
	public void SemDinheiroMostraOPromptENaoSobe()
	{
		Carro(1, 1);
		CryptoPlayerPrefs.SetInt("dinheiro", 100);
		Jogo.Iniciar();
		Tocar("Upgrades");
		Tocar("Nitro");
		Tocar("SimUpgrade");
		Assert.True(Visivel("FraseSemDinheiro"));
		// A balance of 100 cannot cover the nitro price, so neither the money nor nitros1 changes.
		Assert.Equal(100, Dinheiro());
		Assert.Equal(1, CryptoPlayerPrefs.GetInt("nitros1"));
		Tocar("MaisDinheiro");
		Assert.Equal("LojaDinheiro", Application.loadedLevelName);
	}
}
