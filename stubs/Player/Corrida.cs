// Stand-in for the editor's race scenes Valendo1..Valendo5 and the car prefabs Carros/Car01..Car14:
// a round track of trigger waypoints, the HUD and prompts, and cars with blank art.
using UnityEngine;

public static partial class Cenas
{
	/// <summary>Waypoints on a circle of this radius; waypoint 1, the start line, is at the origin and the cars start heading +x.</summary>
	public const float Raio = 25f;
	public const int Waypoints = 8;

	static GameObject CarroPrefab(int numero)
	{
		int tier = TierCarro[numero - 1];
		GameObject raiz = Obj(NomePrefab(numero));
		Com<Rigidbody>(raiz).mass = 1000f;
		Com<BoxCollider>(raiz).size = new Vector3(2f, 1f, 2f);
		CarControl controle = Com<CarControl>(raiz);
		controle.velocidade = controle.forca = Velocidade(tier);
		controle.classe = tier;
		controle.airDrag = 1f;
		Com<AICarScript>(raiz);
		Car carro = Com<Car>(raiz);
		carro.novaVolta = carro.ultimaVolta = carro.venceu = carro.perdeu = carro.explodiu = carro.buzina = new AudioClip();
		carro.mainBody = Obj("carBody", raiz.transform);
		Com<Renderer>(carro.mainBody);
		carro.pneuEsquerda = Obj("PneuEsquerda", raiz.transform, -1f);
		carro.pneuDireita = Obj("PneuDireita", raiz.transform, 1f);
		Com<MeshCollider>(carro.pneuEsquerda).enabled = false;
		Com<MeshCollider>(carro.pneuDireita).enabled = false;
		carro.rodaEsquerda = Com<WheelCollider>(Obj("RodaEsquerda", raiz.transform));
		carro.rodaDireita = Com<WheelCollider>(Obj("RodaDireita", raiz.transform));
		carro.vazamento = Com<ParticleSystem>(Obj("Vazamento", raiz.transform));
		carro.fumaca = Com<ParticleSystem>(Obj("Fumaca", raiz.transform));
		carro.fogo = Com<ParticleSystem>(Obj("Fogo", raiz.transform));
		carro.explosaoFinal = Com<ParticleSystem>(Obj("ExplosaoFinal", raiz.transform));
		Obj("CoM", raiz.transform);
		GameObject foguete = Obj("Rocket");
		// Tagged Disparo, a tag that Car's waypoint counting passes over.
		foguete.tag = "Disparo";
		Com<BoxCollider>(foguete).isTrigger = true;
		Com<DamageBase>(foguete);
		GameObject arma = Obj("weapon_rocket", raiz.transform);
		WeaponLauncher lancador = Com<WeaponLauncher>(arma);
		lancador.TargetTag = new[] { "Player" };
		lancador.Missile = foguete;
		Com<WeaponController>(arma).WeaponLists = new[] { lancador };
		// Turned once its parts are on, so that they keep the car's heading.
		raiz.transform.localRotation = Quaternion.Euler(0f, 90f, 0f);
		return raiz;
	}

	static GameObject Hud(string nome, string texto = null)
	{
		return texto == null ? Sprite(nome).gameObject : Rotulo(nome, texto).gameObject;
	}

