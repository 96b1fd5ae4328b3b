/*
 * Runs the car-shop prompts for the car described by variaveis. AbrePromptCompra copies that car's
 * data into controle and opens the buy prompt, or the use prompt for an owned car. CompraCarro and
 * UsarCarro read controle rather than the card, so they depend on that copy. Buying charges the
 * encrypted balance and writes a new numbered save slot; using loads a slot's upgrade levels. Both
 * update the shared game state, move the in-use marks between car cards and scroll the grid.
 */
using UnityEngine;

public class lojaCarrosGUI : MonoBehaviour 
{

	public LojaCarrosControle controle;
	public VariaveisCarro variaveis;

	/// <summary>
	/// Set in Start from the object named Variaveis; the other methods dereference it, so that
	/// object must be in the scene.
	/// </summary>
	private variaveis variaveisJogo;
	
	/// <summary>
	/// Its alpha shows or hides whichever prompt is open; each close callback sets it back to 0.
	/// </summary>
	public UIPanel promptContainer;
	//Carro
	public GameObject promptCompraCarro;
	public UILabel fraseCompraCarro;

	public GameObject promptSemDinheiro;

	public GameObject promptUsarCarro;
	public UILabel fraseUsaCarro;

	public nomeCarro nomeCarro;
	
	public GameObject grid;

	
	void Start()
	{
		promptContainer.alpha = 0;
		
		if (GameObject.Find("Variaveis"))
		{
			variaveisJogo = GameObject.Find("Variaveis").GetComponent<variaveis>();
		}
	}
	
	public void AbrePromptCompra()
	{
		
		// carro holds a prefab name and is compared with this object's name. A car that is current
		// but not owned matches neither branch, so nothing opens.
		if( variaveisJogo.carro != this.name && this.variaveis.comprado == false)
		{
			
			// Back to full size first, since the last close left it at 0 and ScaleFrom grows from
			// zero to whatever scale it finds now.
			this.promptCompraCarro.transform.localScale = new Vector3(1, 1, 1);
			
			promptContainer.alpha = 1;
			
			fraseCompraCarro.text = "Are you sure you want to buy " + this.variaveis.nomeCarro + " for $" + this.variaveis.valor.ToString() + "?";
			
			// Brings the prompt back from where FechaPrompt parks it.
			this.promptCompraCarro.transform.position = new Vector3( 0, 0, 0);
			
			
			iTween.ScaleFrom(this.promptCompraCarro, iTween.Hash("scale", new Vector3(0, 0, 0), "time", 0.5f, "easeType", "easeOutBack"));
			
			
			
			// numero is not copied here; an unowned car gets its number from CompraCarro.
			controle.valor = this.variaveis.valor;
			controle.nomeCarro = this.variaveis.nomeCarro;
			controle.nomePrefab = this.variaveis.nomePrefab;
			controle.tierCarro = this.variaveis.tierCarro;
			controle.arma = this.variaveis.arma;
			controle.forca = this.variaveis.forca;
			controle.velocidade = this.variaveis.velocidade;
			controle.classe = this.variaveis.classe;

		}
		
		// Owned cars go to the use prompt, with numero copied too so UsarCarro can find the save
		// slot.
		if( this.variaveis.comprado == true )
		{
			controle.valor = this.variaveis.valor;
			controle.nomeCarro = this.variaveis.nomeCarro;
			controle.nomePrefab = this.variaveis.nomePrefab;
			controle.tierCarro = this.variaveis.tierCarro;
			controle.arma = this.variaveis.arma;
			controle.forca = this.variaveis.forca;
			controle.velocidade = this.variaveis.velocidade;
			controle.classe = this.variaveis.classe;
			controle.numero = this.variaveis.numero;
			
			PromptUsarCarro();
		}
	}
	
