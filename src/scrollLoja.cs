/*
 * On start, moves this object sideways by the x position of the first car card for the player's
 * tier.
 */
using UnityEngine;

public class scrollLoja : MonoBehaviour 
{
	void Start()
	{
		string carroLoja = "0";
		int tier = GameObject.Find("Variaveis").GetComponent<variaveis>().tier;
		
		switch (tier)
		{
			case 1:
				carroLoja = "Car01";
			break;
			
			case 2:
				carroLoja = "Car05";
			break;
			
			case 3:
				carroLoja = "Car08";
			break;
			
			case 4:
				carroLoja = "Car11";
			break;
			
			case 5:
				carroLoja = "Car14";
			break;
		}
		
		GameObject carro = GameObject.Find( carroLoja );
		
		// A tier outside 1 to 5 keeps the "0" marker, so nothing moves.
		if( carroLoja != "0" )
		{
		
			if( carro.name != "Car01" && carro.name != "Car02" )
			{
				// The target x is this object's x minus the car's: object at 0 and car at 3 gives
				// -3.
				Vector3 newPos = new Vector3(transform.position.x - carro.transform.position.x, transform.position.y, transform.position.z);
				iTween.MoveTo(this.gameObject, iTween.Hash("position", newPos, "time", 0.5f));
			}
		}
	}
}