	static void Valendo(int tier)
	{
		GameObject checkpoints = Obj("Checkpoints");
		for (int k = 1; k <= Waypoints; k++)
		{
			float angulo = 2f * Mathf.Deg2Rad * 180f * (k - 1) / Waypoints;
			GameObject waypoint = Obj("Waypoint" + k, checkpoints.transform);
			waypoint.transform.position = new Vector3(Raio * (float)System.Math.Sin(angulo), 0f, Raio - Raio * (float)System.Math.Cos(angulo));
			waypoint.tag = k.ToString();
			BoxCollider caixa = Com<BoxCollider>(waypoint);
			caixa.size = new Vector3(10f, 4f, 10f);
			caixa.isTrigger = true;
		}
		for (int p = 1; p <= 6; p++)
		{
			Obj("Pos" + p).transform.position = new Vector3(-5f - 3f * p, 0f, p % 2 == 0 ? 1f : -1f);
			Obj("Shadow0" + p);
		}
		Obj("Carros");
		Com<Light>(Obj("Luz"));
		GameObject cam = Obj("MainCamera");
		cam.transform.position = new Vector3(-30f, 5f, 0f);
		Com<CamSmoothFollow>(cam).enabled = false;
		Com<AudioSource>(cam);
		ControleGUI controle = Com<ControleGUI>(Obj("BotoesNGUI"));
		Com<ParticleSystem>(Obj("FinalFase"));
		Com<faseAtual>(Obj("FaseAtual")).fase = "Valendo" + tier;
		if (tier == 4)
		{
			GameObject tempestade = Obj("Tempestade");
			Com<Light>(tempestade).intensity = 0f;
			Com<AudioSource>(tempestade);
			Com<Tempestade>(tempestade);
		}

		UIPanel painel = Painel();
		Rotulo("Posicao", "6/6");
		Rotulo("Voltas", "1/3");
		Rotulo("Tempo", "00:00:00");
		Sprite("SimboloEsquerda");
		Sprite("SimboloDireita");
		GameObject raceManager = Obj("RaceManager");
		Com<RaceManager>(raceManager);
		IniciaCorrida inicia = Com<IniciaCorrida>(raceManager);
		inicia.contagem3 = Hud("Contagem3", "3");
		inicia.contagem2 = Hud("Contagem2", "2");
		inicia.contagem1 = Hud("Contagem1", "1");
		inicia.contagemGo = Hud("ContagemGo", "GO!");
		inicia.barraEnergia = Hud("BarraEnergia");
		inicia.barraMoldura = Hud("BarraMoldura");
		inicia.lastLap = Hud("LastLap", "LAST LAP!");
		inicia.bestLap = Hud("BestLap", "");
		inicia.nitro = Botao("Nitro", controle, "Nitro").gameObject;
		inicia.atira = Botao("Atira", controle, "Atira").gameObject;
		inicia.escudo = Botao("Escudo", controle, "Escudo").gameObject;
		inicia.respawn = Hud("Respawn");
		inicia.pause = Hud("Pause");
		inicia.freios = Hud("Freios");
		inicia.cam = cam;
		inicia.contagem = new AudioClip();
		PulaTutorial pula = Com<PulaTutorial>(Obj("PulaTutorial"));
		GameObject[] tutoriais = new GameObject[3];
		string[] frases = { "Steer with the arrows or by tilting", "Shoot the cars ahead", "Finish first!" };
		for (int i = 0; i < 3; i++)
		{
			tutoriais[i] = Obj("PromptTutorial" + (i + 1), null, 0f, -1200f);
			Rotulo("FraseTutorial" + (i + 1), frases[i], tutoriais[i].transform);
			Botao("PulaTutorial" + (i + 1), pula, "AvancaTutorial", tutoriais[i].transform);
		}
		inicia.promptTutorial1 = tutoriais[0]; inicia.promptTutorial2 = tutoriais[1]; inicia.promptTutorial3 = tutoriais[2];

		botoesGUI botoes = Com<botoesGUI>(Obj("BotoesGUI"));
		specialRetry retry = Com<specialRetry>(Obj("SpecialRetry"));
		CompartilhaFacebook compartilha = Com<CompartilhaFacebook>(Obj("CompartilhaFacebook"));
		retry.promptContainer = painel;
		retry.promptPerdeu = Resultado("PromptYouLose", "Lose", "PremioLose", "YOU LOSE", painel, botoes, retry);
		retry.promptWrecked = Resultado("PromptWrecked", "Wrecked", "PremioWrecked", "WRECKED", painel, botoes, retry);
		GameObject ganhou = Resultado("PromptYouWin", "Win", "Premio", "YOU WIN", painel, botoes, null);
		Rotulo("BestLapWin", "", ganhou.transform);
		Botao("ShareWin", compartilha, "CompartilhaFase", ganhou.transform);
		Botao("ShareImage", compartilha, "CompartilhaImagem", ganhou.transform);
		retry.promptLoading = Prompt("PromptLoading", painel);
		Rotulo("FraseLoading", "Loading...", retry.promptLoading.transform);
		retry.promptErro = Resultado("PromptErro", "Erro", "FraseErro", "PURCHASE FAILED", painel, botoes, null);
	}

	/// <summary>A result prompt with its prize label and the buttons that go on: stage select, menu and, after a loss, the paid retry.</summary>
	static GameObject Resultado(string nome, string sufixo, string premio, string titulo, UIPanel painel, botoesGUI botoes, specialRetry retry)
	{
		GameObject prompt = Obj(nome, null, 0f, -1200f);
		Rotulo("Titulo" + sufixo, titulo, prompt.transform);
		Rotulo(premio, "", prompt.transform);
		Botao("Fases" + sufixo, botoes, "AbreFases", prompt.transform);
		Botao("Menu" + sufixo, botoes, "Volta", prompt.transform);
		if (retry != null) Botao("Retry" + sufixo, retry, "SpecialRetry", prompt.transform);
		return prompt;
	}
}
