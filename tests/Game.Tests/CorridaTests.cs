/*
 * Tests a race from the menu through to the result screens. Each test sets up saved data, enters a
 * stage and then advances simulated time or taps HUD buttons. It then checks car setup, opponent
 * classes, tutorials, damage, payouts, retries, ads, sharing and the storm effect. Jogador and
 * Controle look up the cars named Car01 to Car06.
 */
using System.Collections.Generic;
using ChartboostSDK;
using UnityEngine;
using Xunit;

public class CorridaTests : Teste
{
	static Car Jogador() { return GameObject.Find("Car01").GetComponent<Car>(); }
	static CarControl Controle(int carro) { return GameObject.Find("Car0" + carro).GetComponent<CarControl>(); }

	[Fact]
	public void LargadaMontaOGridEATrataOsTutoriais()
	{
		Carro(1, 1);
		Jogo.Iniciar();
		Tocar("Stages");
		Tocar("Fase1");
		Assert.Equal("Valendo1", Application.loadedLevelName);
		Vector3 pos6 = GameObject.Find("Pos6").transform.position;
		// The player starts at grid slot Pos6 with its height set to 0. The player's speed of 14
		// is above the opponents' speed of 12.25.
		Assert.Equal(new Vector3(pos6.x, 0f, pos6.z), Jogador().transform.position);
		Assert.Equal(14f, Controle(1).velocidade);
		Assert.Equal(10f, Jogador().qtdEnergia);
		Assert.False(Controle(1).carroAI);
		for (int i = 2; i <= 6; i++)
		{
			Assert.Equal(12.25f, Controle(i).velocidade);
			Assert.Equal("AI", GameObject.Find("Car0" + i).tag);
		}
		Jogo.Esperar(3f);
		Assert.True(Visivel("FraseTutorial1"));
		// The first tutorial phrase pauses the game with timeScale 0. The race starts only after
		// all three tutorials are skipped.
		Assert.Equal(0f, Time.timeScale);
		Jogo.Esperar(5f);
		Assert.False(Controle(1).comecou);
		Tocar("PulaTutorial1");
		Jogo.Esperar(1f);
		Tocar("PulaTutorial2");
		Jogo.Esperar(1f);
		Tocar("PulaTutorial3");
		Jogo.Esperar(1f);
		Assert.True(Controle(1).comecou);
		Assert.True(Controle(4).comecou);
		Assert.True(GameObject.Find("MainCamera").GetComponent<CamSmoothFollow>().enabled);
		Assert.True(PlayerPrefs.HasKey("tutorial"));
		Assert.Equal("GO!", Texto("ContagemGo"));
	}

	[Theory]
	[InlineData(2, 1, new[] { 1, 2, 2, 1, 2 })]
	[InlineData(1, 3, new[] { 1, 1, 1, 1, 2 })]
	[InlineData(5, 1, new[] { 4, 5, 5, 5, 5 })]
	public void AdversariosSeguemOTierDoCarroEAFase(int tierCarro, int fase, int[] classes)
	{
		// The second argument follows the tier: 1 for tier 1, 5 for tier 2, and 14 otherwise.
		Carro(1, tierCarro == 1 ? 1 : tierCarro == 2 ? 5 : 14);
		CryptoPlayerPrefs.SetInt("tier", tierCarro);
		CryptoPlayerPrefs.SetInt("fase", fase);
		Largar(tierCarro);
		for (int i = 2; i <= 6; i++) Assert.Equal(classes[i - 2], Controle(i).classe);
	}

