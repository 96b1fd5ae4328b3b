using UnityEngine;
using System.Collections;
using System;

public class Car : MonoBehaviour {

	public int currentWaypoint; // Int that holds which waypoint the car has passed last. This is used to calculated car race position on track.
	public int currentLap; // Same as above, but for lap counting
	private int posicaoAtual=6;
	public int fase=1;
	public int tier=1;
	public int qtdNitro=1;
	public int qtdTiros=1;
	private UILabel voltas;
	private CarControl m_Car; // Car Controller class for current car.
	private GameObject cam;
	private GameObject lastLap;
	private GameObject venceuGUI;
	private GameObject perdeuGUI;
	private GameObject destruidoGUI;
	private GameObject bestLapGUI;
	private UILabel premioWin;
	private UILabel premioLose;
	private UILabel premioWrecked;
	public int posicao;
	private int bloqueiaSomPosicao=0;
	private int travaBuzina=0;
	private RaceManager manager;
	private IniciaCorrida iniciaCorrida;
	private ControleGUI controleGUI;
	public variaveis variaveis;
	private Transform lastWaypoint;
	
	private int checkpoints ; // How many waypoints there are in the level
	private int checkpoint; // The waypoints counter
	public AudioClip novaVolta;
	public AudioClip ultimaVolta;
	public AudioClip venceu;
	public AudioClip perdeu;
	public AudioClip explodiu;
	public AudioClip buzina;
	public float qtdEnergia; // Quantidade de Energia do veiculo
	public float qtdEnergiaInicial; // Quantidade de Energia do veiculo
	public float arma=0;
	private UISprite barraEnergia; // Sprite usada na representacao da energia do veículo
	public GameObject pneuEsquerda;
	public GameObject pneuDireita;
	public GameObject mainBody;
	public WheelCollider rodaEsquerda;
	public WheelCollider rodaDireita;
	public ParticleSystem vazamento;
	public ParticleSystem fumaca;
	public ParticleSystem fogo;
	public ParticleSystem explosaoFinal;
	public ParticleSystem fogosArtificio;
	public GameObject sombra;
	public float[] tempos;
	private float resetTime;
	private float startTime;
	private float timeTaken;
	private float bestLap;
	private float bestLapFase;
	public UILabel tempoGUI;
	public UILabel bestLapTextoGUI;
	public UILabel bestLapFinalGUI;
	public bool iniciou;
	private float airDragInicial;
	
	void Awake() {		
		// The lap length comes from the tag of the last Transform under "Checkpoints", so that
		// child must carry the highest waypoint number as a numeric tag. Otherwise Convert throws.
		Transform[] allWaypoints = GameObject.Find("Checkpoints").transform.GetComponentsInChildren<Transform>();
		lastWaypoint = allWaypoints[allWaypoints.Length-1];
		m_Car = this.GetComponent<CarControl>(); // Get the Car Controller class for this car
		checkpoints = Convert.ToInt32(lastWaypoint.tag); // Get the amount of waypoints on this circuit
	}
	static int WAYPOINT_VALUE = 2250; // How much each completed waypoint for the current lap counts towards race position
	static int LAP_VALUE = 200000; // How much each completed lap counts towards race position
	
	public void Initialize(){
		currentWaypoint = 0; // Reset the current waypoint
		currentLap = 0; // Reset the laps
	}
	
