/*
 * Initializes the Facebook plugin when this object starts.
 */
using UnityEngine;

public class IniciaFacebook : MonoBehaviour
{
	void Start()
	{
        FacebookCombo.init();
	}
}
