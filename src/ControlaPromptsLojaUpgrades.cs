/*
 * Closes the two upgrade-shop prompts: each public method shrinks its prompt to zero with iTween,
 * and when the tween ends iTween calls the matching private method on this object, which hides the
 * shared container and parks that prompt off to one side.
 */
using UnityEngine;

public class ControlaPromptsLojaUpgrades : MonoBehaviour 
{
	public UIPanel promptContainer;
	public GameObject promptCompraUpgrade;
	public GameObject promptSemDinheiro;
	
	public void FechaPromptSemDinheiro()
	{
		iTween.ScaleTo(promptSemDinheiro, iTween.Hash("scale", new Vector3(0, 0, 0), "time", 0.5f, "easeType", "easeInBack", "oncomplete", "FechaPromptDinheiro", "oncompletetarget", gameObject));
	}
	
	void FechaPromptDinheiro()
	{
		promptContainer.alpha = 0;
		promptSemDinheiro.transform.localPosition = new Vector3(0, -1600, 0);
	}

	public void FechaPromptCompra()
	{
		iTween.ScaleTo(promptCompraUpgrade, iTween.Hash("scale", new Vector3(0, 0, 0), "time", 0.5f, "easeType", "easeInBack", "oncomplete", "FechaPrompt", "oncompletetarget", gameObject));
	}
	
	void FechaPrompt()
	{
		promptContainer.alpha = 0;
		promptCompraUpgrade.transform.localPosition = new Vector3(0, -1200, 0);
	}

}
