/*
 * Sets up and starts a race. Awake hides the HUD by zeroing scales, spawns the player's car in the
 * last grid slot and five AI opponents chosen by car tier and stage, then adjusts every car's
 * speed by tier and stage. Start plays the camera audio and runs Contagem, which moves the camera
 * and shows 3-2-1-GO with scaled sprites and beeps. On a first race it pauses for tutorial
 * prompts, then releases all six cars and brings the HUD back in. Contagem relies on the
 * CarControl references stored in Awake, and the specialRetry flag in variaveis is used and
 * cleared here.
 */
using UnityEngine;
using System.Collections;

public class IniciaCorrida : MonoBehaviour {

	public GameObject contagem1;
	public GameObject contagem2;
	public GameObject contagem3;
	public GameObject contagemGo;
	public GameObject barraEnergia;
	public GameObject barraMoldura;
	public GameObject lastLap;
	public GameObject bestLap;

	public UISprite viraEsquerda;
	public UISprite viraDireita;
	public GameObject nitro;
	public GameObject atira;
	public GameObject escudo;
	public GameObject respawn;
	public GameObject pause;
	public GameObject freios;
	private GameObject player;
	private Car carroPlayer;
	private CarControl carro1;
	private CarControl carro2;
	private CarControl carro3;
	private CarControl carro4;
	private CarControl carro5;
	private CarControl carro6;
	private int classe;
	private int tier;
	private int fase;

	public AudioClip contagem;
	public GameObject cam;
	private variaveis variaveis;

	public GameObject promptTutorial1;
	public GameObject promptTutorial2;
	public GameObject promptTutorial3;

