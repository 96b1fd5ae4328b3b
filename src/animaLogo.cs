/*
 * Pops the logo in from zero scale with a 1.5 s elastic tween.
 */
using UnityEngine;

public class animaLogo : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		iTween.ScaleFrom (gameObject, iTween.Hash ("scale", new Vector3(0, 0, 0), "time", 1.5f, "easeType", "easeOutElastic"));

	}

}