	[Fact]
	public void CorridaVencidaAvancaPagaEGuardaAMelhorVolta()
	{
		Carro(1, 1);
		Largar();
		Car carro = Jogador();
		carro.qtdNitro = carro.qtdTiros = 0;
		var vistos = new HashSet<string>();
		// Every checked frame records "position laps". The race must show last place on lap 1 and
		// first place on lap 2 before the win prompt appears.
		Assert.True(Pilotar(90f, () => { vistos.Add(Texto("Posicao") + " " + Texto("Voltas")); return Visivel("PromptYouWin"); }));
		Assert.Contains("6/6 1/3", vistos);
		Assert.Contains("1/6 2/3", vistos);
		Assert.Equal("1/6", Texto("Posicao"));
		Assert.Equal("3/3", Texto("Voltas"));
		Assert.Equal(1, carro.qtdNitro);
		Assert.Equal(1, carro.qtdTiros);
		Assert.Equal("150", Texto("Premio"));
		Assert.Equal(1150, Dinheiro());
		// A win moves level from the starting value of 68 up to 98, and moves fase from 1 to 2.
		Assert.Equal(98, CryptoPlayerPrefs.GetInt("level"));
		Assert.Equal(2, CryptoPlayerPrefs.GetInt("fase"));
		Assert.InRange(CryptoPlayerPrefs.GetFloat("bestLap1"), 5f, 20f);
		// The best lap must fall between 5 and 20 s, and its text must start with "00:1", which
		// means 10 to 19 seconds.
		Assert.StartsWith("BEST LAP: 00:1", Texto("BestLapWin"));
		Assert.True(Controle(1).carroAI);
		Assert.False(Visivel("PromptYouLose"));
		Facebook.instance.sessaoAberta = true;
		Tocar("ShareWin");
		Tocar("ShareImage");
		Assert.Contains(Facebook.instance.postagens, p => p.StartsWith("I've just won in The City!"));
		Assert.Equal("image 0 bytes", Facebook.instance.postagens[Facebook.instance.postagens.Count - 1]);
		Tocar("FasesWin");
		Assert.Equal("Fases", Application.loadedLevelName);
		Assert.NotEqual("--:--:--", Texto("MelhorVolta1"));
	}

	[Fact]
	public void NoAcelerometroOCarroViraPelaInclinacaoEACameraSegueInclinada()
	{
		Carro(1, 1);
		PlayerPrefs.SetInt("controles", 1);
		Largar();
		Assert.False(GameObject.Find("SimboloEsquerda").GetComponent<UISprite>().enabled);
		Jogo.Virar(-1f);
		Input.acceleration = new Vector3(0.3f, 0f, 0f);
		float rumo = Jogador().transform.eulerAngles.y;
		Jogo.Esperar(0.5f);
		// Tilting to 0.3 in x turns the heading by about 13.5 degrees in 0.5 s. After a further 3
		// s, the camera is rolled by -24 degrees.
		Assert.Equal(13.5f, Mathf.DeltaAngle(rumo, Jogador().transform.eulerAngles.y), 0);
		Jogo.Esperar(3f);
		Transform cam = GameObject.Find("MainCamera").transform;
		Assert.Equal(-24f, Mathf.DeltaAngle(0f, cam.localEulerAngles.z), 0);
		Assert.InRange(Vector3.Distance(cam.position, Jogador().transform.position), 5f, 15f);
	}

	[Fact]
	public void CorridaPerdidaMostraOPromptEPagaPelaPosicao()
	{
		Carro(1, 1);
		CryptoPlayerPrefs.SetInt("fase", 3);
		Largar();
		Assert.True(Pilotar(90f, () => Visivel("PromptYouLose")));
		// The payout is indexed by final position. Positions 2 to 6 pay 210, 90, 45, 30 and 15,
		// and index 0 is never used.
		int[] premios = { 0, 0, 210, 90, 45, 30, 15 };
		Assert.Equal(premios[Jogador().posicao].ToString(), Texto("PremioLose"));
		Assert.Equal(1000 + premios[Jogador().posicao], Dinheiro());
		Assert.Equal(3, CryptoPlayerPrefs.GetInt("fase"));
		Assert.Equal(1, Variaveis().derrotas);
	}

	[Fact]
	public void DanoEncolheABarraFumaçaEDestroiOCarro()
	{
		Carro(1, 1);
		Largar();
		Car carro = Jogador();
		// Taking 8 from the starting 10 leaves 2, so the bar's width is 0.2 and it turns red.
		// Taking another 5 clamps the bar to 0 and wrecks the car.
		carro.Energia(8f);
		Assert.Equal(0.2f, GameObject.Find("BarraEnergia").transform.localScale.x, 3);
		Assert.Equal(Color.red.r, GameObject.Find("BarraEnergia").GetComponent<UISprite>().color.r);
		Assert.True(carro.vazamento.isPlaying);
		Assert.False(Controle(1).terminou);
		carro.Energia(5f);
		Assert.Equal(0f, GameObject.Find("BarraEnergia").transform.localScale.x);
		Assert.True(Controle(1).terminou);
		Assert.NotEqual(carro.transform, carro.pneuEsquerda.transform.parent);
		Assert.True(carro.pneuDireita.GetComponent<Rigidbody>());
		Jogo.Esperar(3f);
		Assert.True(carro.explosaoFinal.isPlaying);
		Assert.True(Visivel("PremioWrecked"));
		Assert.Equal("5", Texto("PremioWrecked"));
		Assert.Equal(1005, Dinheiro());
		Assert.Equal(0f, carro.rigidbody.velocity.magnitude, 2);
	}

