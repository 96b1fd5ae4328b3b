/*
 * Shows the player's level and, on the first start after crossing a level, grants coins, plays an
 * animated prompt and sometimes posts to Facebook. The level is the stored "level" value divided
 * by 100. It is compared with variaveis.levelAnterior, which is then saved so each level rewards
 * once.
 */
using UnityEngine;

public class atualizaLevel : MonoBehaviour {
	
	private int level;
	private variaveis variaveis;
	public UIPanel promptContainer;
	public GameObject promptLevel;
	public UILabel fraseDinheiro;
	public ParticleEmitter fogos;
	
	private float multiplicador = 1;
	

	void Start () {
		
		variaveis = GameObject.Find("Variaveis").GetComponent<variaveis>();
	

		// Integer division already truncates, so 250 gives level 2, which rewards when
		// levelAnterior is 1. With promptContainer unset, nothing is granted or saved, and the
		// level-up stays pending.
		if (Mathf.Floor(CryptoPlayerPrefs.GetInt("level") / 100) > variaveis.levelAnterior) 
		{
			if (promptContainer != null) 
			{
				// Tier 1, or any unlisted tier, keeps 1 and grants 30 coins. Tier 2 grants 45,
				// tier 3 grants 60, tier 4 grants 90, and tier 5 grants ceil(105.0) = 105.
				switch (variaveis.tier) 
				{
					case 2:
						multiplicador = 1.5f;
						break;
						
					case 3:
						multiplicador = 2f;
						break;
						
					case 4:
						multiplicador = 3f;
						break;
						
					case 5:
						multiplicador = 3.5f;
						break;
				}
				
				
				
				CryptoPlayerPrefs.SetInt("levelAnterior", (int)Mathf.Floor(CryptoPlayerPrefs.GetInt("level") / 100));
				variaveis.levelAnterior = (int)Mathf.Floor(CryptoPlayerPrefs.GetInt("level") / 100);
				CryptoPlayerPrefs.SetInt("dinheiro", (CryptoPlayerPrefs.GetInt("dinheiro") + (int)Mathf.Ceil(30 * multiplicador)));
				
				
				promptContainer.alpha = 1;
				promptLevel.transform.position = new Vector3(0.0f,0.0f,0.0f);
				iTween.ScaleFrom(promptLevel, iTween.Hash("scale", new Vector3(0,0,0), "time", 0.5f, "easeType", "easeOutBack"));
				fraseDinheiro.text = "+" + Mathf.Ceil(30 * multiplicador).ToString();
				
				promptLevel.GetComponent<AudioSource>().Play();
				fogos.emit = true;

				
				// The integer Random.Range excludes its maximum, giving 0 to 3, so a post is
				// attempted one time in four and only with a session.
				int quando = Random.Range(0, 4);
				
				if (quando == 0) 
				{
					bool estaConectado = FacebookCombo.isSessionValid();
					
					if (estaConectado) 
					{
						Facebook.instance.postMessageWithLinkAndLinkToImage( "Shoot misseles and dodge the bombs!", "https://itunes.apple.com/us/app/ace-racer-combat-rivals-be/id000000000?l=pt&ls=1&mt=8", "Wreck the cars ahead!", "https://cdn.studio.example/aceracer/Facebook-link.jpg", "Ace Racer", completionHandler );
					}
				}
			
				
					
			}
		}
		
		this.GetComponent<UILabel>().text = "LEVEL " + Mathf.Floor(CryptoPlayerPrefs.GetInt("level") / 100).ToString();	
	}
	
	void completionHandler( string error, object result )
	{
		if( error != null )
		{
			Debug.LogError( error );
		}
	}
}
