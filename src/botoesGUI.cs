/*
 * Button handlers that load menu scenes. Upgrades and stage selection need at least one owned car;
 * otherwise they show a car-shop tutorial prompt instead.
 */
using UnityEngine;

public class botoesGUI : MonoBehaviour {

	public UIPanel promptContainer;
	public GameObject promptCarShop;
	private int carro;	
	
	void Start () 
	{
		if (promptContainer != null) 
		{
			promptContainer.alpha = 0;
		}
		// Read once at Start, so a car bought during this scene is not seen until it reloads.
		carro = CryptoPlayerPrefs.GetInt("quantidadeCarros");
	}
	public void AbreCarShop() 
	{
		Application.LoadLevel ("LojaCarros");
	}
	
	public void AbreResources() 
	{
		Application.LoadLevel ("LojaDinheiro");
	}
	
	public void AbreUpgrades() 
	{
		if (carro > 0) 
		{
			Application.LoadLevel ("LojaUpgrades");
		} 
		else 
		{			
			TutorialCompraCarros();
		}
	}
	
	
	public void AbreFases() 
	{
		if (carro > 0) 
		{
			Application.LoadLevel ("Fases");
		}
		else
		{
			TutorialCompraCarros();
		}
	}
	
	public void AbreOpcoes() 
	{
		Application.LoadLevel ("Opcoes");
	}
	
	public void Volta() 
	{
		Application.LoadLevel ("Abertura");
	}
	
	public void VoltaResources()
	{
		variaveis variaveis = GameObject.Find("Variaveis").GetComponent<variaveis>();
		
		// Returns to the scene whose name the faseAtual component stored.
		Application.LoadLevel (variaveis.faseAtual);
	}
	
	public void VoltaFreeCoins()
	{
		Application.LoadLevel ("LojaDinheiro");
	}
	
	
	void TutorialCompraCarros()
	{
		// Flags the tutorial on the shared object, then recentres the prompt and scales it up from
		// zero over 0.5 seconds.
		GameObject.Find("Variaveis").GetComponent<variaveis>().tutorial = 1;
		promptContainer.alpha = 1;
		promptCarShop.transform.position = new Vector3(0.0f,0.0f,0.0f);
		iTween.ScaleFrom(promptCarShop, iTween.Hash("scale", new Vector3(0,0,0), "time", 0.5f, "easeType", "easeOutBack"));
	}
}
