using UnityEngine;
using System.Collections;

/// <summary>
/// On "BotoesNGUI". Car calls resetaValores at each new lap of the player; the race HUD's Atira,
/// Nitro and Escudo buttons call the methods of their names.
/// </summary>
public class ControleGUI : MonoBehaviour {

	// Speed a nitro adds and for how many seconds, and how many seconds a shield lasts.
	public float impulsoNitro = 6f;
	public float duracaoNitro = 3f;
	public float duracaoEscudo = 5f;

	private int qtdEscudos;

	void Start () {
		qtdEscudos = GameObject.Find("Variaveis").GetComponent<variaveis>().escudos;
	}

	/// <summary>
	/// Gives the player's car (Car01) its nitro, shots and shields back, as many as bought for the car in use.
	/// </summary>
	public void resetaValores () {
		variaveis variaveis = GameObject.Find("Variaveis").GetComponent<variaveis>();
		Car carro = GameObject.Find("Car01").GetComponent<Car>();
		carro.qtdNitro = variaveis.nitros;
		carro.qtdTiros = variaveis.tiros;
		qtdEscudos = variaveis.escudos;
	}

	/// <summary>
	/// Launches the player's weapon_rocket and spends a shot.
	/// </summary>
	public void Atira () {
		Car carro = GameObject.Find("Car01").GetComponent<Car>();
		if (carro.qtdTiros <= 0) {
			return;
		}
		carro.qtdTiros--;
		carro.transform.Find("weapon_rocket").GetComponent<WeaponController>().LaunchWeapon();
	}

	public void Nitro () {
		Car carro = GameObject.Find("Car01").GetComponent<Car>();
		if (carro.qtdNitro <= 0) {
			return;
		}
		carro.qtdNitro--;
		StartCoroutine("Acelera");
	}

	IEnumerator Acelera () {
		CarControl carro = GameObject.Find("Car01").GetComponent<CarControl>();
		carro.velocidade += impulsoNitro;
		yield return new WaitForSeconds(duracaoNitro);
		carro.velocidade -= impulsoNitro;
	}

	public void Escudo () {
		if (qtdEscudos <= 0) {
			return;
		}
		qtdEscudos--;
		StartCoroutine("Protege");
	}

	IEnumerator Protege () {
		AICarScript carro = GameObject.Find("Car01").GetComponent<AICarScript>();
		carro.escudo = true;
		yield return new WaitForSeconds(duracaoEscudo);
		carro.escudo = false;
	}
}