	void Start(){
		// The HUD, manager and camera are only looked up for the player, so on AI cars these
		// fields stay null and any use of them must be behind a carroAI check.
		if(!m_Car.carroAI){
			cam = GameObject.Find("MainCamera");
			voltas = GameObject.Find("Voltas").GetComponent<UILabel>();
			lastLap = GameObject.Find("LastLap");
			venceuGUI = GameObject.Find("PromptYouWin");		
			perdeuGUI = GameObject.Find("PromptYouLose");
			premioWin = GameObject.Find("Premio").GetComponent<UILabel>();
			premioLose = GameObject.Find("PremioLose").GetComponent<UILabel>();
			premioWrecked = GameObject.Find("PremioWrecked").GetComponent<UILabel>();
			bestLapGUI = GameObject.Find("BestLap");
			bestLapTextoGUI = GameObject.Find("BestLap").GetComponent<UILabel>();
			bestLapFinalGUI = GameObject.Find("BestLapWin").GetComponent<UILabel>();
			destruidoGUI = GameObject.Find("PromptWrecked");
			tempoGUI = GameObject.Find("Tempo").GetComponent<UILabel>();
			barraEnergia = GameObject.Find("BarraEnergia").GetComponent<UISprite>();	
			manager = GameObject.Find ("RaceManager").GetComponent<RaceManager>();
			iniciaCorrida = GameObject.Find ("RaceManager").GetComponent<IniciaCorrida>();
			controleGUI = GameObject.Find("BotoesNGUI").GetComponent<ControleGUI>();
			fogosArtificio = GameObject.Find("FinalFase").GetComponent<ParticleSystem>();
			airDragInicial = m_Car.airDrag;
			tempos = new float[3];
		}
		
		variaveis = GameObject.Find("Variaveis").GetComponent<variaveis>();		
		fase = variaveis.fase;
		tier = variaveis.tier;
		switch(variaveis.tierFase){
			case 1:
				bestLapFase = variaveis.bestLap1;
			break;
			case 2:
				bestLapFase = variaveis.bestLap2;
			break;
			case 3:
				bestLapFase = variaveis.bestLap3;
			break;
			case 4:
				bestLapFase = variaveis.bestLap4;
			break;
			case 5:
				bestLapFase = variaveis.bestLap5;
			break;
		}
		
		// AI toughness grows with stage and tier. Example: fase 2, tier 3 adds 1 + 1.5 = 2.5
		// energy. Tier 1, tierFase 1, fase 2 gives arma 0.15 + 0.4 = 0.55.
		if(m_Car.carroAI==true){ // AI Car status Stars
			qtdEnergia = qtdEnergia+ (fase-1.0f) + (tier*0.5f);
			if(variaveis.tier==1){
				arma = (variaveis.tierFase*0.15f) + (variaveis.fase*0.2f); 
			}else if(variaveis.tier==5){
				arma = (variaveis.tierFase*0.35f) + (variaveis.fase*0.4f);
			}else{
				arma = (variaveis.tierFase*0.3f) + (variaveis.fase*0.35f);
			}
		}else{
			arma = variaveis.arma;
		}
		
		this.GetComponent<AICarScript>().fase = variaveis.fase;
	}
		
