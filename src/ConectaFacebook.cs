/*
 * Toggles the Facebook connection from one button and keeps fraseFacebook showing the next action:
 * CONNECT when logged out or after a failure, DISCONNECT once a session opens. Login asks only for
 * read permission. The opened-session event then requests publish permission, and its success
 * posts the bundled image and fetches the user's profile once. Unlike CompartilhaFacebook, this
 * class stays subscribed to session openings while enabled.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Prime31;


public class ConectaFacebook : MonoBehaviour
{
	public UILabel fraseFacebook;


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
	
	/// <summary>
	/// A valid session is logged out at once and the label reset. Otherwise the label changes only
	/// through the events below.
	/// </summary>
	public void Conecta() 
	{
		bool estaConectado = FacebookCombo.isSessionValid();
		
		if (!estaConectado) 
		{
			string[] permissions = new string[] { "user_games_activity" };
			FacebookCombo.loginWithReadPermissions( permissions );		
		}
		else
		{
			FacebookCombo.logout();
			fraseFacebook.text = "CONNECT";
		}
    }
	
	/// <summary>
	/// Runs on every session opening while enabled, so each reconnect asks for publish permission
	/// again. The coin reward stays guarded by the "facebook" key.
	/// </summary>
	void sessionOpenedEvent()
	{	
		string[] publish_permissions = new string[] { "publish_actions" };
       FacebookCombo.reauthorizeWithPublishPermissions( publish_permissions, FacebookSessionDefaultAudience.Everyone );
		
		if (!PlayerPrefs.HasKey("facebook")) 
		{
			CryptoPlayerPrefs.SetInt("dinheiro", CryptoPlayerPrefs.GetInt("dinheiro") + 100);
			PlayerPrefs.SetInt("facebook", 1);
		}
		
		fraseFacebook.text = "DISCONNECT";
		
		print("LOGOU");
		
	}
	void loginFailedEvent( P31Error error )
	{
		
		print("LOGIN FALHOU " + error.ToString());
		// Any login or reauthorization failure restores CONNECT, so the button offers login again.
		fraseFacebook.text = "CONNECT";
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
		
		// The profile is fetched only until IdFace has been stored.
		if (!PlayerPrefs.HasKey("IdFace")) 
		{
			Facebook.instance.graphRequest("me", minhasInfos);
			print("REAUTORIZOU");
		}
		
		
	}
	
	
	
	
	void reauthorizationFailedEvent( P31Error error )
	{
		
		print("REAUTORIZACAO FALHOU");
		fraseFacebook.text = "CONNECT";
	}
	
	void minhasInfos(string erro, object resultado){
		if (erro != null) return;
		IDictionary results = (IDictionary)resultado;
		
		PlayerPrefs.SetString("NomeFace", results[ "name" ].ToString());
		PlayerPrefs.SetString("IdFace", results[ "id" ].ToString());
		
		
		
	}
	
	void completionHandler( string error, object result )
	{
		if( error != null )
		{
			Debug.LogError( error );
		}
	}
    
}
