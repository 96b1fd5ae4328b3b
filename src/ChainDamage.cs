/*
 * When it spawns, this makes a copy of ChainObject for each object with a TargetTag tag that is
 * closer than Distance and whose dot product with forward is at least Direction. Each copy is
 * turned to face its target.
 */
using UnityEngine;

public class ChainDamage : DamageBase
{
	public GameObject ChainObject;

	public int NumberChain = 5;
	public int Distance = 100;
	public float Direction = 0.5f;
	
	// Use this for initialization
	void Start () 
	{	
		// Counts chains spawned across all tags, so the NumberChain cap is shared between tags.
		int currentChain = 0;
		
		for(int i=0;i< TargetTag.Length;i++)
		{
			if(GameObject.FindGameObjectsWithTag(TargetTag[i]).Length > 0)
			{
				GameObject[] targets = GameObject.FindGameObjectsWithTag(TargetTag[i]);
				
				// Any target ahead within Distance can get a chain, whatever its order.
				float Mindist = Distance;
				for(int k=0;k< targets.Length;k++)
				{
			        if(targets[k] != null)
			        {
			        	Vector3 dir = (targets[k].transform.position - transform.position).normalized;
						float direction = Vector3.Dot(dir, transform.forward);
				        float dist = Vector3.Distance(targets[k].transform.position, transform.position);
				        if(dist < Mindist)
				        {
						    // With Direction at 0.5, a target must lie within 60 degrees of
						    // forward.
						    if(direction >= Direction)
						    {
								if(ChainObject && currentChain <= NumberChain)
								{
									GameObject go = (GameObject)Instantiate(ChainObject, transform.position, transform.rotation);
									Quaternion look = Quaternion.LookRotation(targets[k].transform.position - go.transform.position);
									go.transform.rotation = look;
									
									currentChain++;
								}
						    }
				        }
			        }
				}
			}
		}
	}
}
