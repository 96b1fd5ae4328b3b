// Stand-in for the Unity player: starts the game at Inicio, runs frames, takes taps, the back key and
// steering, and shows the screen (labels and the buttons a tap reaches).
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;

public static class Jogo
{
	/// <summary>A fresh launch over the PlayerPrefs in memory: the scene Inicio, then one second.</summary>
	public static void Iniciar()
	{
		Motor.Reiniciar();
		Motor.construtor = Cenas.Construir;
		Resources.fabricas = Cenas.Recursos();
		Application.loadedLevelName = "Inicio";
		Motor.Construir(() => Cenas.Construir("Inicio"));
		Esperar(1f);
	}

	public static void Esperar(float segundos)
	{
		for (int i = 0; i < Mathf.Ceil(segundos / Motor.Quadro - 0.001f); i++) Motor.Passo();
	}

	/// <summary>Taps the named object through its UIButton; false when no enabled button is there.</summary>
	public static bool Tocar(string nome)
	{
		GameObject o = GameObject.Find(nome);
		UIButton botao = o ? o.GetComponent<UIButton>() : null;
		if (!botao || !botao.enabled) return false;
		botao.Tocar();
		return true;
	}

	/// <summary>The device's back key, read during the next frame.</summary>
	public static void Voltar()
	{
		Input.Pressionar(KeyCode.Escape);
		Motor.Passo();
	}

	public static void Virar(float eixo) { Input.eixos["Horizontal"] = eixo; }

	/// <summary>Shown when it is on screen: nothing above it is scaled to zero, faded out, disabled or parked below the screen.</summary>
	public static bool Visivel(GameObject o)
	{
		if (!o.activeInHierarchy || o.transform.position.y < -1000f) return false;
		foreach (UIWidget w in o.GetComponents<UIWidget>())
			if (!w.enabled || w.alpha <= 0f) return false;
		for (Transform t = o.transform; t != null; t = t.parent)
		{
			UIPanel painel = t.GetComponent<UIPanel>();
			if (t.localScale.x == 0f || t.localScale.y == 0f || (painel && painel.alpha <= 0f)) return false;
		}
		return true;
	}

	public static string Tela()
	{
		StringBuilder s = new StringBuilder("== " + Application.loadedLevelName + " ==\n");
		List<GameObject> objetos = Motor.Objetos.Where(Visivel).ToList();
		foreach (GameObject o in objetos)
			if (o.GetComponent<UILabel>()) s.AppendLine(o.name + ": " + o.GetComponent<UILabel>().text.Replace("\n", " "));
		s.AppendLine("buttons: " + string.Join(", ", objetos.Where(o => o.GetComponent<UIButton>() && o.GetComponent<UIButton>().enabled).Select(o => o.name)));
		return s.ToString();
	}
}
