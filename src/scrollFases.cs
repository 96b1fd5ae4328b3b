/*
 * Slides this object so its x drops by the current tier's card x over 0.5 s; for tiers 1 and 2 it
 * stays put. The tier is first capped at 5.
 */
using UnityEngine;

public class scrollFases : MonoBehaviour {
	
	public variaveis variaveis;


	// Use this for initialization
	void Start () {
		variaveis=GameObject.Find ("Variaveis").GetComponent<variaveis>();


		if (variaveis.tier > 5) {
			variaveis.tier = 5;
			variaveis.fase=4;
		}
		int tier=variaveis.tier;
		GameObject cardFase = GameObject.Find ("Fase"+tier);
		if (tier != 1 && tier != 2) {

		Vector3 newPos = new Vector3 (transform.position.x-cardFase.transform.position.x, transform.position.y, transform.position.z);
		iTween.MoveTo (gameObject, iTween.Hash ("position", newPos, "time", 0.5f));

		}
	}


}