	public void CompraCarro()
	{
		// An equal amount is enough: price 500 with 500 coins buys the car and leaves 0.
		if( controle.valor <= CryptoPlayerPrefs.GetInt("dinheiro") )
		{
			
			// An empty nomePrefab means no car is in use. Otherwise the in-use car's card is
			// switched to the owned look: price, coin, buy and in-use marks hidden, UseIt shown.
			if( variaveisJogo.nomePrefab != string.Empty)
			{
				Transform[] todosFilhos = GameObject.Find( variaveisJogo.nomePrefab ).GetComponentsInChildren<Transform>();
				
				foreach ( Transform filho in todosFilhos)
				{
					if( filho.name == "Moeda" || filho.name == "Buy" )
					{
						filho.GetComponent<UISprite>().alpha = 0;
					}
					if( filho.name == "Preco" )
					{
						filho.GetComponent<UILabel>().alpha = 0;
					}
					if( filho.name == "InUse" )
					{
						filho.GetComponent<UILabel>().alpha = 0;
					}
					if( filho.name == "UseIt" )
					{
						filho.GetComponent<UILabel>().alpha = 1;
					}
					if( filho.name == "Usando" )
					{
						filho.GetComponent<UISprite>().alpha = 0;
					}
				}
			}
			
			//desconta o valor
			CryptoPlayerPrefs.SetInt("dinheiro", CryptoPlayerPrefs.GetInt("dinheiro") - controle.valor );
			
			//adiciona um carro
			CryptoPlayerPrefs.SetInt("quantidadeCarros", CryptoPlayerPrefs.GetInt("quantidadeCarros")+1 );
			
			//adiciona os parametros do carro
			CryptoPlayerPrefs.SetString("nomeCarro" + CryptoPlayerPrefs.GetInt("quantidadeCarros").ToString() , controle.nomeCarro );
			// Every key takes the new car count as its suffix: with 2 cars owned the count becomes
			// 3, so this writes nomePrefab3, tierCarro3 and so on, one slot per car.
			CryptoPlayerPrefs.SetString("nomePrefab" + CryptoPlayerPrefs.GetInt("quantidadeCarros").ToString(), controle.nomePrefab );
			CryptoPlayerPrefs.SetInt("tierCarro" + CryptoPlayerPrefs.GetInt("quantidadeCarros").ToString(), controle.tierCarro );
			CryptoPlayerPrefs.SetInt("velocidade" + CryptoPlayerPrefs.GetInt("quantidadeCarros").ToString(), controle.velocidade );
			CryptoPlayerPrefs.SetInt("arma" + CryptoPlayerPrefs.GetInt("quantidadeCarros").ToString(), controle.arma );
			CryptoPlayerPrefs.SetInt("forca" + CryptoPlayerPrefs.GetInt("quantidadeCarros").ToString(), controle.forca );
			CryptoPlayerPrefs.SetInt("classe" + CryptoPlayerPrefs.GetInt("quantidadeCarros").ToString(), controle.classe );
			// A new car starts at level 1 of shots, nitro and shields and level 0 of the speed and
			// strength upgrades, the same values set on the game state below.
			CryptoPlayerPrefs.SetInt("tiros" + CryptoPlayerPrefs.GetInt("quantidadeCarros").ToString(), 1 );
			CryptoPlayerPrefs.SetInt("nitros" + CryptoPlayerPrefs.GetInt("quantidadeCarros").ToString(), 1 );
			CryptoPlayerPrefs.SetInt("escudos" + CryptoPlayerPrefs.GetInt("quantidadeCarros").ToString(), 1 );
			CryptoPlayerPrefs.SetInt("velocidadeUpgrade" + CryptoPlayerPrefs.GetInt("quantidadeCarros").ToString(), 0 );
			CryptoPlayerPrefs.SetInt("forcaUpgrade" + CryptoPlayerPrefs.GetInt("quantidadeCarros").ToString(), 0 );
			
			CryptoPlayerPrefs.SetInt("numero" + CryptoPlayerPrefs.GetInt("quantidadeCarros").ToString(), CryptoPlayerPrefs.GetInt("quantidadeCarros") );
			
			//atualiza as variaveis antes da tela trocar
			variaveisJogo.carro = controle.nomePrefab;
			variaveisJogo.nomePrefab = controle.nomePrefab;
			variaveisJogo.tierCarro = controle.tierCarro;
			variaveisJogo.nomeCarro = controle.nomeCarro;
			variaveisJogo.velocidade = controle.velocidade;
			variaveisJogo.arma = controle.arma;
			variaveisJogo.forca = controle.forca;
			variaveisJogo.classe = controle.classe;
			variaveisJogo.tiros = 1;
			variaveisJogo.nitros = 1;
			variaveisJogo.escudos = 1;
			variaveisJogo.velocidadeUpgrade = 0;
			variaveisJogo.forcaUpgrade = 0;
			// Keeps the new slot number for UsarCarro.
			controle.numero = CryptoPlayerPrefs.GetInt("quantidadeCarros");
			
			CryptoPlayerPrefs.SetInt("carroEmUso", CryptoPlayerPrefs.GetInt("quantidadeCarros") );
			
			// In the tutorial the first purchase ends it and requests the Fases scene; the lines
			// below still run in this same call.
			if( variaveisJogo.tutorial == 1 )
			{
				variaveisJogo.tutorial = 0;
				Application.LoadLevel("Fases");
			}
			
			
			GameObject carroPref = GameObject.Find( controle.nomePrefab );
			Transform[] todosFilhos2 = carroPref.GetComponentsInChildren<Transform>();
			
			foreach ( Transform filho in todosFilhos2)
			{
				if( filho.name == "Moeda" || filho.name == "Buy" )
				{
					filho.GetComponent<UISprite>().alpha = 0;
				}
				if( filho.name == "Preco" )
				{
					filho.GetComponent<UILabel>().alpha = 0;
				}
				if( filho.name == "InUse" )
				{
					filho.GetComponent<UILabel>().alpha = 1;
				}
				if( filho.name == "Usando" )
				{
					filho.GetComponent<UISprite>().alpha = 1;
				}
			}
			
			//atualiza as string que esto no carroPref e no objeto
			carroPref.GetComponent<VariaveisCarro>().comprado = true;
			// comprado is what AbrePromptCompra checks to choose between the buy and use prompts.
			carroPref.GetComponent<VariaveisCarro>().numero = controle.numero;
			
			//escreve o nome do carro na tela
			this.nomeCarro.MudaNome();
			
			// Car01 and Car02 leave the grid in place. For any other car the grid's target x is
			// its own x minus the car's: grid at 2 and car at 6 gives -4.
			if( carroPref.name != "Car01" && carroPref.name != "Car02" )
			{
				Vector3 newPos = new Vector3(grid.transform.position.x - carroPref.transform.position.x, grid.transform.position.y, grid.transform.position.z);
				iTween.MoveTo(this.grid, iTween.Hash("position", newPos, "time", 0.5f));
			}
			
			//faz o prompt sumir
			iTween.ScaleTo(promptCompraCarro, iTween.Hash("scale", new Vector3(0, 0, 0), "time", 0.5f, "easeType", "easeInBack", "oncomplete", "FechaPrompt", "oncompletetarget", gameObject));
		}
		else
		{
			//gera um prompt dizendo que no tem dinheiro.

			iTween.ScaleTo(promptCompraCarro, iTween.Hash("scale", new Vector3(0, 0, 0), "time", 0.5f, "easeType", "easeInBack", "oncomplete", "SemDinheiro", "oncompletetarget", gameObject));
		}
	}
	
