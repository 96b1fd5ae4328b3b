using UnityEngine;
using Prime31;

public class iniciaInApps : MonoBehaviour 
{

	public variaveis variaveis;

	void Start()
	{
		string applicationKey = "YOUR_STORE_LICENSE_KEY";

		IAP.init(applicationKey);

		// so, the important lesson here is to make sure that you request all your products on both stores (appStoreProductIDs and androidSkus) unless you are positive
		// that a particular product will only be on one of the stores.
		var appStoreProductIDs = new[]
		{
			"ar01", 
			"ar02", 
			"ar03",
			"ar04",
			"ar05",
			"ar06",
			"ar07"
		};

		// Both stores get the same ids, so each product must exist under that id in both.
		var googleSKU = new[]
		{
			"ar01", 
			"ar02", 
			"ar03",
			"ar04",
			"ar05",
			"ar06",
			"ar07"
		};

		// we only have one set of consumables so both stores get the same product ids.
		IAP.requestProductData( googleSKU, appStoreProductIDs, productList =>
		                       {
			Prime31.Utils.logObject (productList);

			string moedaAtual = "USD";
			
			// Only the first product's currency is checked. EUR and GBP are kept, and any other
			// code, or a null or empty list, falls back to USD.
			if( productList != null && productList.Count > 0 )
			{
				switch(productList[0].currencyCode) {
					case "EUR":
						moedaAtual = "EUR"; 
					break;
					case "GBP":
						moedaAtual = "GBP"; 
					break;
				}
			}

			// This is set inside the callback, so moeda keeps its old value until the store
			// answers.
			variaveis.moeda = moedaAtual;
		} );
	
	}
}
