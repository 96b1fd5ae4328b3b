/*
 * Drives the upgrade purchase prompt. AbrePromptCompra shows it and copies the item's price and
 * keys into controle, and CompraUpgrade later reads them back, so a purchase must follow an open.
 * A purchase spends saved money, raises the per-car upgrade count and the live stats in variaveis,
 * and refreshes the store. The closing animation then calls FechaPrompt or SemDinheiro by name
 * through iTween.
 */
using UnityEngine;

public class lojaUpgradesGUI : MonoBehaviour {

	public LojaUpgradesControle controle;
	public UIPanel promptContainer;
	public GameObject promptCompraUpgrade;
	public GameObject promptSemDinheiro;
	public UILabel fraseCompraUpgrade;
	public variaveis variaveis;
	
	private carregaLojaUpgrades carregaLoja;
	private variaveisUpgrades variaveisUpgrade;
	
	// Use this for initialization
	void Start () 
	{
		// Alpha 0 keeps the prompt invisible until AbrePromptCompra raises it.
		promptContainer.alpha = 0.0f;
		if(GameObject.Find("Variaveis") )
		{
			this.variaveis = GameObject.Find("Variaveis").GetComponent<variaveis>();
		}
		this.variaveisUpgrade = GetComponent<variaveisUpgrades>();
		this.carregaLoja = GameObject.Find("Main Camera").GetComponent<carregaLojaUpgrades>();
	}
	
	public void AbrePromptCompra () 
	{
		promptCompraUpgrade.transform.localScale = new Vector3(1f, 1f, 1f);
		promptContainer.alpha = 1.0f;
		this.fraseCompraUpgrade.text = "Are you sure you want to buy " + this.variaveisUpgrade.nomeUpgrade + " for $" + this.variaveisUpgrade.valor + "?";

		promptCompraUpgrade.transform.position = new Vector3(0f, 0f, 0f);
		iTween.ScaleFrom(promptCompraUpgrade, iTween.Hash("scale", new Vector3(0f, 0f, 0f), "time", 0.5f, "easeType", "easeOutBack"));	
		
		controle.valor = this.variaveisUpgrade.valor;
		controle.nomeUpgrade = this.variaveisUpgrade.nomeUpgrade;
		controle.nomePref = this.variaveisUpgrade.nomePref;
	}
	
	public void CompraUpgrade () 
	{
		if(controle.valor <= CryptoPlayerPrefs.GetInt("dinheiro"))
		{
			CryptoPlayerPrefs.SetInt("dinheiro", CryptoPlayerPrefs.GetInt("dinheiro") - controle.valor );
			// The count is saved under the pref name plus the car index, so nomePref tiros with
			// car 2 bumps tiros2, the same key variaveis loads.
			CryptoPlayerPrefs.SetInt(controle.nomePref + CryptoPlayerPrefs.GetInt("carroEmUso"), CryptoPlayerPrefs.GetInt(controle.nomePref + CryptoPlayerPrefs.GetInt("carroEmUso")) + 1);
			
			switch(controle.nomePref) 
			{
				case "nitros":
				this.variaveis.nitros++;
				break;
				
				case "tiros":
				this.variaveis.tiros++;
				break;
				
				case "escudos":
				this.variaveis.escudos++;
				break;
				
				// Speed and strength raise both the total and the upgrade counter, because
				// variaveis adds the counter into the base stat at load.
				case "velocidadeUpgrade":
				this.variaveis.velocidade++;
				this.variaveis.velocidadeUpgrade++;
				break;
	
				case "forcaUpgrade":
				this.variaveis.forca++;
				this.variaveis.forcaUpgrade++;
				break;
			}
			this.carregaLoja.AtualizaUpgrades();
			// The oncomplete names are strings sent to this object, so renaming FechaPrompt or
			// SemDinheiro breaks the callbacks.
			iTween.ScaleTo(promptCompraUpgrade, iTween.Hash("scale", new Vector3(0f, 0f, 0f), "time", 0.5f, "easeType", "easeInBack", "oncomplete", "FechaPrompt", "oncompletetarget", gameObject));
		}
		else
		{
			iTween.ScaleTo(promptCompraUpgrade, iTween.Hash("scale", new Vector3(0f, 0f, 0f), "time", 0.5f, "easeType", "easeInBack", "oncomplete", "SemDinheiro", "oncompletetarget", gameObject));
		}
	}
	
	void FechaPrompt()
	{
		promptContainer.alpha = 0.0f;
		// Moving the prompt to y -1200 parks it off screen until the next open puts it back at the
		// origin.
		promptCompraUpgrade.transform.localPosition = new Vector3(0f, -1200f, 0f);
	}
	
	void SemDinheiro()
	{
		promptSemDinheiro.transform.localScale = new Vector3(1f, 1f, 1f);

		promptSemDinheiro.transform.position = new Vector3(0f, 0f, 0f);
		iTween.ScaleFrom(promptSemDinheiro, iTween.Hash("scale", new Vector3(0f, 0f, 0f), "time", 0.5f, "easeType", "easeOutBack"));	
	}
	
	void FechaPromptDinheiro()
	{
		promptContainer.alpha = 0.0f;
		promptSemDinheiro.transform.localPosition = new Vector3(0f, -1600f, 0f);
	}
	
	public void AbreResources()
	{
		Application.LoadLevel("LojaDinheiro");
	}
}
