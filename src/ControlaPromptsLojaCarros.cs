/*
 * Closes the three car-shop prompts by shrinking each to zero scale over 0.5 s with iTween. When
 * that tween ends, iTween calls the named private method on this GameObject. That method fades the
 * shared container to alpha 0 and moves the prompt off-screen.
 */
using UnityEngine;

public class ControlaPromptsLojaCarros : MonoBehaviour {

	public UIPanel promptContainer;
	public GameObject promptCompraCarro;
	public GameObject promptSemDinheiro;
	public GameObject promptUsarCarro;
	

	public void FechaPromptCompra() {
		iTween.ScaleTo(promptCompraCarro,iTween.Hash("scale",new Vector3(0f, 0f, 0f), "time",.5f,"easeType","easeInBack", "oncomplete","FechaPrompt", "oncompletetarget", this.gameObject));
	}

	/// <summary>
	/// iTween finds the oncomplete method by its name string, so each string must match its method
	/// exactly; if a method is renamed, its reset never runs.
	/// </summary>
	void FechaPrompt() {
		promptContainer.alpha = 0f;
		promptCompraCarro.transform.localPosition = new Vector3(0f, -1200f, 0f);
	}

	public void FechaPromptSemDinheiro () {
		iTween.ScaleTo(promptSemDinheiro,iTween.Hash("scale",new Vector3(0f, 0f, 0f), "time",.5f,"easeType","easeInBack", "oncomplete","FechaPromptDinheiro", "oncompletetarget", this.gameObject));
	}

	void FechaPromptDinheiro () {
		promptContainer.alpha = 0f;
		promptSemDinheiro.transform.localPosition = new Vector3(0f, -1600f, 0f);
	}

	public void FechaPromptUsarCarro() {
		iTween.ScaleTo(promptUsarCarro,iTween.Hash("scale",new Vector3(0f, 0f, 0f), "time",.5f,"easeType","easeInBack", "oncomplete","FechaPromptUsar", "oncompletetarget", this.gameObject));
	}

	void FechaPromptUsar () {
		promptContainer.alpha = 0f;
		promptUsarCarro.transform.localPosition = new Vector3(0f, -1600f, 0f);
	}

}
