/*
 * Seeds saved game state with defaults on first launch. Each key is written only when missing, so
 * existing progress survives later runs. It then unloads unused assets and forces a garbage
 * collection.
 */
using System;
using UnityEngine;

public class inicia : MonoBehaviour 
{
	
	void Awake () 
	{
		if(CryptoPlayerPrefs.HasKey("versao") == false)
		{
			CryptoPlayerPrefs.SetInt("versao", 100);
		}
		
		// A balance above 9999999 is reset to 1000 unless the plain PlayerPrefs key compra exists;
		// this check runs before the missing-key default below.
		if(CryptoPlayerPrefs.GetInt("dinheiro") > 9999999 && PlayerPrefs.HasKey("compra") == false )
  		{
   			CryptoPlayerPrefs.SetInt("dinheiro", 1000);
  		}
  		
		if(CryptoPlayerPrefs.HasKey("dinheiro") == false)
		{
			CryptoPlayerPrefs.SetInt("dinheiro", 1000);
		}
		
		if(CryptoPlayerPrefs.HasKey("level") == false)
		{
			CryptoPlayerPrefs.SetInt("level", 68);
		}
		
		if(CryptoPlayerPrefs.HasKey("levelAnterior") == false)
		{
			CryptoPlayerPrefs.SetInt("levelAnterior", 0);
		}
		
		if(CryptoPlayerPrefs.HasKey("quantidadeCarros") == false)
		{
			CryptoPlayerPrefs.SetInt("quantidadeCarros", 0);
		}
		
		if(CryptoPlayerPrefs.HasKey("carroEmUso") == false)
		{
			CryptoPlayerPrefs.SetInt("carroEmUso", 0);
		}
		
		if(CryptoPlayerPrefs.HasKey("classe") == false)
		{
			CryptoPlayerPrefs.SetInt("classe", 1);
		}
		
		if(CryptoPlayerPrefs.HasKey("fase") == false)
		{
			CryptoPlayerPrefs.SetInt("fase", 1);
		}
		
		if(CryptoPlayerPrefs.HasKey("tier") == false)
		{
			CryptoPlayerPrefs.SetInt("tier", 1);
		}
		
		// Only bestLap1 is checked, so all five lap records are seeded together with the same
		// large starting value.
		if(CryptoPlayerPrefs.HasKey("bestLap1") == false)
		{
			CryptoPlayerPrefs.SetFloat("bestLap1",9999999.0f);
			CryptoPlayerPrefs.SetFloat("bestLap2",9999999.0f);
			CryptoPlayerPrefs.SetFloat("bestLap3",9999999.0f);
			CryptoPlayerPrefs.SetFloat("bestLap4",9999999.0f);
			CryptoPlayerPrefs.SetFloat("bestLap5",9999999.0f);
		}
		
		if(CryptoPlayerPrefs.HasKey("audio") == false)
		{
			CryptoPlayerPrefs.SetInt("audio", 1);
		}
		
		Resources.UnloadUnusedAssets();
		GC.Collect();
	}

}
