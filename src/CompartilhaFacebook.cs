/*
 * Shares posts to Facebook: a link post, a bundled image, or a stage-win message, each only while
 * a session is valid. Without a session, CompartilhaLink starts a read-permission login. The
 * session and reauthorization events then chain into a publish-permission request, an image post,
 * a one-time 100-coin reward and a one-time fetch of the user's name and id into PlayerPrefs.
 * Start must run before CompartilhaFase, because that method reads the shared variaveis object.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Prime31;


public class CompartilhaFacebook : MonoBehaviour
{
	/// <summary>
	/// Found in Start by the scene object named "Variaveis". Its faseAtual chooses the stage name
	/// in CompartilhaFase.
	/// </summary>
	public variaveis variaveis;
	/// <summary>
	/// Set only by the switch in CompartilhaFase. If faseAtual matches none of the cases, it keeps
	/// its earlier value, or null, which concatenates as empty text.
	/// </summary>
	private string faseNome; 

	
	void Start()
	{
		variaveis = GameObject.Find("Variaveis").GetComponent<variaveis>();
	}
	
	
	public void CompartilhaLink() 
	{
		// Without a session this only starts a read-permission login. sessionOpenedEvent then asks
		// for publish permission, and reauthorizationSucceededEvent posts the image.
		bool estaConectado = FacebookCombo.isSessionValid();
		
		if (estaConectado) 
		{
			Facebook.instance.postMessageWithLinkAndLinkToImage( "Shoot misseles and dodge the bombs!", "https://itunes.apple.com/us/app/ace-racer-combat-rivals-be/id000000000?l=pt&ls=1&mt=8", "Wreck the cars ahead!", "http://www.studio.example/aceracer/Facebook-link.jpg", "Ace Racer", completionHandler );
		}
		else
		{
			string[] permissions = new string[] { "user_games_activity" };
			FacebookCombo.loginWithReadPermissions( permissions );		
		}
    }

	public void CompartilhaImagem() 
	{
		bool estaConectado = FacebookCombo.isSessionValid();
		
		if (estaConectado) 
		{
			// The image is loaded as a TextAsset so its raw bytes can be sent. The same load is
			// repeated in reauthorizationSucceededEvent.
			TextAsset img = Resources.Load("Facebookimg") as TextAsset;
			byte[] bytes = img.bytes;
			Facebook.instance.postImage( bytes, string.Empty, completionHandler );
		}
    }
	
	public void CompartilhaFase() 
	{
		switch (variaveis.faseAtual) 
		{
			case "Valendo1":
				faseNome = "The City";
				break;	
			
			case "Valendo2":
				faseNome = "The Desert";
				break;	
			
			case "Valendo3":
				faseNome = "The Iceland";
				break;	
			
			case "Valendo4":
				faseNome = "The Creppy Road";
				break;	
			
			case "Valendo5":
				faseNome = "The Pirate's Bay";
				break;	
		}
		
		
		bool estaConectado = FacebookCombo.isSessionValid();
		
		// With no session nothing is posted and no login is started, unlike CompartilhaLink.
		if (estaConectado) 
		{

			Facebook.instance.postMessageWithLinkAndLinkToImage( "I've just won in " + faseNome + "!", "https://itunes.apple.com/us/app/ace-racer-combat-rivals-be/id000000000?l=pt&ls=1&mt=8", "First place!", "https://cdn.studio.example/aceracer/Facebook-link.jpg", "Ace Racer", completionHandler );
		}
    }
	
	/// <summary>
	/// Shared callback for every post: failures are logged and success is ignored.
	/// </summary>
	void completionHandler( string error, object result )
	{
		if( error != null )
		{
			Debug.LogError( error );
		}
	}

    /// <summary>
    /// Handlers are added on enable and removed on disable. Removing sessionOpenedEvent again after
    /// it unsubscribed itself is harmless, because removing an absent handler does nothing.
    /// </summary>
    void OnEnable()
	{
		FacebookManager.reauthorizationFailedEvent += reauthorizationFailedEvent;
		FacebookManager.reauthorizationSucceededEvent += reauthorizationSucceededEvent;
		FacebookManager.sessionOpenedEvent += sessionOpenedEvent;
		FacebookManager.loginFailedEvent += loginFailedEvent;
	}
	
	void OnDisable()
	{
		FacebookManager.sessionOpenedEvent -= sessionOpenedEvent;
		FacebookManager.loginFailedEvent -= loginFailedEvent;
		FacebookManager.reauthorizationFailedEvent -= reauthorizationFailedEvent;
		FacebookManager.reauthorizationSucceededEvent -= reauthorizationSucceededEvent;
	}
	
	
	void sessionOpenedEvent()
	{	
		string[] publish_permissions = new string[] { "publish_actions" };
       FacebookCombo.reauthorizeWithPublishPermissions( publish_permissions, FacebookSessionDefaultAudience.Everyone );
		
		// Unsubscribes itself, so later session openings while this component stays enabled do not
		// request publish permission again. It is added back only on the next OnEnable.
		FacebookManager.sessionOpenedEvent -= sessionOpenedEvent;

		
		// The "facebook" key marks the reward as given. ConectaFacebook checks the same key, so
		// the 100 coins are granted once across both classes.
		if (!PlayerPrefs.HasKey("facebook")) 
		{
			CryptoPlayerPrefs.SetInt("dinheiro", CryptoPlayerPrefs.GetInt("dinheiro") + 100);
			PlayerPrefs.SetInt("facebook", 1);
		}
		
		print("LOGOU");

	}
	void loginFailedEvent( P31Error error )
	{

		print("LOGIN FALHOU " + error.ToString());
	}
	
	
	void reauthorizationSucceededEvent()
	{
		string accessToken = FacebookCombo.getAccessToken();
		List<object> permissions = FacebookCombo.getSessionPermissions();
	
		// The image is posted once publish permission is granted.
			bool estaConectado = FacebookCombo.isSessionValid();
			
			if (estaConectado) 
			{
				TextAsset img = Resources.Load("Facebookimg") as TextAsset;
				byte[] bytes = img.bytes;
				Facebook.instance.postImage( bytes, string.Empty, completionHandler );
			}

		// IdFace is written only when minhasInfos succeeds, so the profile request repeats on each
		// reauthorization until one succeeds.
		if (!PlayerPrefs.HasKey("IdFace")) 
		{
			Facebook.instance.graphRequest("me", minhasInfos);
			print("REAUTORIZOU");
		}
		
		
	}
	
	
	
	
	void reauthorizationFailedEvent( P31Error error )
	{
		
		print("REAUTORIZACAO FALHOU");
	}
	
	void minhasInfos(string erro, object resultado){
		if (erro != null) return;
		// The graph result is read as a dictionary holding "name" and "id".
		IDictionary results = (IDictionary)resultado;
		
		PlayerPrefs.SetString("NomeFace", results[ "name" ].ToString());
		PlayerPrefs.SetString("IdFace", results[ "id" ].ToString());
		
		
		
	}
}
