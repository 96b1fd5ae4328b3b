using UnityEngine;

/// <summary>
/// Holds the launchers of a vehicle and fires the selected one.
/// </summary>
public class WeaponController : MonoBehaviour
{
	public WeaponLauncher[] WeaponLists;
	public int CurrentWeapon = 0;

	public void LaunchWeapon()
	{
		LaunchWeapon(CurrentWeapon);
	}

	public void LaunchWeapon(int index)
	{
		CurrentWeapon = index;
		WeaponLists[index].Shoot();
	}

	/// <summary>
	/// Selects the next launcher, back to the first after the last.
	/// </summary>
	public void SwitchWeapon()
	{
		CurrentWeapon = (CurrentWeapon + 1) % WeaponLists.Length;
	}
}