	void OnTriggerEnter(Collider other) {
		string tag = other.gameObject.tag; // We get the tag of the last waypoint we hit and convert it to int to use it as the last waypoint counter
		// Pickup triggers are filtered out here. Any other trigger the car touches must have a
		// numeric tag, or Convert.ToInt32 throws.
		if(other.tag != "Freio" && other.tag != "Disparo" && other.tag != "Dinamite" && other.tag != "Nitro" && other.tag != "Escudo" && other.tag != "Levita"){
			currentWaypoint = Convert.ToInt32(tag); // We get the tag of the last waypoint we hit and convert it to int to use it as the last waypoint counter
			// The counter only advances when waypoints are hit in order, so skipping one stops the
			// lap from completing.
			if(currentWaypoint-1 == checkpoint){ // We check if the last waypoint it's the right sequence, to be sure that the player is not cutting the track
				checkpoint++; // If it's right, we add 1 to the waypoints counter
			}
			
			if(currentLap == 0){ // We are starting the race
				currentLap++; // So we put the lap counter as 1
			}
			
			// A lap counts only when waypoint 1 is crossed with every waypoint of the lap passed.
			if(currentWaypoint == 1 && checkpoint == checkpoints){ // We add 1 to the Lap counter when the car is crossing the start/end flag, and the counter is complete
				currentLap++;
				checkpoint = 1; // and reset the waypoint counter to 1 to start counting the next lap from here
				
					if(!m_Car.carroAI){
						controleGUI.resetaValores();
						
						// Lap 4 means three laps are done. The first trigger raised the lap from 0
						// to 1.
						if(currentLap == 4){ // Player FINISHED the race
							tempos[2] = timeTaken;
							
							iniciou = false; // Caso seja o player, para o tempo decorrido
							
							if(tempos[currentLap-2]<bestLap){
								bestLap = tempos[currentLap-2];
							}
							bestLapFinalGUI.text = "BEST LAP: "+FormatTime(bestLap);
							if(bestLap < bestLapFase){
								switch(variaveis.tierFase){
									case 1:
										variaveis.bestLap1 = bestLap;
									break;
									case 2:
										variaveis.bestLap2 = bestLap;
									break;
									case 3:
										variaveis.bestLap3 = bestLap;
									break;
									case 4:
										variaveis.bestLap4 = bestLap;
									break;
									case 5:
										variaveis.bestLap5 = bestLap;
									break;
								}
								CryptoPlayerPrefs.SetFloat("bestLap"+variaveis.tierFase, bestLap);
							}
														
							// Sounds are played before carroAI is set below, because PlayOneTime
							// is silent for AI cars. Setting carroAI hands the player's car over
							// to the AI after the finish.
							if(!m_Car.carroAI)
								m_Car.terminou = true;
							
							if(posicao==1){								// Coloca os Status caso tenha Vencido a Fase
								// Progress is saved only when racing on the player's current tier.
								if(variaveis.tierFase == variaveis.tier){
									int aux = CryptoPlayerPrefs.GetInt("fase") + 1;
									CryptoPlayerPrefs.SetInt("fase",aux);
									variaveis.fase = aux;
								}
								
								PlayOneTime(venceu, 1f, 1f);
								venceuGUI.transform.position = new Vector3(0,0,0);
								iTween.ScaleFrom(venceuGUI, iTween.Hash("scale", new Vector3(0f,0f,0f), "time", 0.5f, "easeType", "easeOutBack"));
							}else{																		// Coloca os Status caso tenha perdido a Fase
								PlayOneTime(perdeu, .9f, 1f);
								variaveis.derrotas++;
								perdeuGUI.transform.position = new Vector3(0,0,0);
								iTween.ScaleFrom(perdeuGUI, iTween.Hash("scale", new Vector3(0f,0f,0f), "time", 0.5f, "easeType", "easeOutBack"));
							}
							m_Car.carroAI = true;
							manager.terminou = true;
							m_Car.airDrag = airDragInicial;
							iniciaCorrida.TerminaGUI();
							voltas.text = "3/3";
							Premiacao(posicao);
						}else{
							// tempos holds the three lap times. resetTime makes timeTaken restart
							// each lap. Example: laps of 40 s and 38 s give resetTime 40 after lap
							// 1 and 38 + 40 = 78 after lap 2, the total elapsed.
							if(currentLap == 2){
								tempos[0] = timeTaken;
								resetTime = timeTaken;
								bestLap = tempos[currentLap-2];
								PlayOneTime(novaVolta, 0.6f, 1f);
							}else if(currentLap == 3){
								tempos[1] = timeTaken;
								resetTime = timeTaken + tempos[0];
								PlayOneTime(ultimaVolta, 1f, 1f);
								cam.GetComponent<AudioSource>().pitch = 1.3f;
								StartCoroutine("Ultima");
							}
							voltas.text = currentLap + "/3";
							if(currentLap >2 && tempos[currentLap-2]<tempos[currentLap-3]){
								bestLap = tempos[currentLap-2];
								bestLapTextoGUI.text = "BEST LAP! "+FormatTime(tempos[currentLap-2]);
								iTween.ScaleTo(bestLapGUI, iTween.Hash("scale", new Vector3(1f,1f,1f), "time", 0.5f, "easeType", "easeOutBack"));
							}
							StartCoroutine("RetornaBestLap");
						}
				}
			}
			lastWaypoint = other.transform; // We store this waypoint so we know what is the last waypoint this car hit. Important to calculate current race position. Look on the method GetCarPosition, GetDistance
		}
	}
	
