/*
 * Prepares the car-shop screen. Awake frees unused assets and forces a garbage collection. Start
 * reads the saved count of owned cars, finds each owned card by its saved prefab name, hides its
 * price and buy controls, and shows either the in-use or the use-it marker. It then makes every
 * card from Car01 to Car14 blink when its tier matches variaveis.tier. Escape returns to the
 * Abertura scene.
 */
using UnityEngine;


public class carregaLojaCarros : MonoBehaviour {

	public variaveis variaveis;

	void Awake () {

		Resources.UnloadUnusedAssets();
		System.GC.Collect();

	}
	// Use this for initialization
	void Start () {

		variaveis = GameObject.Find("Variaveis").GetComponent<variaveis>();

		int qtdCarros = CryptoPlayerPrefs.GetInt("quantidadeCarros");
		GameObject carroNormal;


		// Saved keys are numbered from 1, so a count of 0 skips this loop and no card is marked as
		// owned.
		for (int i = 1; i <= qtdCarros; i++) {
			carroNormal = GameObject.Find(CryptoPlayerPrefs.GetString("nomePrefab" + i.ToString()));

			if(carroNormal.GetComponent<VariaveisCarro>().tierCarro == variaveis.tier){
				carroNormal.GetComponent<piscaCards>().enabled = true;
			}

			//Carrega os carros comprados e trata a prompt de "Em uso"
			Transform[] childs = carroNormal.GetComponentsInChildren<Transform>();
			// carroEmUso is compared with the index i of the owned-car list, not with the card's
			// numero; e.g. 2 marks the second saved car as in use.
			if(i == CryptoPlayerPrefs.GetInt("carroEmUso")){
				foreach (Transform child in childs) {
					if(child.name == "Moeda" || child.name == "Buy"){
						child.GetComponent<UISprite>().alpha = 0f;
					}
					if(child.name == "Preco"){
						child.GetComponent<UILabel>().alpha = 0f;
					}
					if(child.name == "InUse"){
						child.GetComponent<UILabel>().alpha = 1f;
					}
					if(child.name == "Usando"){
						child.GetComponent<UISprite>().alpha = 1f;
					}
				}
			}else{
				foreach (Transform child in childs) {
					if(child.name == "Moeda" || child.name == "Buy"){
						child.GetComponent<UISprite>().alpha = 0f;
					}
					if(child.name == "Preco"){
						child.GetComponent<UILabel>().alpha = 0f;
					}
					if(child.name == "UseIt"){
						child.GetComponent<UILabel>().alpha = 1f;
					}
					if(child.name == "Usando"){
						child.GetComponent<UISprite>().alpha = 0f;
					}
				}
			}

			carroNormal.GetComponent<VariaveisCarro>().comprado = true;
			carroNormal.GetComponent<VariaveisCarro>().numero = CryptoPlayerPrefs.GetInt("numero" + i.ToString());

		}

		// Card names use a leading zero below 10, so this visits Car01 through Car14; owned cards
		// are checked for blinking again here.
		for (int i = 1; (i <= 14); i++) {

			if(i < 10) {
				carroNormal = GameObject.Find("Car0" + i.ToString());
			}else{
				carroNormal = GameObject.Find("Car" + i.ToString());
			}

			if(carroNormal.GetComponent<VariaveisCarro>().tierCarro == variaveis.tier){
				carroNormal.GetComponent<piscaCards>().enabled = true;
			}

		}
	
	}

	void Update () {
		if (Input.GetKeyDown(KeyCode.Escape)){
			Application.LoadLevel("Abertura");
		}
	}
}
