using UnityEngine;

/// <summary>
/// Base of the projectiles: the tags of the objects they may hit, handed on by the WeaponLauncher
/// that launched them.
/// </summary>
public class DamageBase : MonoBehaviour
{
	public string[] TargetTag = {"Enemy"};
}
