/*
 * Sells ad removal for 2500 coins from the encrypted balance. RemoveAds either saves the removeAds
 * flag and deducts the price, or opens the no-money prompt, which FechaSemDinheiro shrinks before
 * FechaPrompt hides the container and parks the prompt. On start a saved flag hides the button by
 * scaling it to zero.
 */
using UnityEngine;

public class removeAds : MonoBehaviour
{
	public GameObject botaoRemoveAds;

	public GameObject promptSemDinheiro;
	public UIPanel promptContainer;

	void Start()
	{
		// Only the key's presence is checked, not its value.
		if (PlayerPrefs.HasKey ("removeAds"))
		{
			this.botaoRemoveAds.transform.localScale = new Vector3(0,0,0);
		}
	}

	public void RemoveAds()
	{
		if( CryptoPlayerPrefs.GetInt("dinheiro") >= 2500 )
		{
			PlayerPrefs.SetInt( "removeAds", 1 );
			CryptoPlayerPrefs.SetInt( "dinheiro", CryptoPlayerPrefs.GetInt("dinheiro") - 2500 );			
		}
		else
		{
			promptContainer.alpha = 1;
			this.promptSemDinheiro.transform.position = new Vector3( 0, 0, 0);
			// FechaSemDinheiro shrank the prompt to zero, and ScaleFrom returns to the current scale.
			this.promptSemDinheiro.transform.localScale = new Vector3( 1, 1, 1);
			
			iTween.ScaleFrom(this.promptSemDinheiro, iTween.Hash("scale", new Vector3(0, 0, 0), "time", 0.5f, "easeType", "easeOutBack"));
		}
	}

	public void FechaSemDinheiro()
	{
		iTween.ScaleTo(promptSemDinheiro, iTween.Hash("scale", new Vector3(0, 0, 0), "time", 0.5f, "easeType", "easeInBack", "oncomplete", "FechaPrompt", "oncompletetarget", gameObject));
	}

	void FechaPrompt()
	{
		promptContainer.alpha = 0;
		promptSemDinheiro.transform.localPosition = new Vector3(0, -1200, 0);
	}
}
