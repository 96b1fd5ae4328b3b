/*
 * Runs the title menu from an empty save to check its labels, logo, music volume and where each
 * button leads. Upgrades and Stages stay on Abertura until quantidadeCarros is at least 1.
 * LevelTests checks the level-up reward that Iniciar pays from the saved level and tier, and how
 * often a level-up posts to Facebook while a session is open.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Teste
{
	[Fact]
	public void MenuMostraDinheiroLevelLogoEMusica()
	{
		Jogo.Iniciar();
		string tela = Jogo.Tela();
		Assert.Contains("Dinheiro: 1000", tela);
		Assert.Contains("Level: LEVEL 0", tela);
		Jogo.Esperar(1f);
		Assert.Equal(Vector3.one, GameObject.Find("Logo").transform.localScale);
		// The music volume is compared to three decimal places.
		Assert.Equal(0.55f, Variaveis().GetComponent<AudioSource>().volume, 3);
	}

	[Theory]
	[InlineData("CarShop", "LojaCarros")]
	[InlineData("Coins", "LojaDinheiro")]
	[InlineData("Options", "Opcoes")]
	[InlineData("FreeCoins", "FreeCoins")]
	public void CadaBotaoAbreSuaTela(string botao, string cena)
	{
		Jogo.Iniciar();
		Tocar(botao);
		Assert.Equal(cena, Application.loadedLevelName);
	}

	[Fact]
	public void SemCarroUpgradesEFasesPedemUmCarro()
	{
		Jogo.Iniciar();
		Tocar("Stages");
		Assert.Equal("Abertura", Application.loadedLevelName);
		Assert.Contains("FraseCarShop", Jogo.Tela());
		Tocar("BotaoCarShop");
		Assert.Equal("LojaCarros", Application.loadedLevelName);
		// Leaving through the car-shop prompt also sets the tutorial flag.
		Assert.Equal(1, Variaveis().tutorial);
	}

	[Fact]
	public void ComCarroUpgradesEFasesAbrem()
	{
		CryptoPlayerPrefs.SetInt("quantidadeCarros", 1);
		Jogo.Iniciar();
		Tocar("Upgrades");
		Assert.Equal("LojaUpgrades", Application.loadedLevelName);
	}
}

public class LevelTests : Teste
{
	[Fact]
	public void SubirDeLevelPagaPeloTierEOPromptFechaPeloBotao()
	{
		CryptoPlayerPrefs.SetInt("level", 250);
		CryptoPlayerPrefs.SetInt("tier", 2);
		Jogo.Iniciar();
		// A saved level of 250 with tier 2 pays 45 on start, so 1000 becomes 1045, and
		// levelAnterior becomes 2.
		Assert.Equal(1045, Dinheiro());
		Assert.Equal("+45", Texto("FraseDinheiro"));
		Assert.True(Visivel("FraseDinheiro"));
		Assert.Equal(2, CryptoPlayerPrefs.GetInt("levelAnterior"));
		Tocar("FechaLevel");
		Assert.False(Visivel("FraseDinheiro"));
		Jogo.Iniciar();
		// Starting again pays nothing more, because levelAnterior already matches.
		Assert.Equal(1045, Dinheiro());
	}

	[Fact]
	public void UmaEmQuatroSubidasPostaQuandoConectado()
	{
		int posts = 0;
		for (int semente = 0; semente < 12; semente++)
		{
			// The base constructor clears saved data only once per test, so each pass clears it
			// again here.
			PlayerPrefs.DeleteAll();
			CryptoPlayerPrefs.SetInt("level", 100);
			Facebook.Reiniciar();
			Facebook.instance.sessaoAberta = true;
			UnityEngine.Random.seed = semente;
			Jogo.Iniciar();
			posts += Facebook.instance.postagens.Count;
		}
		// Seeds 0 to 11 give twelve runs, and the check only requires that some posted and some
		// did not.
		Assert.InRange(posts, 1, 11);
	}
}