	IEnumerator RetornaBestLap(){
		yield return new WaitForSeconds(3);
		iTween.ScaleTo(bestLapGUI, iTween.Hash("scale", new Vector3(0f,0f,0f), "time", 0.5f, "easeType", "easeInBack"));
	}
		
	public float GetDistance() { // We calculate distance to next waypoint from current car position. We return how close this car is from the next waypoint. We use lap counter and waypoints counter to determine if some car is on the lead or not.
	    // The score rises as the car moves away from the waypoint it last passed, so a higher
	    // value means further ahead. Example: lap 2, checkpoint 5, 10 units past the waypoint
	    // gives 10 + 5*2250 + 2*200000 = 411260. A lap outweighs a full set of waypoints only
	    // while checkpoints*2250 stays under 200000, so at most 88 waypoints.
	    Vector3 closestPointOnTarget =  lastWaypoint.collider.ClosestPointOnBounds(this.transform.position); // Get the last waypoint closest point from the the bounding box (sphere) around the object so we can know where to measure our distance
		return ( transform.position - closestPointOnTarget ).magnitude + ( checkpoint * WAYPOINT_VALUE ) + ( currentLap * LAP_VALUE ); // Return the remaining distance to the wapoint and adds the rest of the track amount of waypoints and laps
	}
	
	/// <summary>
	/// Position is 1 plus the number of cars with a strictly higher score, so tied cars share a
	/// place. Cars with this car's name are skipped, which is how the car excludes itself.
	/// </summary>
	public int GetCarPosition(Car[] allCars) { // We calculate remaining distance from each car to their next waypoint and then compare
		float thisCarDistance = GetDistance();
		int position = 1;
		foreach(Car car in allCars){
			if(car.GetDistance() > thisCarDistance && car.name != this.name)
				position++;				
		}
		
		// Only the player's drag changes: the leader gets 1.25 more than its starting drag, and
		// the cars behind get less, so trailing cars run faster. Sixth place and below all get
		// -0.65.
		if(m_Car.carroAI==false){
			if(position == 1){
				posicao = 1;
				m_Car.airDrag = airDragInicial + 1.25f;
				// Gives a 50% chance per call to try the horn.
				int toqueBuzina = UnityEngine.Random.Range(0,2);
				
				if(toqueBuzina==0){
					if(bloqueiaSomPosicao == 0 && m_Car.carroAI == false){
						StartCoroutine("DestravaBuzina");
					}
				}
			}else if(position == 2){
				posicao = 2;
				m_Car.airDrag = airDragInicial - 0.2f;
				bloqueiaSomPosicao = 0;
			}else if(position == 3){
				posicao = 3;
				m_Car.airDrag = airDragInicial - 0.45f;
				bloqueiaSomPosicao = 0;
			}else if(position == 4){
				posicao = 4;
				m_Car.airDrag = airDragInicial - 0.5f;
				bloqueiaSomPosicao = 0;
			}else if(position == 5){
				posicao = 5;
				m_Car.airDrag = airDragInicial - 0.55f;
				bloqueiaSomPosicao = 0;
			}else{
				posicao = 6;
				m_Car.airDrag = airDragInicial - 0.65f;		
				bloqueiaSomPosicao = 0;
			}
		}
		return position;
	}
	
	/// <summary>
	/// travaBuzina is set here and never cleared, so the horn plays at most once per car. Position
	/// 1 is checked again after the delay so the horn does not sound after the lead is lost.
	/// </summary>
	IEnumerator DestravaBuzina(){
			if(m_Car.carroAI==false){
				yield return new WaitForSeconds(0.4f);
				if(posicao == 1 && bloqueiaSomPosicao == 0 && travaBuzina == 0){
				 	bloqueiaSomPosicao = 1;
					travaBuzina = 1;
					PlayOneTime(buzina, 0.6f, 1f);
				}
			}
	}
	
