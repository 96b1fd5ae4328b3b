/*
 * Per-item store data that lojaUpgradesGUI reads to fill the purchase prompt.
 */
using UnityEngine;

public class variaveisUpgrades : MonoBehaviour {

	public string nomeUpgrade;
	public string nomePref;
	public int valor;
	public int numeroUpgrade;
	
	// Use this for initialization
	void Start () 
	{
	
	}
}
