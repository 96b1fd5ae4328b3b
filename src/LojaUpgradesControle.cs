/*
 * Holds inspector-set data for one upgrade; no behaviour.
 */
using UnityEngine;

public class LojaUpgradesControle : MonoBehaviour 
{
	public string nomeUpgrade;
	public string nomePref;
	public int valor;
	public int numeroUpgrade;
}
