using UnityEngine;

/// <summary>
/// Holds no fields and runs nothing on Start.
/// </summary>
public class iniciaAds : MonoBehaviour {

	
	// Use this for initialization
	void Start () {
	}

}
