// Stand-in for iTween: each call adds a tween to its target that runs linearly over "time", ends on the
// exact target value and then sends "oncomplete" to "oncompletetarget".
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum LoopType { none, loop, pingPong }

	string tipo, oncomplete;
	GameObject alvoCallback;
	Vector3 de, para;
	float duracao, decorrido;
	bool ignoraEscala, vaiVolta;
	AudioSource som;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable h = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) h[args[i]] = args[i + 1];
		return h;
	}

	static float Num(Hashtable h, string chave, float padrao) { return h.Contains(chave) ? System.Convert.ToSingle(h[chave]) : padrao; }

	static Vector3 Destino(Hashtable h, string chave, Vector3 atual)
	{
		if (h.Contains(chave)) return (Vector3)h[chave];
		return new Vector3(Num(h, "x", atual.x), Num(h, "y", atual.y), Num(h, "z", atual.z));
	}

	static void Iniciar(GameObject alvo, string tipo, Vector3 de, Vector3 para, Hashtable h, AudioSource som = null)
	{
		foreach (iTween velho in alvo.GetComponents<iTween>())
			if (velho.tipo == tipo) { velho.enabled = false; Destroy(velho); }
		iTween t = alvo.AddComponent<iTween>();
		t.tipo = tipo; t.de = de; t.para = para; t.som = som;
		// iTween's "delay" and "speed" keys are ignored here, so every tween starts at once and
		// lasts "time".
		t.duracao = Num(h, "time", 1f);
		t.ignoraEscala = h.Contains("ignoretimescale") && (bool)h["ignoretimescale"];
		// Only pingPong repeats here; a "loop" looptype ends after one pass and sends oncomplete,
		// where iTween starts it over.
		t.vaiVolta = h.Contains("looptype") && (LoopType)h["looptype"] == LoopType.pingPong;
		t.oncomplete = h["oncomplete"] as string;
		t.alvoCallback = h["oncompletetarget"] as GameObject ?? alvo;
	}

	public static void ScaleTo(GameObject alvo, Hashtable h)
	{
		Vector3 atual = alvo.transform.localScale;
		Iniciar(alvo, "scale", atual, Destino(h, "scale", atual), h);
	}

	public static void ScaleFrom(GameObject alvo, Hashtable h)
	{
		Vector3 atual = alvo.transform.localScale, origem = Destino(h, "scale", atual);
		alvo.transform.localScale = origem;
		Iniciar(alvo, "scale", origem, atual, h);
	}

	public static void MoveTo(GameObject alvo, Hashtable h)
	{
		Vector3 atual = alvo.transform.position;
		Iniciar(alvo, "move", atual, Destino(h, "position", atual), h);
	}

	public static void AudioTo(GameObject alvo, Hashtable h)
	{
		AudioSource som = h["audiosource"] as AudioSource ?? alvo.GetComponent<AudioSource>();
		// Only volume is tweened; the "pitch" key that iTween's AudioTo also animates is ignored.
		Iniciar(alvo, "audio", new Vector3(som.volume, 0, 0), new Vector3(Num(h, "volume", som.volume), 0, 0), h, som);
	}

	/// <summary>Shakes around the current position by up to "x"/"y"/"z" and comes back to it.</summary>
	public static void ShakePosition(GameObject alvo, Hashtable h)
	{
		Vector3 atual = alvo.transform.position;
		Iniciar(alvo, "shake", atual, new Vector3(Num(h, "x", 0), Num(h, "y", 0), Num(h, "z", 0)), h);
	}

	void Aplicar(float t)
	{
		switch (tipo)
		{
			case "scale": transform.localScale = Vector3.Lerp(de, para, t); break;
			case "move": transform.position = Vector3.Lerp(de, para, t); break;
			case "audio": som.volume = Mathf.Lerp(de.x, para.x, t); break;
			case "shake":
				float f = t < 1f ? 1f - t : 0f;
				transform.position = de + Vector3.Scale(para, new Vector3(Random.Range(-1f, 1f), Random.Range(-1f, 1f), Random.Range(-1f, 1f))) * f;
				break;
		}
	}

	void Update()
	{
		decorrido += ignoraEscala ? Motor.Quadro : Time.deltaTime;
		float t = duracao <= 0 ? 1f : Mathf.Clamp01(decorrido / duracao);
		Aplicar(t);
		if (t < 1f) return;
		if (vaiVolta)
		{
			Vector3 troca = de; de = para; para = troca;
			decorrido = 0;
			return;
		}
		Destroy(this);
		if (oncomplete != null) alvoCallback.SendMessage(oncomplete);
	}
}
