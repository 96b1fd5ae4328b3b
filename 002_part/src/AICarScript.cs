using UnityEngine;
using System.Collections;

/// <summary>
/// Car sets fase at Start and starts ExplosaoDinamite when the car is hit by a blast or wrecked.
/// </summary>
public class AICarScript : MonoBehaviour {

	public int fase;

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
