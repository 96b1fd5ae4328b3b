/*
 * Labels this object with the class and name of the car in use. It runs on Awake and can be called
 * again after a change.
 */
using UnityEngine;

public class nomeCarro : MonoBehaviour {
	
	private string classe;
	
	void Awake () {
		MudaNome();
		
	}
	
	public void MudaNome() 
	{
		
		int carroEmUso = CryptoPlayerPrefs.GetInt("carroEmUso");
		int classeCarro = CryptoPlayerPrefs.GetInt("classe" + carroEmUso.ToString()); 
	
		// Classes 1 to 5 map to E through A. Any other value keeps the earlier prefix, or null,
		// which concatenates as nothing.
		switch (classeCarro)
		{
			case 1:
				classe = "E CLASS - ";
			break;
			
			case 2:
				classe = "D CLASS - ";
			break;
			
			case 3:
				classe = "C CLASS - ";
			break;		
			
			case 4:
				classe = "B CLASS - ";
			break;	
			
			case 5:
				classe = "A CLASS - ";
			break;		
				
		}
		GetComponent<UILabel>().text = (classe + CryptoPlayerPrefs.GetString("nomeCarro" + carroEmUso.ToString()));
	}
}
