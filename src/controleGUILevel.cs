/*
 * Closes the level-up prompt by shrinking it over half a second, then hiding its panel.
 */
using UnityEngine;
using System.Collections;

public class controleGUILevel : MonoBehaviour {
	
	public UIPanel promptContainer;
	public GameObject promptLevel;
	
	
	public void FechaLevel() 
	{
		iTween.ScaleTo(promptLevel, iTween.Hash("scale", new Vector3(0,0,0), "time", 0.5f, "easeType", "easeInBack"));
		// The wait matches the 0.5-second tween, so the panel hides as the shrink ends.
		StartCoroutine("FechaLevelFinal");
	}
	
	IEnumerator FechaLevelFinal () 
	{
		yield return new WaitForSeconds(0.5f);
		promptContainer.alpha = 0;
	}
	
}
