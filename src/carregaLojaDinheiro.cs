/*
 * Frees unused assets when the scene loads, and on Escape returns to the scene stored in
 * faseAtual.
 */
using UnityEngine;

public class carregaLojaDinheiro : MonoBehaviour 
{
	public variaveis variaveis;

	void Awake()
	{
		Resources.UnloadUnusedAssets();
		System.GC.Collect ();

		variaveis = GameObject.Find("Variaveis").GetComponent<variaveis>();
	}

	void Update()
	{
		if( Input.GetKeyDown(KeyCode.Escape) )
		{
			Application.LoadLevel(variaveis.faseAtual);
		}
	}
}