	void Awake () {

		variaveis = GameObject.Find("Variaveis").GetComponent<variaveis>();
		// A race played lets mostraAd show its interstitial on the next menu.
		variaveis.mostraAds = 1;

		viraEsquerda = GameObject.Find("SimboloEsquerda").GetComponent<UISprite>();
		viraDireita = GameObject.Find("SimboloDireita").GetComponent<UISprite>();

		// Every HUD element starts at scale zero so Contagem and IniciaTiros can grow it in with
		// iTween; the energy bar keeps y and z at 1 so it can later grow along x alone, like a bar
		// filling up.
		contagem1.transform.localScale = Vector3.zero;
		contagem2.transform.localScale = Vector3.zero;
		contagem3.transform.localScale = Vector3.zero;
		contagemGo.transform.localScale = Vector3.zero;
		lastLap.transform.localScale = Vector3.zero;
		bestLap.transform.localScale = Vector3.zero;
		barraEnergia.transform.localScale = new Vector3(0f, 1f, 1f);
		barraMoldura.transform.localScale = Vector3.zero;
		nitro.transform.localScale = Vector3.zero;
		atira.transform.localScale = Vector3.zero;
		escudo.transform.localScale = Vector3.zero;
		respawn.transform.localScale = Vector3.zero;
		pause.transform.localScale = Vector3.zero;
		freios.transform.localScale = Vector3.zero;

		// The speed offsets further down use this saved tier, while the stage override just below
		// compares the tier held in variaveis with tierFase instead.
		tier = CryptoPlayerPrefs.GetInt("tier");


		fase = GameObject.Find("Variaveis").GetComponent<variaveis>().fase;

		// When variaveis.tier is above tierFase, the local fase becomes 3, which picks the largest
		// opponent pools and the fase 3 speed boosts below.
		if(variaveis.tier > variaveis.tierFase) {
			fase = 3;
		}


		// A paid special retry swaps the chosen car for Car13 and, further down, a fixed energy of
		// 22; otherwise the prefab named by variaveis.carro is loaded from Resources/Carros.
		if(variaveis.specialRetry == 0){
			player = Instantiate(Resources.Load("Carros/" + variaveis.carro)) as GameObject;
		}else{
			player = Instantiate(Resources.Load("Carros/Car13")) as GameObject;
		}

		player.transform.parent = GameObject.Find("Carros").transform;
		player.name = "Car01";
		player.tag = "Player";
		// The body child is tagged Player and put on layer 2, Unity's built-in Ignore Raycast
		// layer, and the rocket launcher is pointed at objects tagged AI.
		foreach(Transform child in player.transform) { 
			if(child.name == "carBody") {
				child.gameObject.tag = "Player";
				child.gameObject.layer = 2;
			}

			if(child.name == "weapon_rocket") {
				child.GetComponent<WeaponLauncher>().TargetTag[0] = "AI";
			}
		}
		player.transform.position = new Vector3(GameObject.Find("Pos6").transform.position.x, 0f, GameObject.Find("Pos6").transform.position.z);  //player em último
		carroPlayer = player.GetComponent<Car>();
		carroPlayer.sombra = GameObject.Find("Shadow01");
		classe = player.GetComponent<CarControl>().classe;
		player.GetComponent<CarControl>().carroAI = false;
		player.GetComponent<CarControl>().acelerometro = variaveis.controles;
		player.GetComponent<CarControl>().velocidade = variaveis.velocidade;

		if(variaveis.specialRetry == 0){
			carroPlayer.qtdEnergia = variaveis.forca;
			carroPlayer.qtdEnergiaInicial = variaveis.forca;
		}else{
			carroPlayer.qtdEnergia = 22;
			carroPlayer.qtdEnergiaInicial = 22;
		}

		// The follow camera targets the car's CoM child, and Contagem only switches
		// CamSmoothFollow on at GO.
		cam.GetComponent<CamSmoothFollow>().target = player.transform.Find("CoM").transform;

		// With accelerometer steering the on-screen left and right turn sprites are hidden.
		if(player.GetComponent<CarControl>().acelerometro){
			viraEsquerda.enabled = false;
			viraDireita.enabled = false;
		}



		// j steps through the opponent pool for the current car tier and sorteio holds the chosen
		// car number, which becomes part of the prefab name.
		int i = 0;
		int j = 1;
		int sorteio = 0;
		GameObject carroAI;


		// Instantiate cars from the bottom to the top
		for (i = 1; (i <= 5); i++) {

			//Instancia simples
			if(variaveis.tierCarro == 1){

				// Tier 1 cycles through cars 1..N where N depends on stage: fase below 2 gives
				// 1,2,3,1,2; fase 2 gives 1,2,3,4,1; fase above 2 gives 1,2,3,4,5.
				if(fase < 2){ //Só tem 3 cars com Tier 1
					if(j == 4){
						j = 1;
					}
					sorteio = j;
				}
				if(fase == 2){  //Só tem 4 cars com Tier 1
					if(j == 5){
						j = 1;
					}
					sorteio = j;
				}
				if(fase > 2){ //Tem 5 cars de Tier1 ou acima
					if(j == 6){
						j = 1;
					}
					sorteio = j;
				}
				j++;
			}

			//Instancia com Tier 2
			if(variaveis.tierCarro == 2){
				// Tiers 2 to 4 cycle j through 1,2,3,1,2 and add an offset that grows with tier
				// and stage; e.g. tier 2 at fase 2 picks cars 5,6,7,5,6.
				if(fase < 2){
					sorteio = j + 3;
				}
				if(fase == 2){  
					sorteio = j + 4;
				}
				if(fase > 2){
					sorteio = j + 5;
				}
				j++;
				if(j == 4){
					j = 1;
				}
			}

			//Instancia com Tier 3
			if(variaveis.tierCarro == 3){
				if(fase < 2){
					sorteio = j + 6;
				}
				if(fase == 2){  
					sorteio = j + 7;
				}
				if(fase > 2){
					sorteio = j + 8;
				}
				j++;
				if(j == 4){
					j = 1;
				}
			}

			//Instancia com Tier 4
			if(variaveis.tierCarro == 4){
				if(fase < 2){
					sorteio = j + 9;
				}
				if(fase == 2){  
					sorteio = j + 10;
				}
				if(fase > 2){
					sorteio = j + 11;
				}
				j++;
				if(j == 4){
					j = 1;
				}
			}

			//Instancia com Tier 5
			if(variaveis.tierCarro == 5){
				// j stops at 2 here, so the five opponents are cars 13,14,14,14,14.
				sorteio = j + 12;
				if(j < 2){
				j++;
				} 
			}

			// Stage 4 is read from variaveis, not from the adjusted local fase, and replaces the
			// pick with a random car from 1 to 14, since the int Random.Range excludes its upper
			// bound.
			if (variaveis.fase == 4) {
				sorteio = Random.Range(1, 15);
            }

			// Numbers below 10 get a leading zero to match the prefab names, e.g. 7 loads Car07
			// and 12 loads Car12.
			if(sorteio < 10) {
				carroAI = Instantiate (Resources.Load ("Carros/Car0" + sorteio.ToString())) as GameObject;
			} else {
				carroAI = Instantiate (Resources.Load ("Carros/Car" + sorteio.ToString())) as GameObject;
			}
			carroAI.transform.parent = GameObject.Find("Carros").transform;
			// Opponent i becomes Car02..Car06, with shadow Shadow02..Shadow06 and grid slot
			// Pos1..Pos5, while the player already holds Car01, Shadow01 and Pos6.
			carroAI.name = "Car0" + (i + 1);
			carroAI.tag = "AI";
			carroAI.GetComponent<Car>().sombra = GameObject.Find("Shadow0" + (i + 1));
			// AI starting energy comes from the prefab's own forca, unlike the player, whose
			// energy came from variaveis.
			carroAI.GetComponent<Car>().qtdEnergia = carroAI.GetComponent<CarControl>().forca;

			foreach(Transform child in carroAI.transform) { 
				if(child.name == "carBody") {
					child.gameObject.tag = "AI";
					child.gameObject.layer = 2;
				}
			}
			carroAI.transform.position = new Vector3(GameObject.Find("Pos" + i).transform.position.x, 0f, GameObject.Find("Pos" + i).transform.position.z);
		}

		// The six cars are looked up again by name, so carro1 is the player and carro2..carro6 are
		// the opponents in spawn order.
		carro1 = GameObject.Find("Car01").GetComponent<CarControl>();
		carro2 = GameObject.Find("Car02").GetComponent<CarControl>();
		carro3 = GameObject.Find("Car03").GetComponent<CarControl>();
		carro4 = GameObject.Find("Car04").GetComponent<CarControl>();
		carro5 = GameObject.Find("Car05").GetComponent<CarControl>();
		carro6 = GameObject.Find("Car06").GetComponent<CarControl>();

		// Speed offsets stack, first by saved tier and then by stage; e.g. tier 2 at fase 2 gives
		// the player +2 and carro6 +3.1 then +3, so +6.1. A tier outside 1..5 gets no tier offset.
		if(tier == 1){
			if(fase > 1){
				carro1.velocidade += 3.5f;
				carro2.velocidade += 2.7f;
				carro3.velocidade += 2.8f;
				carro4.velocidade += 2.9f;
				carro5.velocidade += 3f;
				carro6.velocidade += 3f;
			}else{
				carro1.velocidade += 4f;
				carro2.velocidade += 2.25f;
				carro3.velocidade += 2.25f;
				carro4.velocidade += 2.25f;
				carro5.velocidade += 2.25f;
				carro6.velocidade += 2.25f;
			}
		}
		if(tier == 2){
			carro1.velocidade += 2f;
			carro2.velocidade += 3.1f;
			carro3.velocidade += 3.1f;
			carro4.velocidade += 3.2f;
			carro5.velocidade += 3.3f;
			carro6.velocidade += 3.1f;

		}
		if(tier == 3){
			carro1.velocidade += 1f;
			carro2.velocidade += 2f;
			carro3.velocidade += 2f;
			carro4.velocidade += 2.1f;
			carro5.velocidade += 2.2f;
			carro6.velocidade += 2f;

		}
		if(tier == 4){
			carro1.velocidade -= 2.5f;
			carro2.velocidade -= 0.75f;
			carro3.velocidade -= 0.75f;
			carro4.velocidade -= 0.75f;
			carro5.velocidade -= 0.75f;
			carro6.velocidade -= 0.75f;
		}
		if(tier == 5){
			carro1.velocidade -= 4.25f;
			carro2.velocidade -= 2.5f;
			carro3.velocidade -= 2.5f;
			carro4.velocidade -= 2.5f;
			carro5.velocidade -= 2.5f;
			carro6.velocidade -= 2.5f;
		}

		////Ajustes de Fase _ dificuldade
		if (fase == 2){
			carro2.velocidade += 2f;
			carro3.velocidade += 2f;
			carro4.velocidade += 2f;
			carro5.velocidade += 2.5f;
			carro6.velocidade += 3f;
		}
		// Stages 3 and 4 only boost opponents; carro2 nets +2.75 from its two lines.
		if(fase == 3 || fase == 4){
			carro2.velocidade -= 0.75f;
			carro2.velocidade += 3.5f;
			carro3.velocidade += 3.5f;
			carro4.velocidade += 3.7f;
			carro5.velocidade += 3.7f;
			carro6.velocidade += 3.7f;
		}


		// The flag is cleared once used, so a later normal retry loads the player's own car and
		// energy again.
		variaveis.specialRetry = 0;


	}

