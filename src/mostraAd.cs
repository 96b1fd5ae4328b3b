/*
 * Frees unused assets and, unless ads were removed, preloads Chartboost ads. An interstitial is
 * shown only when mostraAds is 1.
 */
using UnityEngine;
using ChartboostSDK;

public class mostraAd : MonoBehaviour {

	private variaveis variaveis;
	// Use this for initialization
	void Start () {

		Resources.UnloadUnusedAssets ();
		System.GC.Collect ();

		if (!PlayerPrefs.HasKey ("removeAds")) {
			Chartboost.cacheInterstitial (CBLocation.Default);
			Chartboost.cacheRewardedVideo(CBLocation.Default);
		}
		variaveis=GameObject.Find ("Variaveis").GetComponent<variaveis>();

		if (variaveis.mostraAds == 1 && !PlayerPrefs.HasKey ("removeAds")) {
			if (Chartboost.hasInterstitial (CBLocation.Default)) {
				Chartboost.showInterstitial (CBLocation.Default);
			}
			// The flag is cleared even when no interstitial was ready.
			variaveis.mostraAds=0;
		}

	}
}
