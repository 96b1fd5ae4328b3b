using UnityEngine;

public class GunHanddle : MonoBehaviour
{
	public WeaponController weapon;
	
	// Use this for initialization
	void Start () 
	{
		// GetComponentInChildren also checks this object, so the first WeaponController on it or
		// its children is used.
		weapon = transform.GetComponentInChildren(typeof(WeaponController)).GetComponent<WeaponController>();	
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(Input.GetButton("Fire1") && weapon)
		{
			weapon.LaunchWeapon();
		}	
		
		// GetButton is true on every held frame, so SwitchWeapon is called each frame while held.
		if(Input.GetButton("Fire2") && weapon)
		{
			weapon.SwitchWeapon();
		}
		
	}
}
