/*
 * Offers free coins two ways: a one-time payout for opening the game's Facebook page, and a
 * repeatable payout for watching a Chartboost rewarded video. Both payouts scale with the current
 * tier. Start fills the labels from saved state and video availability. The Chartboost callbacks
 * mute audio during playback, pay out and re-enable the buttons. Coins live in the encrypted
 * "dinheiro" key and the one-time claim in the plain "curtiu" key.
 */
using UnityEngine;
using System.Collections;
using ChartboostSDK;

public class FreeCoins : MonoBehaviour {

	public UILabel valorCurtir;
	public UILabel fraseCurtir;
	public UILabel valorVideo;

	public variaveis variaveis;
	public GameObject botaoVideo;
	public GameObject botaoCurtir;

	bool leftApp;

	// Use this for initialization
	void Start () {
		variaveis = GameObject.Find ("Variaveis").GetComponent<variaveis> ();
		// A saved "curtiu" key means the like reward was already paid, so the button is greyed and
		// disabled.
		if (PlayerPrefs.HasKey ("curtiu")) {
			valorCurtir.text = "-";
			fraseCurtir.text = "DONE";
			botaoCurtir.GetComponent<UISprite>().color=new Color(0.8f, 0.8f, 0.8f);
			botaoCurtir.GetComponent<UIButton>().enabled=false;
		} else {
			// Example: tier 3 shows 150.
			valorCurtir.text = (50 * variaveis.tier).ToString ();
		}
		if (Chartboost.hasRewardedVideo (CBLocation.Default)) {
			valorVideo.text = (15 * variaveis.tier).ToString();
		} else {
			valorVideo.text = "TRY LATER";
		}

	}
	void OnEnable()
	{
		// Handlers are added here and removed in OnDisable, so a disabled object stops reacting to
		// video events.
		Chartboost.didCompleteRewardedVideo += didCompleteRewardedVideo;
		Chartboost.didDisplayRewardedVideo += didDisplayRewardedVideo;
		Chartboost.didDismissRewardedVideo += didDismissRewardedVideo;
		Chartboost.didCloseRewardedVideo += didCloseRewardedVideo;
	}
	void OnDisable()
	{
		Chartboost.didCompleteRewardedVideo -= didCompleteRewardedVideo;
		Chartboost.didDisplayRewardedVideo -= didDisplayRewardedVideo;
		Chartboost.didDismissRewardedVideo -= didDismissRewardedVideo;
		Chartboost.didCloseRewardedVideo -= didCloseRewardedVideo;
	}
	/// <summary>
	/// Pays the 15 coins per tier that the label offers, re-enables the buttons VerVideo disabled and
	/// caches the next video straight away.
	/// </summary>
	void didCompleteRewardedVideo(CBLocation location, int reward) {
			AudioListener.volume = 1f;
		CryptoPlayerPrefs.SetInt("dinheiro", CryptoPlayerPrefs.GetInt("dinheiro") + 15*variaveis.tier);
		Chartboost.cacheRewardedVideo (CBLocation.Default);
		botaoCurtir.GetComponent<UIButton>().enabled=true;
		botaoVideo.GetComponent<UIButton>().enabled=true;
	}
	void didDisplayRewardedVideo(CBLocation location) {
		AudioListener.volume = 0f;
	}
	/// <summary>
	/// Dismissal pays nothing; it only restores audio and the buttons.
	/// </summary>
	void didDismissRewardedVideo(CBLocation location) {
			AudioListener.volume = 1f;
		botaoCurtir.GetComponent<UIButton>().enabled=true;
		botaoVideo.GetComponent<UIButton>().enabled=true;
	}
	void didCloseRewardedVideo(CBLocation location) {
			AudioListener.volume = 1f;
		Chartboost.cacheRewardedVideo (CBLocation.Default);
		botaoCurtir.GetComponent<UIButton>().enabled=true;
		botaoVideo.GetComponent<UIButton>().enabled=true;
	}
	public void VerVideo() {
		if (Chartboost.hasRewardedVideo(CBLocation.Default)) {
			// Both buttons stay disabled until a complete, dismiss or close callback re-enables
			// them.
			botaoCurtir.GetComponent<UIButton>().enabled=false;
			botaoVideo.GetComponent<UIButton>().enabled=false;
			Chartboost.showRewardedVideo(CBLocation.Default);
		}
	}
	public void CurtirAceRacer() {
		StartCoroutine ("OpenFacebookPage");
	}

	private IEnumerator OpenFacebookPage (){

		// OnApplicationPause sets leftApp. If the app paused within the one-second wait, the app
		// link is taken to have worked and the web page is skipped.
		leftApp = false;
		Application.OpenURL ("fb://profile/100000000000001");
		yield return new WaitForSeconds (1f);
		
		if (leftApp) {
			leftApp = false;
		}
		else {
			Application.OpenURL ("https://www.facebook.com/examplegamepage");
		}

		// The reward is paid once, after a link is opened, whether or not the page was actually
		// liked.
		if (!PlayerPrefs.HasKey ("curtiu")) {
			CryptoPlayerPrefs.SetInt("dinheiro", CryptoPlayerPrefs.GetInt("dinheiro") + 50*variaveis.tier);
			botaoCurtir.GetComponent<UISprite>().color=new Color(0.8f, 0.8f, 0.8f);
			botaoCurtir.GetComponent<UIButton>().enabled=false;
			valorCurtir.text="-";
			fraseCurtir.text="DONE";
			PlayerPrefs.SetInt ("curtiu", 1);
		}
	}
	void OnApplicationPause () {
		
		leftApp = true;
	}

	void Update() {
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel("Abertura");
		}
	}
}
