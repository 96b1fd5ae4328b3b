/*
 * Sets Time.timeScale back to 1, resuming anything paused at zero.
 */
using UnityEngine;

public class PulaTutorial : MonoBehaviour {

    public void AvancaTutorial () {
        Time.timeScale = 1f;
	}
}
