/*
 * Card data fields only; carregaLojaCarros reads tierCarro and sets comprado and numero.
 */
using UnityEngine;

public class VariaveisCarro : MonoBehaviour {

	public string nomeCarro;
	public string nomePrefab;
	public int tierCarro;
	public int valor;
	public int velocidade;
	public int forca;
	public int arma;
	public int classe;
	public bool comprado;
	public int numero;

}
