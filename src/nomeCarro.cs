using UnityEngine;

public class nomeCarro : MonoBehaviour {
	
	private string classe;
	
	void Awake () {
		MudaNome();
		
	}
	
	public void MudaNome() 
	{
		
		string onde = "classe";
		int onde2 = CryptoPlayerPrefs.GetInt("carroEmUso");
		// Each car's class is stored under "classe" plus its index, for example "classe3".
		int temp = CryptoPlayerPrefs.GetInt(onde + onde2.ToString()); 
	
		// Values outside 1 to 5 leave classe unchanged, which is null before any match.
		switch (temp)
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
		temp = CryptoPlayerPrefs.GetInt("carroEmUso");

		GetComponent<UILabel>().text = (classe + CryptoPlayerPrefs.GetString("nomeCarro" + ((int)temp).ToString()));
	}
}
