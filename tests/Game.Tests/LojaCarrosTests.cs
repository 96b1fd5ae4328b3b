/*
 * Tests the car shop: in-use and use-it labels, prices, blinking cards, buying, refusing a
 * purchase when money is short, and switching to a car the player already owns. Alfa reads the
 * alpha of a named child on a car's card.
 */
using UnityEngine;
using Xunit;

public class LojaCarrosTests : Teste
{
	static float Alfa(string carro, string filho) { return GameObject.Find(carro).transform.Find(filho).GetComponent<UIWidget>().alpha; }

	[Fact]
	public void VitrineMostraOsCarrosDoJogadorEOTierAtual()
	{
		Carro(1, 1);
		Carro(2, 5);
		CryptoPlayerPrefs.SetInt("tier", 2);
		Jogo.Iniciar();
		Tocar("CarShop");
		Assert.Equal(1f, Alfa("Car05", "InUse"));
		Assert.Equal(1f, Alfa("Car05", "Usando"));
		Assert.Equal(1f, Alfa("Car01", "UseIt"));
		Assert.Equal(0f, Alfa("Car01", "Preco"));
		Assert.Equal(1f, Alfa("Car02", "Preco"));
		Assert.True(GameObject.Find("Car06").GetComponent<piscaCards>().enabled);
		Assert.False(GameObject.Find("Car01").GetComponent<piscaCards>().enabled);
		// With tier 2, the shop's grid scrolls to -1200 and shows the name of Car05, which is in
		// use.
		Assert.Equal(-1200f, GameObject.Find("Grid").transform.position.x, 2);
		Assert.Equal("D CLASS - RACER 05", Texto("NomeCarro"));
		Jogo.Voltar();
		Assert.Equal("Abertura", Application.loadedLevelName);
	}

	[Fact]
	public void ComprarUmCarroPagaGuardaOSlotEOUsa()
	{
		Jogo.Iniciar();
		Tocar("CarShop");
		Tocar("Car01");
		// Buying RACER 01 for 500 out of 1000 leaves 500. The car goes into slot 1, and that slot
		// becomes the one in use.
		Assert.Equal("Are you sure you want to buy RACER 01 for $500?", Texto("FraseCompraCarro"));
		Tocar("SimCompra");
		Assert.Equal(500, Dinheiro());
		Assert.Equal(1, CryptoPlayerPrefs.GetInt("quantidadeCarros"));
		Assert.Equal("Car01", CryptoPlayerPrefs.GetString("nomePrefab1"));
		Assert.Equal(1, CryptoPlayerPrefs.GetInt("carroEmUso"));
		Assert.Equal("Car01", Variaveis().carro);
		Assert.Equal(1f, Alfa("Car01", "InUse"));
		Assert.Equal("E CLASS - RACER 01", Texto("NomeCarro"));
		Assert.False(Visivel("FraseCompraCarro"));
	}

	[Fact]
	public void SemDinheiroMostraOPromptENaoCompra()
	{
		Jogo.Iniciar();
		Tocar("CarShop");
		Tocar("Car05");
		Tocar("SimCompra");
		Assert.True(Visivel("FraseSemDinheiro"));
		Assert.Equal(1000, Dinheiro());
		Assert.Equal(0, CryptoPlayerPrefs.GetInt("quantidadeCarros"));
		Tocar("OkSemDinheiro");
		Assert.False(Visivel("FraseSemDinheiro"));
	}

	[Fact]
	public void CompraPeloPromptDoMenuSegueParaAsFases()
	{
		Jogo.Iniciar();
		Tocar("Upgrades");
		Tocar("BotaoCarShop");
		Tocar("Car02");
		Tocar("SimCompra");
		// A purchase started from the menu's upgrades prompt goes on to the stage list and clears
		// tutorial to 0.
		Assert.Equal("Fases", Application.loadedLevelName);
		Assert.Equal(0, Variaveis().tutorial);
	}

	[Fact]
	public void UsarUmCarroCompradoTrazSeusUpgrades()
	{
		CryptoPlayerPrefs.SetInt("dinheiro", 5000);
		Jogo.Iniciar();
		Tocar("CarShop");
		Tocar("Car01");
		Tocar("SimCompra");
		Tocar("Car06");
		Tocar("SimCompra");
		Assert.Equal("Car06", Variaveis().carro);
		CryptoPlayerPrefs.SetInt("velocidadeUpgrade1", 2);
		Tocar("Car01");
		// Tapping a car the player owns asks to use it rather than buy it. Using it switches
		// carroEmUso back to slot 1 and turns Car06's label into UseIt.
		Assert.Equal("Are you sure you want to use RACER 01?", Texto("FraseUsaCarro"));
		Tocar("SimUsar");
		Assert.Equal(1, CryptoPlayerPrefs.GetInt("carroEmUso"));
		Assert.Equal(12, Variaveis().velocidade);
		Assert.Equal(1, Variaveis().tierCarro);
		Assert.Equal(1f, Alfa("Car06", "UseIt"));
		Assert.Equal("E CLASS - RACER 01", Texto("NomeCarro"));
	}
}
