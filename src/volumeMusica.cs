/*
 * Fades the shared music to 0.55 volume on scene start. After two or more losses below tier 3, an
 * upgrades banner pops up one second later.
 */
using UnityEngine;
using System.Collections;

public class volumeMusica : MonoBehaviour {

	public variaveis variaveis;

	public UIPanel promptContainer;
	public GameObject promptUpgrades;
	// Use this for initialization
	void Start () {
		variaveis=GameObject.Find ("Variaveis").GetComponent<variaveis>();

		AudioSource som=variaveis.gameObject.GetComponent<AudioSource>();
		iTween.AudioTo(variaveis.gameObject,iTween.Hash("audiosource", som, "volume", 0.55f, "time", 0.5f));
		if (variaveis.derrotas >= 2 && variaveis.tier<3 && promptUpgrades!=null) {
			StartCoroutine ("BannerUpgrades");
		}

	}
	IEnumerator BannerUpgrades() {

		yield return new WaitForSeconds (1f);
		// Resetting derrotas means the banner returns only after two more losses.
		variaveis.derrotas = 0;
		promptContainer.alpha = 1f;
		promptUpgrades.transform.position = new Vector3 (0f, 0f, 0f);
		iTween.ScaleFrom (promptUpgrades, iTween.Hash ("scale", new Vector3(0, 0, 0), "time", 0.5f, "easeType", "easeOutBack"));

	}
}
