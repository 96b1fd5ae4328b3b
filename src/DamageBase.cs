using UnityEngine;

/// <summary>
/// Base of the projectiles: the tags of the objects they may hit and the strength of the car that
/// fired them, both handed on by the WeaponLauncher that launched them. It flies straight ahead and
/// takes its strength off the first car it touches that carries one of its tags, then is gone.
/// </summary>
public class DamageBase : MonoBehaviour
{
	public string[] TargetTag = {"Enemy"};
	public float Damage;
	public float Speed = 40f;
	// Seconds before a projectile that hits nothing is gone.
	public float LifeTime = 3f;

	void Awake()
	{
		Destroy(gameObject, LifeTime);
	}

	void FixedUpdate()
	{
		transform.position += transform.forward * Speed * Time.deltaTime;
	}

	void OnTriggerEnter(Collider other)
	{
		if(System.Array.IndexOf(TargetTag, other.tag) < 0) return;
		// The car itself, or the car above its carBody.
		Car carro = other.GetComponent<Car>() ? other.GetComponent<Car>() : other.transform.parent ? other.transform.parent.GetComponent<Car>() : null;
		if(!carro) return;
		// A car under its shield takes no harm.
		if(!carro.GetComponent<AICarScript>().escudo)
		{
			carro.Energia(Damage);
		}
		Destroy(gameObject);
	}
}
