/*
 * Tests the race HUD's Atira, Nitro and Escudo buttons and the opponents' rockets. Each test
 * positions cars with Atras and then lets simulated time run. Armar waits 7 s after the start,
 * until the Atira button is visible.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The race HUD's Atira, Nitro and Escudo, and the opponents' rockets.</summary>
public class CombateTests : Teste
{
	static Car Carro(string nome) { return GameObject.Find(nome).GetComponent<Car>(); }

	/// <summary>Puts a car the given metres behind another (ahead when negative), on the same heading.</summary>
	static void Atras(string nome, string outro, float metros)
	{
		Transform a = GameObject.Find(outro).transform, b = GameObject.Find(nome).transform;
		b.rotation = a.rotation;
		b.position = a.position - a.forward * metros;
	}

	/// <summary>A race at stage 1, waited on until the HUD's weapon buttons are in.</summary>
	static void Armar()
	{
		Largar();
		Jogo.Esperar(7f);
		Assert.True(Visivel("Atira"));
	}

	[Fact]
	public void AtiraAcertaQuemEstaAFrenteENitroAcelera()
	{
		Carro(1, 1);
		Armar();
		Car alvo = Carro("Car02");
		float energia = alvo.qtdEnergia;
		Atras("Car01", "Car02", 4f);
		Tocar("Atira");
		// One hit removes exactly the shooter's arma from the target's energy and uses up Car01's
		// only shot.
		Assert.Equal(energia - Carro("Car01").arma, alvo.qtdEnergia, 3);
		Assert.Equal(0, Carro("Car01").qtdTiros);
		Atras("Car01", "Car02", 4f);
		// With no shots left, another tap must spawn no rocket aimed at AI and must leave the
		// target's energy unchanged.
		Jogo.Tocar("Atira");
		Motor.Passo();
		Assert.DoesNotContain(Motor.Objetos, o => o.GetComponent<DamageBase>() && o.GetComponent<DamageBase>().TargetTag[0] == "AI");
		Jogo.Esperar(1f);
		Assert.Equal(energia - Carro("Car01").arma, alvo.qtdEnergia, 3);

		CarControl controle = Carro("Car01").GetComponent<CarControl>();
		float velocidade = controle.velocidade;
		Tocar("Nitro");
		Jogo.Esperar(1f);
		// Nitro raises the actual speed for about a second, then velocidade returns to its old
		// value.
		Assert.True(controle.rigidbody.velocity.magnitude > velocidade);
		Assert.Equal(0, Carro("Car01").qtdNitro);
		Jogo.Esperar(1f);
		Assert.Equal(velocidade, controle.velocidade);
	}

	[Fact]
	public void AdversarioAtrasAcertaOJogadorMenosSobOEscudo()
	{
		Carro(1, 1);
		CryptoPlayerPrefs.SetInt("escudos1", 1);
		Armar();
		Car jogador = Carro("Car01");
		float energia = jogador.qtdEnergia;
		Atras("Car02", "Car01", 6f);
		Jogo.Esperar(1f);
		Assert.Equal(energia - Carro("Car02").arma, jogador.qtdEnergia, 3);
		Tocar("Escudo");
		Jogo.Esperar(2.5f);
		// After Escudo, Car02 is placed 6 m behind again, but the player's energy stays at the
		// single earlier hit.
		Atras("Car02", "Car01", 6f);
		Jogo.Esperar(1f);
		Assert.Equal(energia - Carro("Car02").arma, jogador.qtdEnergia, 3);
	}

	[Fact]
	public void TirosDosAdversariosDestroemOJogador()
	{
		Carro(1, 1);
		CryptoPlayerPrefs.SetInt("forca1", 1);
		Armar();
		// This runs at most 10 rounds of 4 s, stopping early once the player's car is finished. A
		// wrecked car pays 5, so the balance goes from 1000 to 1005.
		for (int i = 0; i < 10 && !Carro("Car01").GetComponent<CarControl>().terminou; i++)
		{
			Atras("Car02", "Car01", 6f);
			Jogo.Esperar(4f);
		}
		Jogo.Esperar(3f);
		Assert.True(Visivel("PromptWrecked"));
		Assert.Equal("5", Texto("PremioWrecked"));
		Assert.Equal(1005, Dinheiro());
	}
}
