/*
 * Fires the child WeaponController on Fire1 and slides the object along world x by the Horizontal
 * axis, scaled by Time.deltaTime.
 */
using UnityEngine;

public class TankMover2D : MonoBehaviour
{
	public float Speed = 20.0f;
	public float TurnSpeed = 100.0f;
	
	public WeaponController weapon;
	
	// Use this for initialization
	void Start () 
	{
		weapon = transform.GetComponentInChildren(typeof(WeaponController)).GetComponent<WeaponController>();	
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(Input.GetButton("Fire1") && weapon)
		{
			weapon.LaunchWeapon();
		}	
			
		transform.position += Vector3.right * Input.GetAxis ("Horizontal") * Speed * Time.deltaTime;
	}
}
