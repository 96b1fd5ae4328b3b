// Stand-in for the Unity player: starts the game at Inicio, runs frames, takes taps, the back key and
// steering, and shows the screen (labels, the race's energy bar, next waypoint and nearest opponent,
// the buttons a tap reaches, and what the ad, Facebook and store stand-ins did since the last screen).
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ChartboostSDK;
using UnityEngine;

public static class Jogo
{
	static int anuncios, postagens, compras;

	/// <summary>A fresh launch over the PlayerPrefs in memory: the scene Inicio, then one second.</summary>
	public static void Iniciar()
	{
		Motor.Reiniciar();
		anuncios = postagens = compras = 0;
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

	/// <summary>Taps the named object through its UIButton; false when no enabled button is on screen there.</summary>
	public static bool Tocar(string nome)
	{
		GameObject o = GameObject.Find(nome);
		UIButton botao = o ? o.GetComponent<UIButton>() : null;
		if (!botao || !botao.enabled || !Visivel(o)) return false;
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
		GameObject barra = GameObject.Find("BarraEnergia"), carro = GameObject.Find("Car01"), checkpoints = GameObject.Find("Checkpoints");
		if (barra) s.AppendLine("BarraEnergia: " + System.Math.Round(barra.transform.localScale.x * 100f) + "%");
		if (carro && checkpoints)
		{
			string proximo = (carro.GetComponent<Car>().currentWaypoint % checkpoints.transform.childCount + 1).ToString();
			foreach (Transform waypoint in checkpoints.transform)
				if (waypoint.tag == proximo) s.AppendLine("Waypoint " + proximo + ": " + Rumo(carro.transform, waypoint.position));
			Car adversario = Motor.Objetos.Where(o => o.tag == "AI" && o.GetComponent<Car>()).Select(o => o.GetComponent<Car>())
				.OrderBy(c => Vector3.Distance(c.transform.position, carro.transform.position)).FirstOrDefault();
			if (adversario) s.AppendLine("Nearest opponent " + adversario.name + ": " + Rumo(carro.transform, adversario.transform.position) + ", energy " + adversario.qtdEnergia);
		}
		s.AppendLine("buttons: " + string.Join(", ", objetos.Where(o => o.GetComponent<UIButton>() && o.GetComponent<UIButton>().enabled).Select(o => o.name)));
		Novos(s, "Chartboost: ", Chartboost.exibidos, " shown", ref anuncios);
		Novos(s, "Facebook: posted ", Facebook.instance.postagens, "", ref postagens);
		Novos(s, "IAP: ", IAP.compras, "", ref compras);
		return s.ToString();
	}

	/// <summary>How far a point lies from the car, and its angle left or right of the car's heading.</summary>
	static string Rumo(Transform carro, Vector3 ponto)
	{
		Vector3 rumo = ponto - carro.position;
		double angulo = System.Math.Round(Mathf.DeltaAngle(carro.eulerAngles.y, Mathf.Atan2(rumo.x, rumo.z) * Mathf.Rad2Deg));
		return System.Math.Round(new Vector3(rumo.x, 0f, rumo.z).magnitude) + " m, " + System.Math.Abs(angulo) + (angulo < 0 ? " degrees left" : " degrees right");
	}

	/// <summary>One line for each thing a service did since the last screen.</summary>
	static void Novos(StringBuilder s, string servico, List<string> feitos, string fim, ref int vistos)
	{
		if (vistos > feitos.Count) vistos = 0;
		for (; vistos < feitos.Count; vistos++) s.AppendLine(servico + feitos[vistos] + fim);
	}
}
