/*
 * Closes the car-class prompt with a shrink tween and then hides it. It also loads the car shop
 * scene.
 */
using UnityEngine;

public class ControlaPromptsFases : MonoBehaviour {

	public UIPanel promptContainer;
	public GameObject promptClasse;

	public void FechaPromptCompra() {
		// FechaPrompt runs on this object only after the 0.5 s shrink finishes.
		iTween.ScaleTo (promptClasse, iTween.Hash("scale", new Vector3(0, 0, 0), "time", 0.5f, "easeType", "easeInBack",
			"oncomplete", "FechaPrompt",
			"oncompletetarget", gameObject));

	}

	void FechaPrompt() {
		promptContainer.alpha = 0f;
		promptClasse.transform.localPosition = new Vector3 (0f, -1200f, 0f);
	}

	public void AbreLojaCarros() {
		Application.LoadLevel ("LojaCarros");
	}
}
