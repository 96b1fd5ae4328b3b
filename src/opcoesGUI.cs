/*
 * Toggles the control scheme and the sound on the options screen, updating variaveis, the label
 * and the saved setting in one step.
 */
using UnityEngine;

public class opcoesGUI : MonoBehaviour {
	
	public UILabel fraseControles;
	public UILabel fraseAudio;
	
	private variaveis variaveis;
	// Use this for initialization
	void Start () 
	{
		this.variaveis = GameObject.Find("Variaveis").GetComponent<variaveis>();
	}
	
	public void MudaControle()
	{
		if(this.variaveis.controles == false)
		{
			this.variaveis.controles = true;
			this.fraseControles.text = "ACCELEROMETER";
			// Controls are saved in plain PlayerPrefs while audio uses CryptoPlayerPrefs;
			// carregaOpcoes and variaveis read each one from the same store.
			PlayerPrefs.SetInt("controles", 1);
		}
		else
		{
			this.variaveis.controles = false;
			this.fraseControles.text = "ARROWS\nRECOMMENDED";
			PlayerPrefs.SetInt("controles", 0);
		}
	}
	
	public void MudaSom()
	{
		if(this.variaveis.audio == 0 )
		{
			AudioListener.volume = 1.0F ;
			this.variaveis.audio = 1;
			CryptoPlayerPrefs.SetInt("audio", 1);
			this.fraseAudio.text = "ON";
		}
		else 
		{
			AudioListener.volume = 0.0F ;
			this.variaveis.audio = 0;
			CryptoPlayerPrefs.SetInt("audio", 0);
			this.fraseAudio.text = "OFF";
		}
	}
}
