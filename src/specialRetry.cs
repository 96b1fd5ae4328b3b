/*
 * Sells a paid retry after a lost race. SpecialRetry hides the lost and wrecked prompts, shows
 * loading, and buys the consumable ar07. If the purchase fails, the error prompt replaces loading.
 * If it succeeds, variaveis.specialRetry is set, which IniciaCorrida reads to spawn Car13 with 22
 * energy. The stage scene is then picked from tierFase and loaded one second later.
 */
using UnityEngine;
using System.Collections;

public class specialRetry : MonoBehaviour {

	private variaveis variaveis;
	public UIPanel promptContainer;
	public GameObject promptLoading;
	public GameObject promptErro;
	public GameObject promptPerdeu;
	public GameObject promptWrecked;
	private string qualFase;


	void Start () {
		variaveis = GameObject.Find("Variaveis").GetComponent<variaveis>();
	}

	public void SpecialRetry () {
		Prompts();
		IAP.purchaseConsumableProduct ("ar07", (didSucceed, error) => {
				Debug.Log("purchasing product ar07 result: " + didSucceed);
				if (!didSucceed) {
						Debug.Log("purchase error: " + error);
						Erro ();
				} else {
						variaveis.specialRetry = 1;
						// tierFase 1 to 5 maps to the scenes Valendo1 to Valendo5.
						switch (variaveis.tierFase) {
								case 1:
									qualFase = "Valendo1";
								break;
								case 2:
									qualFase = "Valendo2";
								break;
								case 3:
									qualFase = "Valendo3";
								break;
								case 4:
									qualFase = "Valendo4";
								break;
								case 5:
									qualFase = "Valendo5";
								break;
						}
						StartCoroutine("Carrega");
				}
		});
	}

	void Prompts(){
		promptPerdeu.transform.localScale = Vector3.zero;
		promptWrecked.transform.localScale = Vector3.zero;
		promptLoading.transform.localScale = new Vector3(1f, 1f, 1f);
		promptLoading.transform.position = new Vector3(0f, 0f, 0f);
	}

	/// <summary>
	/// A one-second pause keeps the loading prompt on screen before the scene change.
	/// </summary>
	IEnumerator Carrega () {
		yield return new WaitForSeconds(1f);
		Application.LoadLevel(qualFase);
	}

	void Erro () {
		promptLoading.transform.localScale = Vector3.zero;
		promptErro.transform.position = new Vector3(0f, 0f, 0f);
		promptErro.transform.localScale = new Vector3(1f, 1f, 1f);
	}

}
