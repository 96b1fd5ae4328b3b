/*
 * Shows the saved best lap for this label's tier as mm:ss:cc. The label is left as it is when the
 * stored value equals 9999999.
 */
using UnityEngine;

public class melhorVolta : MonoBehaviour {

	public int tier;
	private UILabel texto;

	// Use this for initialization
	void Start () {
		texto = GetComponent<UILabel>();
		if (CryptoPlayerPrefs.GetFloat ("bestLap" + tier) != 9999999f) {
			texto.text = FormatTime (CryptoPlayerPrefs.GetFloat ("bestLap" + tier));
		}
	}
	
	/// <summary>
	/// Example: 75.437 gives 01:15:43. Each part is padded to two digits by keeping the last two
	/// characters.
	/// </summary>
	string FormatTime(float time) {
		float minutes = Mathf.Floor (time/60);
		float seconds = Mathf.Floor (time-minutes*60);
		float dec = time-Mathf.Floor (time);
		dec = Mathf.Floor (dec * 100);
		
		
		string minS = "00"+minutes.ToString();
		minS = minS.Substring(minS.Length-2);
		
		string segS = "00"+seconds.ToString();
		segS = segS.Substring(segS.Length-2);
		
		string decS = "00"+dec.ToString();
		decS = decS.Substring(decS.Length-2);
		
		string s = minS+":"+segS+":"+decS;
		return s;
	}

}
