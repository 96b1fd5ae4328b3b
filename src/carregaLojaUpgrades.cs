using UnityEngine;

public class carregaLojaUpgrades : MonoBehaviour 
{
	private variaveis variaveis;

	public GameObject botaoNitro;
	public GameObject botaoTiro;
	public GameObject botaoEscudo;
	public GameObject botaoVelocidade;
	public GameObject botaoForca;

	public GameObject textos1;
	public GameObject textos2;
	public GameObject textos3;
	public GameObject textos4;
	public GameObject textos5;

	public UILabel textoPreco1;
	public UILabel textoPreco2;
	public UILabel textoPreco3;
	public UILabel textoPreco4;
	public UILabel textoPreco5;

	public GameObject full1;
	public GameObject full2;
	public GameObject full3;
	public GameObject full4;
	public GameObject full5;

	//Se o carro for de um tier mais alto que o tier 1, os custos dos upgrades aumentam
	private float multiplicador = 1.0f;

	void Awake()
	{
		Resources.UnloadUnusedAssets();
		System.GC.Collect ();
	}

	void Start()
	{
		// AtualizaUpgrades reads variaveis without a check, so the Variaveis object must exist
		// when Start runs.
		if (GameObject.Find("Variaveis"))
		{
			this.variaveis = GameObject.Find("Variaveis").GetComponent<variaveis>();
		}

		AtualizaUpgrades();
	}

