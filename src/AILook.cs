/*
 * Turns this object toward a tagged target and fires while facing it. With no target, it picks the
 * nearest object across all TargetTag tags. Each new pick rolls a random weapon slot and starts a
 * three-second window, after which the target is dropped and the scan repeats.
 */
using System;
using UnityEngine;

public class AILook : MonoBehaviour
{
	public string[] TargetTag = {"Enemy"};

	private int indexWeapon = 0;
	private GameObject target;
	private WeaponController weapon;
	private float  timeAIattack = 0.0f;

	// Use this for initialization
	void Start () 
	{
		weapon = GetComponent<WeaponController>();
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(target)
		{
			Quaternion tr = Quaternion.LookRotation(target.transform.position - transform.position);
			transform.rotation = Quaternion.Lerp(transform.rotation, tr, Time.deltaTime * 3);
			
			Vector3 dir = (target.transform.position - transform.position).normalized;
			float direction = Vector3.Dot(dir, transform.forward);

			// A dot product above 0.9 means the target lies within about 26 degrees of forward.
			if(direction > 0.9f)
			{
				if(weapon)
				{
					weapon.LaunchWeapon(indexWeapon);
				}
			}			
			
			// Dropping the target forces a fresh nearest-target scan next frame, so a closer enemy
			// can be picked up.
			if(Time.time > (timeAIattack + 3.0f))
			{
				target = null;
			}
		}
		else 
		{
			// The nearest of all the target tags' objects.
			float Mindist = int.MaxValue;
			for(int i=0;i<TargetTag.Length;i++)
			{
				if(GameObject.FindGameObjectsWithTag(TargetTag[i]).Length > 0)
				{
					GameObject[] targets = GameObject.FindGameObjectsWithTag(TargetTag[i]);
					for(int k=0;k<targets.Length;k++)
					{
						float dist = Vector3.Distance(targets[k].transform.position, transform.position);
						if(Mindist > dist)
						{
							Mindist = dist;
							target = targets[k];
							
							if(weapon)
							{
								indexWeapon = UnityEngine.Random.Range(0, weapon.WeaponLists.Length);							
							}
							timeAIattack = Time.time;
						}
					}
				}
			}
		}
	}
}
