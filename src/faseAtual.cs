/*
 * Stores this scene's stage id in the shared variaveis during Awake, ahead of Start readers.
 */
using UnityEngine;

public class faseAtual : MonoBehaviour {

	public string fase;
	
	void Awake() 
	{
		GameObject.Find("Variaveis").GetComponent<variaveis>().faseAtual = fase;
	}
}