	public void AtualizaUpgrades()
	{
		// Tier 1 and unlisted tiers add no factor. Tiers 2 to 5 scale every price by 1.5 to 3.5.
		// The field is not reset here, so an unlisted tier keeps the factor from an earlier call.
		switch (this.variaveis.tierCarro)
		{
			case 2:
				multiplicador = 1.5f;
			break;
			case 3:
				multiplicador = 2.0f;
			break;
			case 4:
				multiplicador = 2.5f;
			break;
			case 5:
				multiplicador = 3.5f;
			break;
			default:
			break;
		}

		//Nitro
		for(int i=1; i <= this.variaveis.nitros; i++)
		{
			// Each owned level lights one bar, so objects BarraNitro1 up to the current level must
			// exist.
			GameObject.Find("BarraNitro"+ i.ToString()).GetComponent<UISprite>().enabled = true;
		}

		// Level 3 is the cap. At that level the button is disabled and the full marker replaces
		// the price text.
		if( this.variaveis.nitros == 3 )
		{
			botaoNitro.GetComponent<UIButton>().enabled = false;
			textos1.SetActive( false );
			full1.SetActive( true );
		}

		//ajusta o SetActive do botao, o texto var, o preco e o valor na classe utilitaria

		float nitroPrecoAux = 0;

		// The price is 40 + level*120. Level 0 gives 40, 1 gives 160 and 2 gives 280. At tier 3 a
		// level-1 upgrade costs 320. The guard only affects negative levels, which then price as
		// level 0.
		if( this.variaveis.nitros >= 1 )
		{
			nitroPrecoAux = this.variaveis.nitros * 2f;
		}

		// The label and valor must use the same formula, or the shown price drifts from the
		// charged one. Every multiplier gives a whole number here, so the int cast loses nothing.
		textoPreco1.text = ( ( 40 + (nitroPrecoAux*60) ) * multiplicador).ToString();
		botaoNitro.GetComponent<variaveisUpgrades>().valor = (int) ( ( 40 + (nitroPrecoAux*60) ) * multiplicador);


		//Tiro
		for(int i=1; i <= this.variaveis.tiros; i++)
		{
			GameObject.Find("BarraAmmo"+ i.ToString()).GetComponent<UISprite>().enabled = true;
		}

		// Ammo follows the same bars, level-3 cap and price rule as nitro.
		if( this.variaveis.tiros == 3 )
		{
			botaoTiro.GetComponent<UIButton>().enabled = false;
			textos2.SetActive( false );
			full2.SetActive( true );
		}

		//ajusta o SetActive do botao, o texto var, o preco e o valor na classe utilitaria

		float tiroPrecoAux = 0;

		if( this.variaveis.tiros >= 1 )
		{
			tiroPrecoAux = this.variaveis.tiros * 2f;
		}

		textoPreco2.text = ( ( 40 + (tiroPrecoAux*60) ) * multiplicador ).ToString();
		botaoTiro.GetComponent<variaveisUpgrades>().valor = (int) ( ( 40 + (tiroPrecoAux*60) ) * multiplicador );


		//Escudo
		for(int i=1; i <= this.variaveis.escudos; i++)
		{
			GameObject.Find("BarraShield"+ i.ToString()).GetComponent<UISprite>().enabled = true;
		}

		// Shields follow the same bars, level-3 cap and price rule as nitro.
		if( this.variaveis.escudos == 3 )
		{
			botaoEscudo.GetComponent<UIButton>().enabled = false;
			textos3.SetActive( false );
			full3.SetActive( true );
		}

		//ajusta o SetActive do botao, o texto var, o preco e o valor na classe utilitaria

		float escudoPrecoAux = 0;

		if( this.variaveis.escudos >= 1 )
		{
			escudoPrecoAux = this.variaveis.escudos * 2f;
		}

		textoPreco3.text = ( ( 40 + (escudoPrecoAux*60) ) * multiplicador ).ToString();
		botaoEscudo.GetComponent<variaveisUpgrades>().valor = (int) ( ( 40 + (escudoPrecoAux*60) ) * multiplicador );


		//Velocidade
		for(int i=1; i <= this.variaveis.velocidadeUpgrade; i++)
		{
			GameObject.Find("BarraSpeed"+ i.ToString()).GetComponent<UISprite>().enabled = true;
		}

		// Speed follows the same rule, but a new car starts this upgrade at level 0, so its first
		// price is 40 times the factor.
		if( this.variaveis.velocidadeUpgrade == 3 )
		{
			botaoVelocidade.GetComponent<UIButton>().enabled = false;
			textos4.SetActive( false );
			full4.SetActive( true );
		}

		//ajusta o SetActive do botao, o texto var, o preco e o valor na classe utilitaria

		float velocidadePrecoAux = 0;

		if( this.variaveis.velocidadeUpgrade >= 1 )
		{
			velocidadePrecoAux = this.variaveis.velocidadeUpgrade * 2f;
		}

		textoPreco4.text = ( ( 40 + (velocidadePrecoAux*60) ) * multiplicador ).ToString();
		botaoVelocidade.GetComponent<variaveisUpgrades>().valor = (int) ( ( 40 + (velocidadePrecoAux*60) ) * multiplicador );


		//Força
		for(int i=1; i <= this.variaveis.forcaUpgrade; i++)
		{
			GameObject.Find("BarraStrength"+ i.ToString()).GetComponent<UISprite>().enabled = true;
		}

		// Strength follows the same rule and also starts at level 0 on a new car.
		if( this.variaveis.forcaUpgrade == 3 )
		{
			botaoForca.GetComponent<UIButton>().enabled = false;
			textos5.SetActive( false );
			full5.SetActive( true );
		}

		//ajusta o SetActive do botao, o texto var, o preco e o valor na classe utilitaria

		float forcaPrecoAux = 0;

		if( this.variaveis.forcaUpgrade >= 1 )
		{
			forcaPrecoAux = this.variaveis.forcaUpgrade * 2f;
		}

		textoPreco5.text = ( ( 40 + (forcaPrecoAux*60) ) * multiplicador ).ToString();
		botaoForca.GetComponent<variaveisUpgrades>().valor = (int) ( ( 40 + (forcaPrecoAux*60) ) * multiplicador );
	}

	void Update()
	{
		if( Input.GetKeyDown(KeyCode.Escape) )
		{
			// Escape always returns to Abertura, no matter which scene opened the shop.
			Application.LoadLevel("Abertura");
		}
	}
}
