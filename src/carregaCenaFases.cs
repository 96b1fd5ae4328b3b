/*
 * Sets up the track-select screen from the shared variaveis object. It lights earned stars, moves
 * to the next tier once a tier is done, unlocks cards up to the tier and greys out the rest.
 */
using UnityEngine;

public class carregaCenaFases : MonoBehaviour {

	public int fase;
	public variaveis variaveis;

	void Awake() {
		Resources.UnloadUnusedAssets ();
		System.GC.Collect ();
	}

	// Use this for initialization
	void Start () {
		variaveis=GameObject.Find ("Variaveis").GetComponent<variaveis>();
		fase = variaveis.fase;
		// Lights stars 1 to fase-1 of the current tier; for example, fase 3 lights two.
		for (int i = 1; i < fase; i++) {
			GameObject.Find ("Fase" + variaveis.tier + "Estrela" + i).GetComponent<UISprite>().enabled=true;
		}
		// fase 4 means the tier is finished, so progress moves to track 1 of the next tier and is
		// saved.
		if (fase == 4) {
			variaveis.tier++;
			variaveis.fase=1;
			fase=1;
			CryptoPlayerPrefs.SetInt("fase", 1);
			CryptoPlayerPrefs.SetInt("tier", variaveis.tier);
		}
		// Past the last tier, tier is capped at 5 and fase held at 4, which also stops the current
		// card from blinking.
		if (variaveis.tier > 5) {
			variaveis.tier = 5;
			variaveis.fase=4;
			fase=4;
		}
		for (int i = 1; i <= variaveis.tier; i++) {		
			GameObject.Find("Cadeado"+i).GetComponent<UISprite>().enabled=false;
			GameObject.Find("Race"+i).GetComponent<UISprite>().enabled=true;
			GameObject.Find("Fase"+i).GetComponent<escolheFase>().travado=1;
		}
		for (int i = variaveis.tier+1; i <= 5; i++) {
			GameObject.Find("Fase"+i).GetComponent<UISprite>().color=new Color(0.8f, 0.8f, 0.8f);
			GameObject.Find("Fase"+i).GetComponent<UIButton>().enabled=false;
		}
		if (fase != 4) {
			GameObject.Find("Fase"+variaveis.tier).GetComponent<piscaCards>().enabled=true;
		}
		// Every tier below the current one shows all three stars.
		for (int i = 1; i < variaveis.tier; i++) {
			GameObject.Find("Fase"+i+"Estrela1").GetComponent<UISprite>().enabled=true;
			GameObject.Find("Fase"+i+"Estrela2").GetComponent<UISprite>().enabled=true;
			GameObject.Find("Fase"+i+"Estrela3").GetComponent<UISprite>().enabled=true;
		}
	}


	void Update() {
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel("Abertura");
		}
	}
}
