using UnityEngine;
using Prime31;


public class DinheiroListener : MonoBehaviour
{
	public int ganho;
	public string idIAP;

	public UIPanel promptContainer;
	public GameObject promptLoading;

	/// <summary>
	/// The container starts hidden, so the loading prompt shows only after Compra sets alpha to 1.
	/// </summary>
	void Awake()
	{
		promptContainer.alpha = 0;
	}


	public void Compra(){

		promptContainer.alpha = 1;
		// An earlier answer shrank the prompt to zero.
		promptLoading.transform.localScale = new Vector3( 1, 1, 1);
		promptLoading.transform.position = new Vector3( 0, 0, 0);

		// The store calls back later. Both branches hide the container and shrink the loading
		// prompt, so the next Compra must restore its scale.
		IAP.purchaseConsumableProduct( idIAP, ( didSucceed, error ) =>
		                              {
			Debug.Log ("purchasing product " + idIAP + " result: " + didSucceed);

			//if didSucceed == false we can read off the error string returned by the store - otherwise it is null
			if (didSucceed == false) {
				Debug.Log ("purchase error: " + error);
				promptContainer.alpha = 0;
				promptLoading.transform.position = new Vector3( 0, -1200, 0);
				iTween.ScaleTo(promptLoading, iTween.Hash("scale", new Vector3(0, 0, 0), "time", 0.5f, "easeType", "easeInBack"));
			} else {
				// Coins are added only on success. For example, a balance of 500 with ganho 1000
				// becomes 1500.
				CryptoPlayerPrefs.SetInt ("dinheiro", CryptoPlayerPrefs.GetInt ("dinheiro") + ganho);
				// Any successful purchase sets this plain flag, and nothing here clears it.
				PlayerPrefs.SetInt("compra", 1);
				promptContainer.alpha = 0;
				promptLoading.transform.position = new Vector3( 0, -1200, 0);
				iTween.ScaleTo(promptLoading, iTween.Hash("scale", new Vector3(0, 0, 0), "time", 0.5f, "easeType", "easeInBack"));
			}
		} );
	}
}
