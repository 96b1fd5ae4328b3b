/*
 * Makes this object pulse forever, scaling to 1.03 and back, 0.7 seconds each way.
 */
using UnityEngine;

public class piscaCards : MonoBehaviour {
	
	void Start () {
		
		iTween.ScaleTo(this.gameObject, iTween.Hash("scale", new Vector3(1.03f,1.03f,1.03f), "time", 0.7f, "easeType", "easeOutBack", "looptype", iTween.LoopType.pingPong ));
	}
}