	/// <summary>
	/// iTween callback once the buy prompt has shrunk; moves it to local y -1200 until the next
	/// open.
	/// </summary>
	void FechaPrompt()
	{

		promptContainer.alpha = 0;
		promptCompraCarro.transform.localPosition = new Vector3(0, -1200, 0);
	}
	
	/// <summary>
	/// iTween callback after the buy prompt shrinks for lack of coins. The container is still
	/// visible from AbrePromptCompra, so only this prompt needs showing.
	/// </summary>
	void SemDinheiro()
	{
		this.promptSemDinheiro.transform.localScale = new Vector3(1, 1, 1);
		
		this.promptSemDinheiro.transform.position = new Vector3( 0, 0, 0);
		
		
		iTween.ScaleFrom(this.promptSemDinheiro, iTween.Hash("scale", new Vector3(0, 0, 0), "time", 0.5f, "easeType", "easeOutBack"));
	}
	
	public void AbreResources()
	{
		Application.LoadLevel("LojaDinheiro");
	}
	
	/// <summary>
	/// Same reset-scale, recentre and grow-from-zero sequence as the buy prompt.
	/// </summary>
	public void PromptUsarCarro()
	{
		this.promptUsarCarro.transform.localScale = new Vector3(1, 1, 1);
		
		promptContainer.alpha = 1;
		
		this.promptUsarCarro.transform.position = new Vector3( 0, 0, 0);
		
		fraseUsaCarro.text = "Are you sure you want to use "+ this.variaveis.nomeCarro +"?";
		
		iTween.ScaleFrom(this.promptUsarCarro, iTween.Hash("scale", new Vector3(0, 0, 0), "time", 0.5f, "easeType", "easeOutBack"));
	}
	
