/*
 * Holds the player's settings and current car stats for the whole session. Start keeps the object
 * across scene loads, reads everything from saved prefs and then opens the Abertura scene. Other
 * screens find it by the object name Variaveis and change its fields directly.
 */
using UnityEngine;

public class variaveis : MonoBehaviour {
	
	public string carro;
	public string nomeCarro;
	public string nomePrefab;
	
	public int tierCarro;
	public int velocidade;
	public int forca;
	public int arma;
	public int classe;
	public int tiros;
	public int nitros;
	public int escudos;
	public int velocidadeUpgrade;
	public int forcaUpgrade;
	/// <summary>
	/// The default of 1 means sound on; Start overwrites it from the saved audio key.
	/// </summary>
	public int audio = 1;
	
	public bool controles;

	public string faseAtual;
	public int tier;
	public int tierFase;
	public int fase;
	public int levelAnterior;
	public int specialRetry;
	
	public float bestLap1;
	public float bestLap2;
	public float bestLap3;
	public float bestLap4;
	public float bestLap5;
	
	public string moeda;
	public int mostraAds;
	public int derrotas;
	public int tutorial;
	
	void Start() {
		DontDestroyOnLoad(this);
		// Stops the screen from dimming while the game runs.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;

		audio = CryptoPlayerPrefs.GetInt("audio");
		if(audio == 0)
		{
			AudioListener.volume = 0.0F ;
		}
		
		// Every per-car value is keyed by its name plus the carroEmUso index, so car 3 reads
		// velocidade3 and velocidadeUpgrade3.
		carro = CryptoPlayerPrefs.GetString("nomePrefab" + CryptoPlayerPrefs.GetInt("carroEmUso"));
		nomePrefab = carro;
		nomeCarro = CryptoPlayerPrefs.GetString("nomeCarro" + CryptoPlayerPrefs.GetInt("carroEmUso"));
		tierCarro = CryptoPlayerPrefs.GetInt("tierCarro" + CryptoPlayerPrefs.GetInt("carroEmUso"));
		velocidade = CryptoPlayerPrefs.GetInt("velocidade" + CryptoPlayerPrefs.GetInt("carroEmUso"));
		arma = CryptoPlayerPrefs.GetInt("arma" + CryptoPlayerPrefs.GetInt("carroEmUso"));
		forca = CryptoPlayerPrefs.GetInt("forca" + CryptoPlayerPrefs.GetInt("carroEmUso"));
		classe = CryptoPlayerPrefs.GetInt("classe" + CryptoPlayerPrefs.GetInt("carroEmUso"));
		tiros = CryptoPlayerPrefs.GetInt("tiros" + CryptoPlayerPrefs.GetInt("carroEmUso"));
		nitros = CryptoPlayerPrefs.GetInt("nitros" + CryptoPlayerPrefs.GetInt("carroEmUso"));
		escudos = CryptoPlayerPrefs.GetInt("escudos" + CryptoPlayerPrefs.GetInt("carroEmUso"));
		velocidadeUpgrade = CryptoPlayerPrefs.GetInt("velocidadeUpgrade" + CryptoPlayerPrefs.GetInt("carroEmUso"));
		forcaUpgrade = CryptoPlayerPrefs.GetInt("forcaUpgrade" + CryptoPlayerPrefs.GetInt("carroEmUso"));
		
		// Stored base stats do not include upgrades, and adding them here gives the totals: forca
		// 4 with forcaUpgrade 2 becomes 6.
		forca = forca + forcaUpgrade;
		velocidade = velocidade + velocidadeUpgrade;
		
		if(CryptoPlayerPrefs.HasKey("levelAnterior")) 
		{
			this.levelAnterior = CryptoPlayerPrefs.GetInt("levelAnterior");
		}
		
		tier = CryptoPlayerPrefs.GetInt("tier");
		fase = CryptoPlayerPrefs.GetInt("fase");
		
		this.bestLap1 = CryptoPlayerPrefs.GetFloat("bestLap1");
		this.bestLap2 = CryptoPlayerPrefs.GetFloat("bestLap2");
		this.bestLap3 = CryptoPlayerPrefs.GetFloat("bestLap3");
		this.bestLap4 = CryptoPlayerPrefs.GetFloat("bestLap4");
		this.bestLap5 = CryptoPlayerPrefs.GetFloat("bestLap5");
		
		// The scene change is requested in the middle of the method, and the controls flag below
		// is still set before Start returns.
		Application.LoadLevel("Abertura");
		if(PlayerPrefs.GetInt("controles") == 1) 
		{
			this.controles = true;
		}
		else 
		{
			this.controles = false;
		}
	}
}