	void Start () {

		// Start runs after Awake, so the cars and their references exist before the countdown
		// begins.
		cam.GetComponent<AudioSource>().Play();
		StartCoroutine("Contagem");

	}


   

    IEnumerator Contagem(){

		// Each WaitForSeconds runs on scaled time, so while a tutorial prompt holds Time.timeScale
		// at 0 the countdown stays frozen until something sets it back; the prompt itself still
		// animates because its tween ignores the time scale.
		yield return new WaitForSeconds(0.2f);

        // Diminui o zoom antes da contagem
        iTween.MoveTo(cam,iTween.Hash("z",cam.transform.position.z - 10, "time", 2f));

        yield return new WaitForSeconds(1f);
		
		// 3..2..1..
		PlayOneTime(contagem, 1f, 1f);
		iTween.ScaleTo(contagem3,iTween.Hash("x",1, "y",1, "time",.5f,"easeType","easeOutBack"));

		yield return new WaitForSeconds(1f);

		// The tutorial prompts show only while the tutorial key is missing from PlayerPrefs.
		if(!PlayerPrefs.HasKey("tutorial")){
			promptTutorial1.transform.position = new Vector3(0f, 0f, 0f);
			iTween.ScaleFrom(promptTutorial1, iTween.Hash("scale", new Vector3(0f, 0f, 0f), "time", 0.5f, "easeType", "easeOutBack", "ignoretimescale", true));
			Time.timeScale = 0f;
			yield return new WaitForSeconds(0.1f);
			// Once time runs again, the prompt goes back off-screen to y -1200.
			promptTutorial1.transform.position = new Vector3(0f, -1200f, 0f);
		}

        // Volta o zoom para o normal apos a contagem
        cam.transform.position = new Vector3 (cam.transform.position.x, cam.transform.position.y-3, cam.transform.position.z - 49);  

        // Between beats the camera is snapped to a new angle and position, then slid by iTween
        // over 1 s.
        cam.transform.eulerAngles = new Vector3(0,90,0);
		iTween.MoveTo(cam,iTween.Hash("z",cam.transform.position.z + 10, "time", 1f));

        PlayOneTime(contagem, 1f, 1f);

		iTween.ScaleTo(contagem3,iTween.Hash("x",0, "y",0, "time",.5f));
		iTween.ScaleTo(contagem2,iTween.Hash("x",1, "y",1, "time",.5f,"easeType","easeOutBack"));

		yield return new WaitForSeconds(1f);

		if(!PlayerPrefs.HasKey("tutorial")){
			promptTutorial2.transform.position = new Vector3(0f, 0f, 0f);
			iTween.ScaleFrom(promptTutorial2, iTween.Hash("scale", new Vector3(0f, 0f, 0f), "time", 0.5f, "easeType", "easeOutBack", "ignoretimescale", true));
			Time.timeScale = 0f;
			yield return new WaitForSeconds(0.1f);
			promptTutorial2.transform.position = new Vector3(0f, -1200f, 0f);
		}

        // Volta o zoom para o normal apos a contagem
        cam.transform.position = new Vector3 (cam.transform.position.x, cam.transform.position.y-1, cam.transform.position.z + 5);

        cam.transform.eulerAngles = new Vector3(0,180,0);
		iTween.MoveTo(cam,iTween.Hash("x",cam.transform.position.x + 7, "time", 1f));



		PlayOneTime(contagem, 1f, 1f);

		iTween.ScaleTo(contagem2,iTween.Hash("x",0, "y",0, "time",.5f));
		iTween.ScaleTo(contagem1,iTween.Hash("x",1, "y",1, "time",.5f,"easeType","easeOutBack"));

        yield return new WaitForSeconds(1f);

        if (!PlayerPrefs.HasKey("tutorial")){
            promptTutorial3.transform.position = new Vector3(0f, 0f, 0f);
            iTween.ScaleFrom(promptTutorial3, iTween.Hash("scale", new Vector3(0f, 0f, 0f), "time", 0.5f, "easeType", "easeOutBack", "ignoretimescale", true));
            Time.timeScale = 0f;
            // The key is written only with the third prompt, so leaving the race before this point
            // shows all three prompts again next time.
            PlayerPrefs.SetInt("tutorial", 1);
            yield return new WaitForSeconds(0.1f);
            promptTutorial3.transform.position = new Vector3(0f, -1200f, 0f);
        }

        // From GO onward the smooth-follow camera takes over from the scripted moves.
        cam.GetComponent<CamSmoothFollow>().enabled=true;

		PlayOneTime(contagem, 1f, 1.5f);

		iTween.ScaleTo(contagem1,iTween.Hash("x",0, "y",0, "time",.5f));
		iTween.ScaleTo(contagemGo,iTween.Hash("x",1, "y",1, "time",.5f,"easeType","easeOutBack"));

		// Both the player's Car and all six CarControl components get their start flags only at
		// GO.
		carroPlayer.iniciou = true;

		carro1.comecou = true;
		carro2.comecou = true;
		carro3.comecou = true;
		carro4.comecou = true;
		carro5.comecou = true;
		carro6.comecou = true;



		yield return new WaitForSeconds(1f);

		iTween.ScaleTo(contagemGo,iTween.Hash("x",0, "y",0, "time",.5f));
		iTween.ScaleTo(respawn,iTween.Hash("x",1, "y",1, "time",.5f,"easeType","easeOutBack"));
		iTween.ScaleTo(pause,iTween.Hash("x",1, "y",1, "time",.5f,"easeType","easeOutBack"));
		iTween.ScaleTo(barraMoldura,iTween.Hash("x",1, "y",1, "time",.5f,"easeType","easeOutBack"));
		// IniciaTiros runs on its own, so the power-up buttons appear 5 s after this, about 6 s
		// after GO.
		StartCoroutine("IniciaTiros");


		yield return new WaitForSeconds(1f);
		// The energy bar fills along x from 0 to 1, linearly over 1 s, about two seconds after GO.
		iTween.ScaleTo(barraEnergia,iTween.Hash("x",1,"time",1f, "easeType","linear"));

	}