	//Show the distance to next waypoint, to make it easier visualize
	void OnDrawGizmos() {
	  if(lastWaypoint){
	      Gizmos.color = Color.green;
	      Gizmos.DrawLine (this.transform.position, lastWaypoint.collider.ClosestPointOnBounds(this.transform.position));
	  }
	}
	
	IEnumerator Ultima(){ // Animação para GUI de Ultima Volta
		iTween.ScaleTo(lastLap, iTween.Hash("x",1,"y",1,"time",0.5f, "easeType","easeOutBack"));
		yield return new WaitForSeconds(2);
		iTween.ScaleTo(lastLap, iTween.Hash("x",0,"y",0,"time",0.5f, "easeType","easeInBack"));		
	}
	
	public void Energia(float dano){ // Diminui a quantidade de energia do veículo
		if(!m_Car.terminou){
			qtdEnergia -= dano; // Reduz a energia do veículo
			if(m_Car.carroAI == false){
				// The bar width is the remaining fraction of energy, clamped at 0 once energy goes
				// negative.
				barraEnergia.transform.localScale = new Vector3(qtdEnergia/qtdEnergiaInicial,1f,1f); // Atualiza a posição da barra de energia
				if(barraEnergia.transform.localScale.x < 0){
					barraEnergia.transform.localScale = new Vector3(0f,1f,1f);
				}
			}
		}
		// At or below 30% of the starting energy the car smokes. Example: starting at 10, this
		// happens from 3 down to 0.1.
		if(qtdEnergia <= (qtdEnergiaInicial*0.3f)  && qtdEnergia >= 0.1f && !m_Car.terminou){ 
			if(m_Car.carroAI == false){
				barraEnergia.color = Color.red; // Altera a cor da barra de energia caso a quantidade de energia figue abaixo de 30%
			}
			Fumaceia();
			
		}
		
		// terminou is set inside this block, so destruction runs only once.
		if(qtdEnergia<=0 && !m_Car.terminou){ // Executa quando o veiculo é destruido		
			GetComponent<AICarScript>().StartCoroutine("ExplosaoDinamite");
			m_Car.comecou = false;
			m_Car.terminou = true;
			m_Car.brakeInput = 1;
			rigidbody.AddForce(Vector3.up * 9000);
			rigidbody.AddForce(Vector3.left * 5000);
			
			// The wheels are moved to the car's parent and given their own Rigidbody so they fall
			// away apart from the wreck.
			pneuEsquerda.transform.parent = transform.parent; // Desanexa o pneu esquerdo do veiculo
			pneuEsquerda.GetComponent<MeshCollider>().enabled = true;
			if(!pneuEsquerda.GetComponent<Rigidbody>()){
				pneuEsquerda.AddComponent<Rigidbody>();
			}
			pneuEsquerda.rigidbody.AddForce(Vector3.left * 20); // Aplica uma força para empurrar o Pneu esquerdo para o lado esquerdo
			
			pneuDireita.transform.parent = transform.parent; // Desanexa o pneu direito do veiculo
			pneuDireita.GetComponent<MeshCollider>().enabled = true;
			if(!pneuDireita.GetComponent<Rigidbody>()){
				pneuDireita.AddComponent<Rigidbody>();
			}
			pneuDireita.rigidbody.AddForce(Vector3.right * 20); // Aplica uma força para empurrar o Pneu direito para o lado direito
			rodaEsquerda.enabled = false; // Desativa o Collider da roda esquerda para empurrar o veiculo para baixo do chão no momento da destruição
			rodaDireita.enabled = false; // Desativa o Collider da roda direita para empurrar o veiculo para baixo do chão no momento da destruição
			if(!m_Car.carroAI){
				Hashtable shake = new Hashtable(); // Aplica uma animação de Shake
				shake.Add("x",2f); 
				shake.Add("y",2f); 
				shake.Add("time",1f);
				iTween.ShakePosition(cam, shake);
			}
			StartCoroutine("Explodiu");
			StartCoroutine("ExplodiuGUI");
			mainBody.renderer.material.SetColor("_Color", new Color(.3f,.3f,.3f,1f));
			PlayOneTime(explodiu, 0.6f, 1f);
		}
	}
	
