/*
 * Loads the scene named FreeCoins whenever AbreFreeCoins is called.
 */
using UnityEngine;

public class abreFreeCoins : MonoBehaviour
{
	public void AbreFreeCoins()
	{
		Application.LoadLevel("FreeCoins");
	}
}
