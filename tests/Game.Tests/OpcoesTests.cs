/*
 * Walks the Options screen to check that the control and sound choices are saved and restored by a
 * later Iniciar. It also checks that connecting to Facebook pays $100 only on the first connect,
 * posts one image and saves the profile name. A failed login leaves the label on CONNECT and the
 * balance unchanged.
 */
using UnityEngine;
using Xunit;

public class OpcoesTests : Teste
{
	[Fact]
	public void ControlesESomFicamGravadosEOSomMudoVoltaNaPartida()
	{
		Jogo.Iniciar();
		Tocar("Options");
		Tocar("Controles");
		Assert.Equal("ACCELEROMETER", Texto("FraseControles"));
		Assert.True(Variaveis().controles);
		Tocar("Som");
		Assert.Equal("OFF", Texto("FraseAudio"));
		Assert.Equal(0f, AudioListener.volume);
		// Calling Iniciar again acts as a restart, so the mute and accelerometer choices must come
		// back from saved data.
		Jogo.Iniciar();
		Assert.Equal(0f, AudioListener.volume);
		Assert.True(Variaveis().controles);
		Tocar("Options");
		Assert.Equal("OFF", Texto("FraseAudio"));
		Assert.Equal("ACCELEROMETER", Texto("FraseControles"));
	}

	[Fact]
	public void ConectarAoFacebookPagaCemUmaVezPostaAImagemELeOPerfil()
	{
		Jogo.Iniciar();
		Tocar("Options");
		Assert.Equal("CONNECT\nGET $100", Texto("FraseFacebook"));
		Tocar("Facebook");
		Assert.Equal("DISCONNECT", Texto("FraseFacebook"));
		Assert.Equal(1100, Dinheiro());
		Assert.Equal(new[] { "image 0 bytes" }, Facebook.instance.postagens);
		Assert.Equal("Stand-in User", PlayerPrefs.GetString("NomeFace"));
		Tocar("Facebook");
		Assert.Equal("CONNECT", Texto("FraseFacebook"));
		Assert.False(FacebookCombo.isSessionValid());
		// Reconnecting shows DISCONNECT again, but the $100 is not paid a second time.
		Tocar("Facebook");
		Assert.Equal("DISCONNECT", Texto("FraseFacebook"));
		Assert.Equal(1100, Dinheiro());
	}

	[Fact]
	public void LoginQueFalhaVoltaORotuloParaConnect()
	{
		Jogo.Iniciar();
		Tocar("Options");
		// The login is set to fail before the tap, so the label falls back to CONNECT and no money
		// is paid.
		Facebook.instance.falhaLogin = true;
		Tocar("Facebook");
		Assert.Equal("CONNECT", Texto("FraseFacebook"));
		Assert.Equal(1000, Dinheiro());
	}
}