	IEnumerator Explodiu(){
		vazamento.Play();
		fogo.Play();
		if(m_Car.carroAI==false){
			iniciaCorrida.TerminaGUI();
		}
		yield return new WaitForSeconds(1);
		explosaoFinal.Play();
		yield return new WaitForSeconds(2);
		vazamento.Stop();
	}
	
	void Fumaceia(){
		vazamento.Play();
	}
	
	IEnumerator ExplodiuGUI(){
		yield return new WaitForSeconds(2.5f);
		PlayOneTime(perdeu, .9f, 1f);
		if(m_Car.carroAI==false){
			 variaveis.derrotas++;
			 int premio = 0;
			 int level = 2;
			 float multiplicador = 1f;
			
			 switch(variaveis.tierFase){ // Multiplicador para o premio de acordo com a dificuldade da Fase
				case 2:
					multiplicador = 1.5f;
				break;
				case 3:
					multiplicador = 2.5f;
				break;
				case 4:
					multiplicador = 3.5f;
				break;
				case 5:
					multiplicador = 4f;
				break;
			}
			
			// Example: tierFase 3 gives ceil(5*2.5) = 13 money. A tierFase outside 2 to 5 keeps
			// the multiplier at 1.
			premio = (int)Mathf.Ceil(5*multiplicador); 
			level = 5;
			
			premioWrecked.text = premio.ToString(); // coloca o valor da premiacao em dinheiro no GUI
			CryptoPlayerPrefs.SetInt("dinheiro", premio+CryptoPlayerPrefs.GetInt("dinheiro"));
			CryptoPlayerPrefs.SetInt("level", level+CryptoPlayerPrefs.GetInt("level"));
			destruidoGUI.transform.position = new Vector3(0,0,0);
			iTween.ScaleFrom(destruidoGUI, iTween.Hash("scale", new Vector3(0f,0f,0f), "time", 0.5f, "easeType", "easeOutBack"));
		}
	}
	
	private void Premiacao(int posicaoFinal){ // Coloca o GUI Win/Lose de acordo com o resultado
		 int premio = 0;
		 int level = 1;
		 float multiplicador = 1f;
		
		 // The multiplier here follows tierCarro, while the wrecked prize follows tierFase.
		 switch(variaveis.tierCarro){ // Multiplicador para o premio de acordo com a dificuldade da Fase
			case 2:
				multiplicador = 1.5f;
			break;
			case 3:
				multiplicador = 2.5f;
			break;
			case 4:
				multiplicador = 3.5f;
			break;
			case 5:
				multiplicador = 4f;
			break;
		}
		
		// Example: tierCarro 2, fase 2, first place gives ceil(150*1.5*2) = 450. Any position
		// outside 1 to 6 leaves the prize at 0 but still adds 1 level.
		switch(posicaoFinal){
			case 1:
				if(variaveis.tierCarro == 1){ // Caso seja cavalo, recebe um bonus
					premio = (int)Mathf.Ceil(150*multiplicador*fase); // PREMIO POR VITORIA DE FASE
				}else{ // caso seja mula, não recebe o bonus
					premio = (int)Mathf.Ceil(130*multiplicador*fase); // PREMIO POR VITORIA DE FASE
				}
				// The 1700 bonus applies only to the third stage of the player's own tier.
				if(variaveis.tierFase == tier && fase == 3){
					premio += 1700; // GANHANDO DE FASE FINAL, POR TIER, DA UM BONUS EXTRA
					
			        bool facebookLog  = FacebookCombo.isSessionValid();
					if(facebookLog == true){
					TextAsset file=Resources.Load("Facebookimg") as TextAsset;
			        	var buffer = file.bytes;
				        Facebook.instance.postImage(buffer, string.Empty, this.completionHandler);
					}
					
				}
				level = 30;
				premioWin.text = premio.ToString(); // coloca o valor da premiacao em dinheiro no GUI
			break;
			case 2:
				if(variaveis.tierCarro == 1){ // Caso seja cavalo, recebe um bonus
					premio = (int)Mathf.Ceil(70*multiplicador*fase); // PREMIO POR DERROTA DE FASE
				}else{ // caso seja mula, não recebe o bonus
					premio = (int)Mathf.Ceil(60*multiplicador*fase); // PREMIO POR DERROTA DE FASE
				}
				level = 25;
				premioLose.text = premio.ToString(); // coloca o valor da premiacao em dinheiro no GUI
			break;
			case 3:
				premio = (int)Mathf.Ceil(30*multiplicador*fase);
				level = 20;
				premioLose.text = premio.ToString(); // coloca o valor da premiacao em dinheiro no GUI
			break; 
			case 4:
				premio = (int)Mathf.Ceil(15*multiplicador*fase);
				level = 15;
				premioLose.text = premio.ToString(); // coloca o valor da premiacao em dinheiro no GUI
			break;
			case 5:
				premio = (int)Mathf.Ceil(10*multiplicador*fase);
				level = 10;
				premioLose.text = premio.ToString(); // coloca o valor da premiacao em dinheiro no GUI
			break;
			case 6:
				premio = (int)Mathf.Ceil(5*multiplicador*fase);
				level = 5;
				premioLose.text = premio.ToString(); // coloca o valor da premiacao em dinheiro no GUI
			break;
		}
	 	CryptoPlayerPrefs.SetInt("dinheiro", premio+CryptoPlayerPrefs.GetInt("dinheiro"));
		CryptoPlayerPrefs.SetInt("level", level+CryptoPlayerPrefs.GetInt("level"));
	}
	
