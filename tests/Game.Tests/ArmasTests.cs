/*
 * Tests the weapon scripts, CameraFollower and a race's rockets, driving simulated time through
 * Jogo and Motor. Em makes a named, tagged object at a position. Torre hangs one launcher per
 * muzzle position under a turret, and every launcher fires one shared Rocket template parked 500 m
 * below the scene. Disparos then finds the fired copies by name. The constructor clears the
 * template before Jogo.Iniciar, so a test never reuses an object left over from an earlier test.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ArmasTests : Teste
{
	static GameObject Em(string nome, Vector3 posicao, string tag = "Untagged")
	{
		GameObject o = new GameObject(nome) { tag = tag };
		o.transform.position = posicao;
		return o;
	}

	static GameObject foguete;

	/// <summary>A turret with launchers that fire the scene's Rocket, as a scene would wire it.</summary>
	static WeaponController Torre(GameObject o, params Vector3[] bocas)
	{
		// The Object bool conversion treats a null or destroyed template as false, so the template
		// is rebuilt only then, and several Torre calls in one test share it.
		foguete = foguete ? foguete : Em("Rocket", new Vector3(0f, -500f, 0f));
		// The guard keeps a reused template from getting a second DamageBase.
		if (!foguete.GetComponent<DamageBase>()) foguete.AddComponent<DamageBase>();
		WeaponController arma = o.AddComponent<WeaponController>();
		arma.WeaponLists = bocas.Select(p =>
		{
			WeaponLauncher l = Em("Boca", p).AddComponent<WeaponLauncher>();
			// The parent setter keeps the world position, so each muzzle stays at its given point
			// p after it is attached to the turret.
			l.transform.parent = o.transform;
			l.Missile = foguete;
			return l;
		}).ToArray();
		return arma;
	}

	/// <summary>
	/// This counts every object named Rocket except the template itself, so launched copies have to
	/// keep that name to be counted.
	/// </summary>
	static GameObject[] Disparos() { return Motor.Objetos.Where(o => o.name == "Rocket" && o != foguete).ToArray(); }

	public ArmasTests() { foguete = null; Jogo.Iniciar(); }

	[Fact]
	public void AILookViraParaOAlvoMaisPertoAtiraELargaEm3s()
	{
		GameObject torre = Em("Torre", Vector3.zero);
		Torre(torre, Vector3.zero);
		Em("Longe", new Vector3(0f, 0f, 40f), "Player");
		GameObject perto = Em("Perto", new Vector3(20f, 0f, 0f), "Enemy");
		torre.AddComponent<AILook>().TargetTag = new[] { "Enemy", "Player" };
		// For the first 0.2 s nothing is fired. By 1.7 s the turret faces +x toward Perto, which
		// is 20 m away and closer than Longe at 40 m. The rocket carries only Perto's tag, Enemy,
		// rather than the whole TargetTag list.
		Jogo.Esperar(0.2f);
		Assert.Empty(Disparos());
		Jogo.Esperar(1.5f);
		Assert.True(Vector3.Dot(torre.transform.forward, Vector3.right) > 0.9f);
		Assert.NotEmpty(Disparos());
		Assert.Equal(new[] { "Enemy" }, Disparos()[0].GetComponent<DamageBase>().TargetTag);
		// Perto moves to z = 60 and a nearer Novo appears at 10 m. The turret keeps following
		// Perto for a second, then switches to Novo once the lock has run for about 3 s.
		perto.transform.position = new Vector3(0f, 0f, 60f);
		Em("Novo", new Vector3(-10f, 0f, 0f), "Enemy");
		Jogo.Esperar(1f);
		Assert.True(Vector3.Dot(torre.transform.forward, new Vector3(0f, 0f, 1f)) > 0.9f);
		Jogo.Esperar(2f);
		Assert.True(Vector3.Dot(torre.transform.forward, Vector3.left) > 0.9f);
	}

	[Fact]
	public void GunHanddleAtiraNoFire1ETrocaNoFire2()
	{
		GameObject arma = Em("Arma", Vector3.zero);
		Torre(arma, new Vector3(1f, 0f, 0f), new Vector3(2f, 0f, 0f));
		arma.AddComponent<GunHanddle>();
		Input.botoes.Add("Fire1");
		// Fire1 fires only the current launcher, at x = 1. Fire2 moves to the second launcher at x
		// = 2, and a second Fire2 wraps back to index 0 because there are two launchers.
		Motor.Passo();
		Input.botoes.Clear();
		Assert.Equal(new Vector3(1f, 0f, 0f), Disparos().Single().transform.position);
		Input.botoes.Add("Fire2");
		Motor.Passo();
		Input.botoes.Clear();
		Input.botoes.Add("Fire1");
		Motor.Passo();
		Assert.Equal(new Vector3(2f, 0f, 0f), Disparos()[1].transform.position);
		Input.botoes.Clear();
		Input.botoes.Add("Fire2");
		Motor.Passo();
		Assert.Equal(0, arma.GetComponent<WeaponController>().CurrentWeapon);
	}

	[Fact]
	public void TankMover2DAndaEmXPeloEixoEAtira()
	{
		GameObject tanque = Em("Tanque", Vector3.zero);
		Torre(Em("Canhao", Vector3.zero), Vector3.zero).transform.parent = tanque.transform;
		tanque.AddComponent<TankMover2D>();
		// With steering held at 1 for one second, the tank covers about 20 in x and z stays 0. Its
		// parented cannon then fires exactly one rocket on a single Fire1 frame.
		Jogo.Virar(1f);
		Jogo.Esperar(1f);
		Assert.Equal(20f, tanque.transform.position.x, 1);
		Assert.Equal(0f, tanque.transform.position.z);
		Input.botoes.Add("Fire1");
		Motor.Passo();
		Assert.Single(Disparos());
	}

	[Fact]
	public void ChainDamageSoMiraAlvosAFrenteDentroDaDistancia()
	{
		// The target behind at z = -5 and the one out of range at 150 m must not be picked. Three
		// copies are expected with NumberChain 2, and all of them point within about 8 degrees of
		// +z.
		Em("Atras", new Vector3(0f, 0f, -5f), "Enemy");
		Em("ForaDoAlcance", new Vector3(0f, 0f, 150f), "Enemy");
		foreach (float z in new[] { 10f, 30f, 60f, 90f }) Em("Alvo", new Vector3(1f, 0f, z), "Enemy");
		GameObject corrente = Em("Corrente", new Vector3(0f, -500f, 0f));
		GameObject raio = new GameObject("Raio");
		ChainDamage dano = raio.AddComponent<ChainDamage>();
		dano.ChainObject = corrente;
		dano.NumberChain = 2;
		Motor.Passo();
		GameObject[] correntes = Motor.Objetos.Where(o => o.name == "Corrente" && o != corrente).ToArray();
		Assert.Equal(3, correntes.Length);
		Assert.All(correntes, c => Assert.True(Vector3.Dot(c.transform.forward, Vector3.forward) > 0.99f));
	}

	[Fact]
	public void CameraFollowerSeAproximaDoAlvo()
	{
		GameObject alvo = Em("Alvo", new Vector3(10f, 0f, 10f));
		CameraFollower camera = Em("Camera", Vector3.zero).AddComponent<CameraFollower>();
		camera.Target = alvo;
		camera.Offset = new Vector3(0f, 5f, 0f);
		Jogo.Esperar(0.1f);
		// The distance measured after 1.1 s must be under 1% of the distance at 0.1 s. The goal
		// point is the target plus the offset, which is (10, 5, 10).
		float antes = Vector3.Distance(camera.transform.position, new Vector3(10f, 5f, 10f));
		Jogo.Esperar(1f);
		Assert.True(Vector3.Distance(camera.transform.position, new Vector3(10f, 5f, 10f)) < antes * 0.01f);
	}

	[Fact]
	public void FogueteDoJogadorLevaAsTagsDoLancador()
	{
		PlayerPrefs.DeleteAll();
		Carro(1, 1);
		Largar();
		// Car01's rocket targets AI and Car03's targets Player. Car03's rocket starts at that
		// car's position.
		GameObject.Find("Car01").transform.Find("weapon_rocket").GetComponent<WeaponController>().LaunchWeapon();
		GameObject.Find("Car03").transform.Find("weapon_rocket").GetComponent<WeaponController>().LaunchWeapon();
		Assert.Equal(new[] { "AI" }, Disparos()[0].GetComponent<DamageBase>().TargetTag);
		Assert.Equal(new[] { "Player" }, Disparos()[1].GetComponent<DamageBase>().TargetTag);
		Assert.Equal(GameObject.Find("Car03").transform.position, Disparos()[1].transform.position);
	}
}