	[Fact]
	public void RetryPagoRecarregaComOCarro13UmaVez()
	{
		Carro(1, 1);
		Largar();
		Jogador().Energia(20f);
		Jogo.Esperar(3f);
		Tocar("RetryWrecked");
		Assert.True(Visivel("FraseErro"));
		Assert.Equal("Valendo1", Application.loadedLevelName);
		Tocar("FasesErro");
		Tocar("Fase1");
		Jogo.Esperar(5f);
		Jogador().Energia(20f);
		Jogo.Esperar(3f);
		IAP.PagarProxima();
		Tocar("RetryWrecked");
		Jogo.Esperar(1f);
		// A paid retry reloads with 22 energy and class 4 and sets specialRetry to 0. The next
		// normal start is back to 10 energy.
		Assert.Equal(22f, Jogador().qtdEnergia);
		Assert.Equal(4, Controle(1).classe);
		Assert.Equal(0, Variaveis().specialRetry);
		Jogador().Energia(30f);
		Jogo.Esperar(3f);
		Tocar("FasesWrecked");
		Tocar("Fase1");
		Assert.Equal(10f, Jogador().qtdEnergia);
	}

	[Fact]
	public void DuasDerrotasMostramOBannerDeUpgradesEAnuncioAposCorrida()
	{
		Carro(1, 1);
		for (int i = 0; i < 2; i++)
		{
			// The first loss starts the race directly. The second loss goes back through the stage
			// list, with 5 s allowed for the start.
			if (i == 0) Largar(); else { Tocar("FasesWrecked"); Tocar("Fase1"); Jogo.Esperar(5f); }
			Jogador().Energia(20f);
			Jogo.Esperar(3f);
		}
		Tocar("MenuWrecked");
		Jogo.Esperar(1f);
		Assert.True(Visivel("FraseUpgrades"));
		// After two losses, leaving by the menu shows the upgrades banner and exactly one
		// interstitial.
		Assert.Equal(new[] { "interstitial" }, Chartboost.exibidos);
		Tocar("BotaoUpgrades");
		Assert.Equal("LojaUpgrades", Application.loadedLevelName);
	}

	[Fact]
	public void SemAnunciosNaoMostraIntersticial()
	{
		Carro(1, 1);
		PlayerPrefs.SetInt("removeAds", 1);
		Largar();
		Jogador().Energia(20f);
		Jogo.Esperar(3f);
		Tocar("MenuWrecked");
		Assert.Empty(Chartboost.exibidos);
		Assert.False(Visivel("FraseUpgrades"));
	}

	[Fact]
	public void CompartilhaOLinkDoMenu()
	{
		Carro(1, 1);
		Jogo.Iniciar();
		Tocar("Share");
		Assert.True(FacebookCombo.isSessionValid());
		// The first Share opens the session and pays 100. The second Share posts the link.
		Assert.Equal(1100, Dinheiro());
		Tocar("Share");
		Assert.Contains(Facebook.instance.postagens, p => p.StartsWith("Shoot misseles and dodge the bombs!"));
	}

	[Fact]
	public void TempestadePiscaETrovejaACada21Segundos()
	{
		Carro(1, 11);
		CryptoPlayerPrefs.SetInt("tier", 4);
		Largar(4);
		Light raio = GameObject.Find("Tempestade").GetComponent<Light>();
		var clarões = new List<float>();
		float anterior = raio.intensity;
		// This steps Motor for 50 s of frames. A flash is counted only on the frame where
		// intensity first reaches 0.3, so a flash lasting several frames counts once.
		for (int i = 0; i < 50 / Motor.Quadro; i++)
		{
			Motor.Passo();
			if (raio.intensity == 0.3f && anterior != 0.3f) clarões.Add(Time.time);
			anterior = raio.intensity;
		}
		Assert.InRange(clarões.Count, 2, 3);
		// Consecutive flashes must be about 21.3 s apart, so 50 s holds two or three of them.
		for (int i = 1; i < clarões.Count; i++) Assert.Equal(21.3f, clarões[i] - clarões[i - 1], 1);
		Assert.True(GameObject.Find("Tempestade").GetComponent<AudioSource>().isPlaying);
	}
}