	void Update () {
		if(!m_Car.carroAI){
			// startTime follows the clock until the race starts, so the timer begins at zero.
			if(iniciou){
				timeTaken = Time.time - startTime - resetTime;
				tempoGUI.text = FormatTime(timeTaken);
			}else{
				startTime = Time.time;
			}
		}
		// The shadow stays at a fixed height and only follows yaw, so it does not tilt or lift
		// with the body.
		sombra.transform.position = new Vector3(transform.position.x,0.08f,transform.position.z);
		sombra.transform.eulerAngles = new Vector3(0,transform.eulerAngles.y,0);
	}	
	
	/// <summary>
	/// Example: 75.456 gives "01:15:45". Each field keeps only its last two digits, so 100 minutes
	/// or more wrap.
	/// </summary>
	string FormatTime(float time) { 
	     float minutes = Mathf.Floor(time/60f); 
	     float seconds = Mathf.Floor(time - minutes*60); 
	     float fraction = time - Mathf.Floor(time); 
	     fraction = Mathf.Floor(fraction * 100);    
	     string minutesString = "00"+minutes.ToString(); 
	     minutesString = minutesString.Substring(minutesString.Length - 2);
	     string secondsString = "00"+seconds.ToString(); 
	     secondsString = secondsString.Substring(secondsString.Length - 2); 
	     string fractionString = "00"+fraction.ToString();
	     fractionString = fractionString.Substring(fractionString.Length - 2); 
	     string timeString = minutesString + ":" + secondsString + ":" + fractionString;
	     return timeString; 
	}

	private void PlayOneTime(AudioClip clip, float volume, float pitch)
	{
		if(!m_Car.carroAI){ // Caso seja o player, toca o som
			if(clip == null)
			    return;
			
			// The source is parented to the camera so the sound follows the view, and it is
			// destroyed once the clip has finished.
			GameObject go = new GameObject("One shot audio CAR");
			go.transform.parent = cam.transform;
			go.transform.position = cam.transform.position;
			
			var source = go.AddComponent<AudioSource>();
			source.clip = clip;
			source.volume = volume;
			source.pitch = pitch;
			source.minDistance = 25f;
			source.maxDistance = 55f;
			source.Play();
			
			Destroy(go, clip.length);
		}
	}

	void completionHandler( string error, object result ) {
        if( error != null )
        	Debug.LogError( error );
    }
}
