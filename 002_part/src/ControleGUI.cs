using UnityEngine;

/// <summary>
/// On "BotoesNGUI". Car calls resetaValores at each new lap of the player.
/// </summary>
public class ControleGUI : MonoBehaviour {

	/// <summary>
	/// Gives the player's car (Car01) its nitro and shots back, as many as bought for the car in use.
	/// </summary>
	public void resetaValores () {
		variaveis variaveis = GameObject.Find("Variaveis").GetComponent<variaveis>();
		Car carro = GameObject.Find("Car01").GetComponent<Car>();
		carro.qtdNitro = variaveis.nitros;
		carro.qtdTiros = variaveis.tiros;
	}
}