	IEnumerator IniciaTiros(){
		yield return new WaitForSeconds(5f);
		iTween.ScaleTo(nitro,iTween.Hash("x",1, "y",1, "time",.5f,"easeType","easeOutBack"));
		iTween.ScaleTo(atira,iTween.Hash("x",1, "y",1, "time",.5f,"easeType","easeOutBack"));
		iTween.ScaleTo(escudo,iTween.Hash("x",1, "y",1, "time",.5f,"easeType","easeOutBack"));
		iTween.ScaleTo(freios,iTween.Hash("x",1, "y",1, "time",.5f,"easeType","easeOutBack"));
	}


	/// <summary>
	/// Hides only the six action buttons; the energy bar, its frame and the lap labels keep their
	/// scale.
	/// </summary>
	public void TerminaGUI () {
		iTween.ScaleTo(nitro,iTween.Hash("x",0, "y",0, "time",.5f, "easeType","easeInBack"));
		iTween.ScaleTo(atira,iTween.Hash("x",0, "y",0, "time",.5f, "easeType","easeInBack"));
		iTween.ScaleTo(escudo,iTween.Hash("x",0, "y",0, "time",.5f, "easeType","easeInBack"));
		iTween.ScaleTo(respawn,iTween.Hash("x",0, "y",0, "time",.5f, "easeType","easeInBack"));
		iTween.ScaleTo(pause,iTween.Hash("x",0, "y",0, "time",.5f, "easeType","easeInBack"));
		iTween.ScaleTo(freios,iTween.Hash("x",0, "y",0, "time",.5f, "easeType","easeInBack"));
	}


	/// <summary>
	/// Plays a clip on a throwaway AudioSource parented to the camera and destroys that object once
	/// the clip length has passed; a null clip plays nothing.
	/// </summary>
	void PlayOneTime(AudioClip clip, float volume, float pitch){
		if (clip == null) return;
		GameObject go = new GameObject("One shot audio INICIA");
		go.transform.parent = cam.transform;
		AudioSource source = go.AddComponent<AudioSource>();
		source.clip = clip;
		source.volume = volume;
		source.pitch = pitch;
        source.minDistance = 60;
        source.Play();
		Object.Destroy(go, clip.length);
	}

}
