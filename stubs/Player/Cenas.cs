// Stand-in for the editor's scenes and prefabs: each scene is built in code with only the objects that
// its scripts find by name or have wired. No art: clips, images and text assets are blank.
using System;
using System.Collections.Generic;
using UnityEngine;

public static partial class Cenas
{
	public static void Construir(string nome)
	{
		switch (nome)
		{
			case "Inicio": Inicio(); break;
			case "Abertura": Abertura(); break;
			case "LojaCarros": LojaCarros(); break;
			case "LojaUpgrades": LojaUpgrades(); break;
			case "LojaDinheiro": LojaDinheiro(); break;
			case "FreeCoins": FreeCoins(); break;
			case "Opcoes": Opcoes(); break;
			case "Fases": Fases(); break;
			case "Valendo1": case "Valendo2": case "Valendo3": case "Valendo4": case "Valendo5": Valendo(nome[7] - '0'); break;
		}
	}

	/// <summary>The assets that Resources.Load finds.</summary>
	public static Dictionary<string, Func<UnityEngine.Object>> Recursos()
	{
		var r = new Dictionary<string, Func<UnityEngine.Object>>();
		r["Facebookimg"] = () => new TextAsset { name = "Facebookimg" };
		for (int i = 1; i <= 14; i++)
		{
			int numero = i;
			r["Carros/" + NomePrefab(i)] = () => CarroPrefab(numero);
		}
		return r;
	}

	static GameObject Obj(string nome, Transform pai = null, float x = 0f, float y = 0f)
	{
		GameObject o = new GameObject(nome);
		o.transform.parent = pai;
		o.transform.localPosition = new Vector3(x, y, 0f);
		return o;
	}

	static T Com<T>(GameObject o) where T : Component { return o.AddComponent<T>(); }

	static UILabel Rotulo(string nome, string texto, Transform pai = null)
	{
		UILabel l = Com<UILabel>(Obj(nome, pai));
		l.text = texto;
		return l;
	}

	static UISprite Sprite(string nome, Transform pai = null, bool ligado = true)
	{
		UISprite s = Com<UISprite>(Obj(nome, pai));
		s.enabled = ligado;
		return s;
	}

	static UIButton Botao(string nome, Component alvo, string metodo, Transform pai = null)
	{
		UIButton b = Com<UIButton>(Obj(nome, pai));
		b.alvo = alvo.gameObject;
		b.metodo = metodo;
		return b;
	}

	/// <summary>Makes the object itself a button that calls the method on its own scripts.</summary>
	static void Toque(Component alvo, string metodo)
	{
		UIButton b = Com<UIButton>(alvo.gameObject);
		b.alvo = alvo.gameObject;
		b.metodo = metodo;
	}

	static UIPanel Painel() { return Com<UIPanel>(Obj("PromptContainer")); }

	/// <summary>A prompt parked below the screen, as the scripts park them when they close.</summary>
	static GameObject Prompt(string nome, UIPanel painel) { return Obj(nome, painel.transform, 0f, -1200f); }

	static void Inicio()
	{
		GameObject o = Obj("Variaveis");
		variaveis v = Com<variaveis>(o);
		Com<inicia>(o);
		Com<iniciaInApps>(o).variaveis = v;
		Com<IniciaFacebook>(o);
		Com<iniciaAds>(o);
		// The object's sound is muted here, while an AudioSource newly added in Unity starts at
		// volume 1.
		Com<AudioSource>(o).volume = 0f;
	}

	static void Abertura()
	{
		UIPanel painel = Painel();
		// botoesGUI hides the prompts in its Start, so it comes before the scripts that may open one.
		botoesGUI botoes = Com<botoesGUI>(Obj("BotoesGUI"));
		botoes.promptContainer = painel;
		botoes.promptCarShop = Prompt("PromptCarShop", painel);
		Rotulo("FraseCarShop", "Buy a car first!", botoes.promptCarShop.transform);
		Botao("BotaoCarShop", botoes, "AbreCarShop", botoes.promptCarShop.transform);
		Botao("CarShop", botoes, "AbreCarShop");
		Botao("Coins", botoes, "AbreResources");
		Botao("Upgrades", botoes, "AbreUpgrades");
		Botao("Stages", botoes, "AbreFases");
		Botao("Options", botoes, "AbreOpcoes");
		Botao("FreeCoins", Com<abreFreeCoins>(Obj("AbreFreeCoins")), "AbreFreeCoins");
		Botao("Share", Com<CompartilhaFacebook>(Obj("CompartilhaFacebook")), "CompartilhaLink");
		Com<atualizaDinheiro>(Rotulo("Dinheiro", "").gameObject);

		atualizaLevel level = Com<atualizaLevel>(Rotulo("Level", "").gameObject);
		level.promptContainer = painel;
		level.promptLevel = Prompt("PromptLevel", painel);
		Com<AudioSource>(level.promptLevel);
		level.fraseDinheiro = Rotulo("FraseDinheiro", "", level.promptLevel.transform);
		level.fogos = Com<ParticleEmitter>(Obj("Fogos"));
		controleGUILevel fechaLevel = Com<controleGUILevel>(Obj("ControleGUILevel"));
		fechaLevel.promptContainer = painel;
		fechaLevel.promptLevel = level.promptLevel;
		Botao("FechaLevel", fechaLevel, "FechaLevel", level.promptLevel.transform);

		Com<animaLogo>(Obj("Logo"));
		volumeMusica musica = Com<volumeMusica>(Obj("VolumeMusica"));
		musica.promptContainer = painel;
		musica.promptUpgrades = Prompt("PromptUpgrades", painel);
		Rotulo("FraseUpgrades", "Upgrade your car!", musica.promptUpgrades.transform);
		Botao("BotaoUpgrades", botoes, "AbreUpgrades", musica.promptUpgrades.transform);
		Com<mostraAd>(Obj("MostraAd"));
		Com<faseAtual>(Obj("FaseAtual")).fase = "Abertura";
	}
}
