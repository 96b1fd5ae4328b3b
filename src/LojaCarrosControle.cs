/*
 * Holds only public fields and no behaviour, so every value is set in the Inspector or by other
 * scripts.
 */
using UnityEngine;

public class LojaCarrosControle : MonoBehaviour {

	public string nomeCarro;
	public string nomePrefab;
	public int tierCarro;
	public int valor;
	public int velocidade;
	public int forca;
	public int arma;
	public int classe;
	public int numero;
	public int tiros;
	public int nitros;
	public int escudos;
	public int velocidadeUpgrade;
	public int forcaUpgrade;
}
