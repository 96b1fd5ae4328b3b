// Stand-in for the NGUI widgets the game uses: values only, nothing is drawn.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public float alpha = 1f;
	public Color color = Color.white;
}

public class UILabel : UIWidget
{
	public string text = "";
}

public class UISprite : UIWidget { }

public class UIPanel : MonoBehaviour
{
	public float alpha = 1f;
}

/// <summary>Holds what a tap calls, as NGUI's onClick does: a target object and a method name. A disabled button ignores taps.</summary>
public class UIButton : MonoBehaviour
{
	public GameObject alvo;
	public string metodo;

	public void Tocar()
	{
		if (enabled && gameObject.activeInHierarchy) alvo.SendMessage(metodo);
	}
}
