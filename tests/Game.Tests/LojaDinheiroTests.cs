/*
 * Tests the coin store, which pays only when the purchase goes through and returns to the screen
 * it was opened from. Also tests removing ads and the free coins screen, which offers a like and a
 * video.
 */
using ChartboostSDK;
using UnityEngine;
using Xunit;

public class LojaDinheiroTests : Teste
{
	[Fact]
	public void PacoteSoPagaQuandoALojaCobraEVoltaParaATelaDeOrigem()
	{
		Jogo.Iniciar();
		Tocar("CarShop");
		Tocar("Coins");
		Tocar("Pack1");
		// Without IAP.PagarProxima the pack pays nothing. With it, Pack2 adds 3000 and records the
		// purchase, and tapping Pack2 again unpaid changes nothing.
		Assert.Equal(1000, Dinheiro());
		Assert.False(PlayerPrefs.HasKey("compra"));
		Assert.False(Visivel("FraseLoading"));
		IAP.PagarProxima();
		Tocar("Pack2");
		Assert.Equal(4000, Dinheiro());
		Assert.True(PlayerPrefs.HasKey("compra"));
		Tocar("Pack2");
		Assert.Equal(4000, Dinheiro());
		Jogo.Voltar();
		Assert.Equal("LojaCarros", Application.loadedLevelName);
	}

	[Fact]
	public void RemoverAnunciosCustaDoisMilEQuinhentos()
	{
		Jogo.Iniciar();
		Tocar("Coins");
		Tocar("RemoveAds");
		Assert.True(Visivel("FraseSemDinheiro"));
		Assert.False(PlayerPrefs.HasKey("removeAds"));
		Tocar("OkSemDinheiro");
		CryptoPlayerPrefs.SetInt("dinheiro", 3000);
		Tocar("RemoveAds");
		// RemoveAds costs 2500, so 3000 leaves 500. The button is then gone from the screen.
		Assert.Equal(500, Dinheiro());
		Assert.True(PlayerPrefs.HasKey("removeAds"));
		Tocar("Voltar");
		Tocar("Coins");
		Assert.DoesNotContain("RemoveAds", Jogo.Tela());
	}
}

/// <summary>
/// Tests the free coins screen: a like pays once, and a video pays according to the tier.
/// </summary>
public class FreeCoinsTests : Teste
{
	[Fact]
	public void CurtirPagaUmaVezEVideoPagaQuinzePorTier()
	{
		CryptoPlayerPrefs.SetInt("tier", 2);
		Jogo.Iniciar();
		Tocar("FreeCoins");
		Assert.Equal("100", Texto("ValorCurtir"));
		// The video pays 15 for each tier, so tier 2 gives 30. The like pays 100 once, after which
		// its button does nothing.
		Assert.Equal("30", Texto("ValorVideo"));
		Tocar("Curtir");
		Assert.Equal(new[] { "fb://profile/100000000000001", "https://www.facebook.com/examplegamepage" }, Application.openedURLs);
		Assert.Equal(1100, Dinheiro());
		Assert.Equal("DONE", Texto("FraseCurtir"));
		Assert.False(Jogo.Tocar("Curtir"));
		Tocar("Video");
		Assert.Equal(1130, Dinheiro());
		Assert.Contains("rewarded video", Chartboost.exibidos);
		Assert.Equal(1f, AudioListener.volume);
		Assert.True(GameObject.Find("Video").GetComponent<UIButton>().enabled);
		Jogo.Voltar();
		Assert.Equal("Abertura", Application.loadedLevelName);
	}

	[Fact]
	public void SemVideoEmCacheMostraTryLater()
	{
		// With ads removed, the video offer shows TRY LATER, and tapping it pays nothing.
		PlayerPrefs.SetInt("removeAds", 1);
		Jogo.Iniciar();
		Tocar("FreeCoins");
		Assert.Equal("TRY LATER", Texto("ValorVideo"));
		Tocar("Video");
		Assert.Equal(1000, Dinheiro());
	}
}
