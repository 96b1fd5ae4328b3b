/*
 * Fills the options screen labels from saved settings when the scene starts, and returns to the
 * Abertura scene on Escape.
 */
using System;
using UnityEngine;

public class carregaOpcoes : MonoBehaviour 
{
	public UILabel fraseControles;
	public UILabel fraseAudio;
	public UILabel fraseFacebook;
	
	private variaveis variaveis;

	void Awake() 
	{
		Resources.UnloadUnusedAssets();
		GC.Collect();
	}
	
	// Use this for initialization
	void Start () 
	{
		// The persistent object named Variaveis must exist, because its audio state is read below.
		this.variaveis = GameObject.Find("Variaveis").GetComponent<variaveis>();
		
		if(PlayerPrefs.GetInt("controles") == 1 )
		{
			this.fraseControles.text = "ACCELEROMETER";
		}
		else 
		{
			this.fraseControles.text = "ARROWS\nRECOMMENDED";
		}
		
		if(this.variaveis.audio == 0 )
		{
			this.fraseAudio.text = "OFF";
		}
		else 
		{
			this.fraseAudio.text = "ON";
		}
		
		// The facebook key only decides the wording; when it exists, the label follows whether the
		// session is valid.
		if(PlayerPrefs.HasKey("facebook"))
		{
			bool conectou = FacebookCombo.isSessionValid();
						
			if(conectou)
			{
				this.fraseFacebook.text = "DISCONNECT";
			}
			else
			{
				this.fraseFacebook.text = "CONNECT";
			}
		}
		else 
		{
			this.fraseFacebook.text = "CONNECT\nGET $100";
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel("Abertura");
		}
	}
}
