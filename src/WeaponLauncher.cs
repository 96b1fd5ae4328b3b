using UnityEngine;

/// <summary>
/// Launches its projectile prefab from its own position and rotation, handing its target tags and
/// the strength of the car it sits on (Car.arma) to the projectile's DamageBase.
/// </summary>
public class WeaponLauncher : MonoBehaviour
{
	public string[] TargetTag = {"Enemy"};
	public GameObject Missile;

	public void Shoot()
	{
		GameObject projetil = (GameObject)Instantiate(Missile, transform.position, transform.rotation);
		DamageBase dano = projetil.GetComponent<DamageBase>();
		if(dano)
		{
			dano.TargetTag = TargetTag;
			Car carro = transform.parent ? transform.parent.GetComponent<Car>() : null;
			if(carro)
			{
				dano.Damage = carro.arma;
			}
		}
	}
}
