/*
 * Tests the stage list: stars, locks, best-lap text, blinking cards, tier promotion with grid
 * scrolling, and the prompt for a car of the wrong class. Ligado reads whether a named sprite is
 * enabled.
 */
using UnityEngine;
using Xunit;

public class FasesTests : Teste
{
	static bool Ligado(string sprite) { return GameObject.Find(sprite).GetComponent<UISprite>().enabled; }

	[Fact]
	public void EstrelasCadeadosMelhorVoltaECartaoPiscando()
	{
		Carro(1, 1);
		CryptoPlayerPrefs.SetInt("fase", 3);
		Jogo.Iniciar();
		CryptoPlayerPrefs.SetFloat("bestLap1", 75.5f);
		Tocar("Stages");
		// A best lap of 75.5 s earns two stars but not three. Stage 2 is locked, and tapping it
		// does nothing.
		Assert.True(Ligado("Fase1Estrela2"));
		Assert.False(Ligado("Fase1Estrela3"));
		Assert.False(Ligado("Cadeado1"));
		Assert.True(Ligado("Cadeado2"));
		Assert.True(GameObject.Find("Fase1").GetComponent<piscaCards>().enabled);
		Assert.False(Jogo.Tocar("Fase2"));
		// A time of 75.5 s shows as minutes, seconds and hundredths, which is 01:15:50. A stage
		// with no lap shows dashes.
		Assert.Equal("01:15:50", Texto("MelhorVolta1"));
		Assert.Equal("--:--:--", Texto("MelhorVolta2"));
		Jogo.Voltar();
		Assert.Equal("Abertura", Application.loadedLevelName);
	}

	[Fact]
	public void TresVitoriasSobemOTierAteOCincoERolamALista()
	{
		Carro(1, 9);
		CryptoPlayerPrefs.SetInt("tier", 2);
		CryptoPlayerPrefs.SetInt("fase", 4);
		Jogo.Iniciar();
		Tocar("Stages");
		// Tier 2 at fase 4 is promoted to tier 3 with fase reset to 1. The grid scrolls to -800,
		// and tier 5 at fase 4 stays put at -1600. Each of these matches -400 for every tier above
		// 1.
		Assert.Equal(3, CryptoPlayerPrefs.GetInt("tier"));
		Assert.Equal(1, CryptoPlayerPrefs.GetInt("fase"));
		Assert.True(Ligado("Fase2Estrela3"));
		Assert.False(Ligado("Cadeado3"));
		Assert.Equal(-800f, GameObject.Find("Grid").transform.position.x, 2);

		PlayerPrefs.DeleteAll();
		Carro(1, 14);
		CryptoPlayerPrefs.SetInt("tier", 5);
		CryptoPlayerPrefs.SetInt("fase", 4);
		Jogo.Iniciar();
		Tocar("Stages");
		Assert.Equal(5, Variaveis().tier);
		Assert.Equal(4, Variaveis().fase);
		Assert.Equal(-1600f, GameObject.Find("Grid").transform.position.x, 2);
	}

	[Fact]
	public void FaseAbertaCarregaACorrida()
	{
		Carro(1, 1);
		Jogo.Iniciar();
		Tocar("Stages");
		Tocar("Fase1");
		Assert.Equal("Valendo1", Application.loadedLevelName);
		Assert.Equal(1, Variaveis().tierFase);
	}

	[Fact]
	public void CarroDeOutroTierMostraOPromptDeClasse()
	{
		Carro(1, 1);
		CryptoPlayerPrefs.SetInt("tier", 2);
		Jogo.Iniciar();
		Tocar("Stages");
		Tocar("Fase2");
		Assert.Equal("Fases", Application.loadedLevelName);
		// A tier 1 car on a tier 2 stage stays in the stage list and shows this prompt instead of
		// loading the race.
		Assert.Equal("You need a d class car to run this track!", Texto("FraseClasse"));
		Tocar("FechaClasse");
		Assert.False(Visivel("FraseClasse"));
		Tocar("Fase1");
		Assert.Equal("Valendo1", Application.loadedLevelName);
	}

	[Fact]
	public void PromptDeClasseAbreALojaDeCarros()
	{
		Carro(1, 1);
		CryptoPlayerPrefs.SetInt("tier", 2);
		Jogo.Iniciar();
		Tocar("Stages");
		Tocar("Fase2");
		Tocar("AbreLojaCarros");
		Assert.Equal("LojaCarros", Application.loadedLevelName);
	}
}