	/// <summary>
	/// Reads the car from controle, so AbrePromptCompra or a purchase must have staged it, numero
	/// included.
	/// </summary>
	public void UsarCarro()
	{
		
		// Same reset of the previous car's card as in CompraCarro.
		if( variaveisJogo.nomePrefab != string.Empty)
		{
			Transform[] todosFilhos = GameObject.Find( variaveisJogo.nomePrefab ).GetComponentsInChildren<Transform>();
			
			foreach ( Transform filho in todosFilhos)
			{
				if( filho.name == "Moeda" || filho.name == "Buy" )
				{
					filho.GetComponent<UISprite>().alpha = 0;
				}
				if( filho.name == "Preco" )
				{
					filho.GetComponent<UILabel>().alpha = 0;
				}
				if( filho.name == "InUse" )
				{
					filho.GetComponent<UILabel>().alpha = 0;
				}
				if( filho.name == "UseIt" )
				{
					filho.GetComponent<UILabel>().alpha = 1;
				}
				if( filho.name == "Usando" )
				{
					filho.GetComponent<UISprite>().alpha = 0;
				}
			}
			
		}
		
		GameObject carroPref = GameObject.Find( controle.nomePrefab );
		Transform[] todosFilhos2 = carroPref.GetComponentsInChildren<Transform>();
		
		foreach ( Transform filho in todosFilhos2)
		{
			if( filho.name == "UseIt" )
			{
				filho.GetComponent<UILabel>().alpha = 0;
			}
			if( filho.name == "InUse" )
			{
				filho.GetComponent<UILabel>().alpha = 1;
			}
			if( filho.name == "Usando" )
			{
				filho.GetComponent<UISprite>().alpha = 1;
			}
		}
		
		//atualiza as variaveis
		CryptoPlayerPrefs.SetInt("carroEmUso", controle.numero );
		// Upgrade levels come from the chosen slot: numero 3 reads tiros3, nitros3 and so on.
		variaveisJogo.tiros = CryptoPlayerPrefs.GetInt("tiros" + controle.numero);
		variaveisJogo.nitros = CryptoPlayerPrefs.GetInt("nitros" + controle.numero);
		variaveisJogo.escudos = CryptoPlayerPrefs.GetInt("escudos" + controle.numero);
		variaveisJogo.velocidadeUpgrade = CryptoPlayerPrefs.GetInt("velocidadeUpgrade" + controle.numero);
		variaveisJogo.forcaUpgrade = CryptoPlayerPrefs.GetInt("forcaUpgrade" + controle.numero);
		
		variaveisJogo.carro = controle.nomePrefab;
		variaveisJogo.nomePrefab = controle.nomePrefab;
		variaveisJogo.tierCarro = controle.tierCarro;
		variaveisJogo.nomeCarro = controle.nomeCarro;
		variaveisJogo.arma = controle.arma;
		variaveisJogo.classe = controle.classe;
		// Effective speed and strength add the levels read above, so those reads must come first:
		// base speed 5 with upgrade 2 gives 7.
		variaveisJogo.velocidade = controle.velocidade + variaveisJogo.velocidadeUpgrade;
		variaveisJogo.forca = controle.forca + variaveisJogo.forcaUpgrade;
		
		//faz o prompt sumir
		iTween.ScaleTo(promptUsarCarro, iTween.Hash("scale", new Vector3(0, 0, 0), "time", 0.5f, "easeType", "easeInBack", "oncomplete", "FechaPromptUsar", "oncompletetarget", gameObject));
		
		//faz a grid reagir
		if( carroPref.name != "Car01" && carroPref.name != "Car02" )
		{
			Vector3 newPos = new Vector3(grid.transform.position.x - carroPref.transform.position.x, grid.transform.position.y, grid.transform.position.z);
			iTween.MoveTo(this.grid, iTween.Hash("position", newPos, "time", 0.5f));
		}
		
		nomeCarro.MudaNome();
	}
	
	/// <summary>
	/// iTween callback after the use prompt shrinks; parks it at local y -1600.
	/// </summary>
	void FechaPromptUsar()
	{
		promptContainer.alpha = 0;
		promptUsarCarro.transform.localPosition = new Vector3(0, -1600, 0);
	}
	
}
