using UnityEngine;
using System.Collections;

/// <summary>
/// Car sets fase at Start and starts ExplosaoDinamite when the car is hit by a blast or wrecked.
/// While its car races as an opponent it fires the car's weapon_rocket at the player's car ahead.
/// </summary>
public class AICarScript : MonoBehaviour {

	public int fase;
	// While set, rockets that touch the car are gone without harm (ControleGUI raises it for the player).
	public bool escudo;
	// The opponent fires when the player's car is nearer than alcanceTiro and the dot product of its
	// heading with the way to the player is at least direcaoTiro (about 6 degrees), at most once every
	// intervaloTiro seconds.
	public float alcanceTiro = 20f;
	public float direcaoTiro = 0.995f;
	public float intervaloTiro = 4f;

	private float proximoTiro;
	private CarControl controle;
	private GameObject jogador;

	void Start () {
		controle = GetComponent<CarControl>();
		jogador = GameObject.Find("Car01");
	}

	void Update () {
		if (!controle.carroAI || !controle.comecou || controle.terminou || Time.time < proximoTiro || !jogador) {
			return;
		}
		Vector3 rumo = jogador.transform.position - transform.position;
		if (rumo.magnitude < alcanceTiro && Vector3.Dot(transform.forward, rumo.normalized) >= direcaoTiro) {
			proximoTiro = Time.time + intervaloTiro;
			transform.Find("weapon_rocket").GetComponent<WeaponController>().LaunchWeapon();
		}
	}

	/// <summary>
	/// The blast stops the car for a second, then lets it go again unless its race is over.
	/// </summary>
	IEnumerator ExplosaoDinamite () {
		CarControl carro = GetComponent<CarControl>();
		carro.brakeInput = 1f;
		yield return new WaitForSeconds(1f);
		if (!carro.terminou) {
			carro.brakeInput = 0f;
		}
	}
}
