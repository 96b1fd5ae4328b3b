/*
 * Rewrites the label every frame with the stored coin balance, so changes appear at once.
 */
using UnityEngine;

public class atualizaDinheiro : MonoBehaviour {

	void Update () {
		this.GetComponent<UILabel>().text = CryptoPlayerPrefs.GetInt("dinheiro").ToString();
	}
}
