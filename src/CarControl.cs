using UnityEngine;

/// <summary>
/// Drives the car through its Rigidbody once the race starts (comecou). Speed eases toward velocidade
/// minus airDrag, so RaceManager's drag changes speed up trailing cars. A brakeInput of 1 stops it. The AI
/// steers toward the waypoint after the one Car passed last; the player steers with the Horizontal axis,
/// or with the tilt when acelerometro is on.
/// </summary>
public class CarControl : MonoBehaviour {

	public bool carroAI = true;
	public bool acelerometro;
	public bool comecou;
	public bool terminou;
	public float velocidade;
	public int classe;
	public float forca;
	public float airDrag;
	public float brakeInput;
	// Degrees per second of turn at full steering.
	public float giro = 90f;

	private float velocidadeAtual;
	private Car carro;
	private Transform checkpoints;

	void Awake () {
		carro = GetComponent<Car>();
		checkpoints = GameObject.Find("Checkpoints").transform;
	}

	void FixedUpdate () {
		float alvo = (comecou && brakeInput < 1f) ? velocidade - airDrag : 0f;
		// Brakes bite four times faster than the engine pulls.
		velocidadeAtual = Mathf.Lerp(velocidadeAtual, alvo, Time.deltaTime * (brakeInput >= 1f ? 4f : 1f));

		float direcao = 0f;
		if (comecou) {
			if (carroAI) {
				string proximo = (carro.currentWaypoint % checkpoints.childCount + 1).ToString();
				foreach (Transform waypoint in checkpoints) {
					if (waypoint.tag == proximo) {
						Vector3 rumo = waypoint.position - transform.position;
						// Full lock from 30 degrees off the heading to the waypoint.
						direcao = Mathf.DeltaAngle(transform.eulerAngles.y, Mathf.Atan2(rumo.x, rumo.z) * Mathf.Rad2Deg) / 30f;
					}
				}
			} else if (acelerometro) {
				direcao = Input.acceleration.x;
			} else {
				direcao = Input.GetAxis("Horizontal");
			}
		}
		transform.rotation = Quaternion.Euler(0f, transform.eulerAngles.y + Mathf.Clamp(direcao, -1f, 1f) * giro * Time.deltaTime, 0f);
		rigidbody.velocity = transform.forward * velocidadeAtual;
	}
}
