/*
 * Handles a tap on a track card. Unlocked cards load their scene behind a loading prompt. When the
 * player's car class doesn't match the current tier, a class prompt is shown instead. The object
 * is kept across scene loads, so Carrega keeps running after LoadLevel.
 */
using UnityEngine;
using System.Collections;

public class escolheFase : MonoBehaviour {

	public string qualFase;

	public int tier;
	public int fase;

	private variaveis variaveis;

	public GameObject loading;
	public UIPanel promptContainer;
	public GameObject promptLoading;
	public GameObject promptClasse;
	public UILabel fraseClasse;
	private string classe;

	AsyncOperation async;

	/// <summary>
	/// carregaCenaFases sets this to 1 for unlocked tiers; any other value ignores taps.
	/// </summary>
	public int travado;

	// Use this for initialization
	void Awake () {
		DontDestroyOnLoad (this);
		promptContainer.alpha = 0f;
		variaveis=GameObject.Find ("Variaveis").GetComponent<variaveis>();
	}

	public void EscolheFase() {
		if (travado == 1) {
			if (tier == variaveis.tier) {
				// Only the current tier's card checks the car: tierCarro must match unless that
				// tier is finished (fase 4). Cards of earlier tiers always load.
				if (tier != variaveis.tierCarro && variaveis.fase != 4) {
					AbrePromptClasse ();
				} else {
					StartCoroutine ("Carrega");
				}
			} else {
				StartCoroutine ("Carrega");
			}
		}
	}

	public IEnumerator Carrega() {

		variaveis.tierFase = tier;
		promptContainer.alpha = 1f;
		promptLoading.transform.position = new Vector3 (0f, 0f, 0f);


		AudioSource som=variaveis.gameObject.GetComponent<AudioSource>();
		// Music fades to silence over 0.5 s while the loading prompt pops in; the 1 s wait lets
		// both finish before the scene switches.
		iTween.AudioTo(variaveis.gameObject,iTween.Hash("audiosource", som, "volume", 0, "time", 0.5f));
		iTween.ScaleFrom (promptLoading, iTween.Hash ("scale", new Vector3(0, 0, 0), "time", 0.5f, "easeType", "easeOutBack"));

		yield return new WaitForSeconds (1f);

		Application.LoadLevel (qualFase);

		yield return new WaitForSeconds (1f);

	}

	private void AbrePromptClasse() {
		// Tier 1 maps to class e, rising to class a at tier 5; any other tier leaves classe
		// unchanged.
		switch (variaveis.tier) {
		case 1:
			classe="e";
			break;
		case 2:
			classe="d";
			break;
		case 3:
			classe="c";
			break;
		case 4:
			classe="b";
			break;
		case 5:
			classe="a";
			break;
		default:
			break;
		}
		fraseClasse.text="You need a "+classe+" class car to run this track!";
		promptContainer.alpha = 1f;
		promptClasse.transform.localScale = new Vector3 (1f, 1f, 1f);
		promptClasse.transform.position = new Vector3 (0f, 0f, 0f);
		iTween.ScaleFrom (promptClasse, iTween.Hash ("scale", new Vector3(0, 0, 0), "time", 0.5f, "easeType", "easeOutBack"));

	}
}
