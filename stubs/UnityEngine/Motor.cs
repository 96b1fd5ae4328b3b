// Stand-in for the Unity player loop: frames of 0.02 s, lifecycle calls, coroutines, scene loading,
// Instantiate, Destroy, and the engine's static services (Time, Input, Application, Resources, PlayerPrefs, Screen).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>Runs the game: the Player and the tests drive it one frame at a time.</summary>
	public static class Motor
	{
		public const float Quadro = 0.02f;
		/// <summary>Builds the named scene; set by the Player.</summary>
		public static Action<string> construtor;
		internal static List<GameObject> objetos = new List<GameObject>();
		internal static List<Coroutine> corrotinas = new List<Coroutine>();
		internal static List<KeyValuePair<float, Object>> destruicoes = new List<KeyValuePair<float, Object>>();
		internal static bool criandoPrefab;
		static int suspenso;
		static List<Component> fila = new List<Component>();
		internal static string nivelPendente;
		static Dictionary<string, MethodInfo> metodos = new Dictionary<string, MethodInfo>();
		const BindingFlags Todos = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

		/// <summary>Destroys everything and clears the engine's state, as a fresh launch.</summary>
		public static void Reiniciar()
		{
			foreach (GameObject o in objetos.ToArray()) Destruir(o);
			corrotinas.Clear(); destruicoes.Clear(); fila.Clear(); nivelPendente = null;
			Time.time = Time.realtimeSinceStartup = 0; Time.timeScale = 1;
			Input.Limpar(); Resources.cache.Clear(); Application.openedURLs.Clear();
			AudioListener.volume = 1;
		}

		/// <summary>Builds a scene with every Awake and OnEnable held until the whole scene exists.</summary>
		public static void Construir(Action montagem)
		{
			suspenso++;
			try { montagem(); } finally { suspenso--; }
			if (suspenso == 0) Despertar();
		}

		static void Despertar()
		{
			List<Component> lote = fila; fila = new List<Component>();
			foreach (Component c in lote) Acordar(c);
		}

		internal static void Nasceu(Component c)
		{
			if (c.gameObject.prefab) return;
			if (suspenso > 0) fila.Add(c); else Acordar(c);
		}

		static void Acordar(Component c)
		{
			Behaviour b = c as Behaviour;
			if (b == null || b.acordado || c.destruido || !c.gameObject.activeInHierarchy) return;
			b.acordado = true;
			Chamar(b, "Awake");
			if (b.enabled && !b.destruido) Chamar(b, "OnEnable");
		}

		internal static void MudouAtivo(GameObject go, bool ativo)
		{
			foreach (Transform t in go.transform.Arvore())
				foreach (Behaviour b in t.gameObject.componentes.OfType<Behaviour>().ToArray())
				{
					if (ativo && t.gameObject.activeInHierarchy) { if (!b.acordado) Acordar(b); else if (b.enabled) Chamar(b, "OnEnable"); }
					else if (!ativo && b.acordado && b.enabled) Chamar(b, "OnDisable");
				}
		}

		internal static MethodInfo Metodo(Type tipo, string nome)
		{
			string chave = tipo.FullName + "." + nome;
			MethodInfo m;
			if (!metodos.TryGetValue(chave, out m))
			{
				for (Type t = tipo; t != null && m == null; t = t.BaseType)
					m = t.GetMethods(Todos | BindingFlags.DeclaredOnly).FirstOrDefault(x => x.Name == nome);
				metodos[chave] = m;
			}
			return m;
		}

		internal static void Chamar(Component c, string nome, object[] argumentos = null)
		{
			MethodInfo m = Metodo(c.GetType(), nome);
			if (m == null) return;
			int n = m.GetParameters().Length;
			try { m.Invoke(c, n == 0 ? null : argumentos ?? new object[n]); }
			catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
		}

		static IEnumerable<Behaviour> Vivos(bool iniciados)
		{
			foreach (GameObject o in objetos.ToArray())
				if (o.activeInHierarchy)
					foreach (Behaviour b in o.componentes.OfType<Behaviour>().ToArray())
						if (b.acordado && b.enabled && !b.destruido && b.iniciado == iniciados && o.activeInHierarchy) yield return b;
		}

		/// <summary>One frame: Start, FixedUpdate and physics, Update, coroutines, LateUpdate, then destructions and scene loads.</summary>
		public static void Passo()
		{
			// Real time advances by exactly one frame per step, not by the wall clock as Unity's
			// does.
			Time.realtimeSinceStartup += Quadro;
			Time.deltaTime = Quadro * Time.timeScale;
			Time.time += Time.deltaTime;
			foreach (Behaviour b in Vivos(false)) { b.iniciado = true; Chamar(b, "Start"); }
			// FixedUpdate and physics run once per frame whenever time runs, and see the scaled
			// deltaTime; Unity runs them on its default fixed step of 0.02 s of game time, so at a
			// timeScale of 0.5 they would come about every other frame, with deltaTime reading the
			// fixed step.
			if (Time.timeScale > 0)
			{
				foreach (Behaviour b in Vivos(true)) Chamar(b, "FixedUpdate");
				Fisica.Passo(Time.deltaTime);
			}
			foreach (Behaviour b in Vivos(true)) Chamar(b, "Update");
			foreach (Coroutine c in corrotinas.ToArray())
			{
				if (!c.dono || !c.dono.gameObject.activeInHierarchy) corrotinas.Remove(c);
				else if (Time.time >= c.ate - 1e-4f) Avancar(c);
			}
			foreach (Behaviour b in Vivos(true)) Chamar(b, "LateUpdate");
			Input.FimDoQuadro();
			foreach (var d in destruicoes.ToArray())
				if (Time.time >= d.Key - 1e-4f) { destruicoes.Remove(d); Destruir(d.Value); }
			if (nivelPendente != null)
			{
				string nivel = nivelPendente; nivelPendente = null;
				foreach (GameObject o in objetos.ToArray())
					if (o.transform.parent == null && !o.persistente) Destruir(o);
				Application.loadedLevelName = nivel;
				Construir(() => construtor?.Invoke(nivel));
			}
		}

		internal static void Avancar(Coroutine c)
		{
			if (!c.rotina.MoveNext()) { c.terminou = true; corrotinas.Remove(c); return; }
			WaitForSeconds espera = c.rotina.Current as WaitForSeconds;
			// Any yield other than WaitForSeconds, a yielded Coroutine included, resumes on the
			// next frame, while Unity waits for a yielded Coroutine to finish.
			c.ate = Time.time + (espera == null ? 0 : espera.segundos);
		}

		internal static void Destruir(Object obj)
		{
			if (!obj) return;
			GameObject go = obj as GameObject;
			if (go == null)
			{
				// Destroying a lone component sends OnDisable but never OnDestroy, while Unity
				// also sends OnDestroy to it.
				Component c = (Component)obj;
				Behaviour b = c as Behaviour;
				if (b != null && b.acordado && b.enabled && c.gameObject.activeInHierarchy) Chamar(b, "OnDisable");
				c.gameObject.componentes.Remove(c);
				c.destruido = true;
				return;
			}
			foreach (Transform t in go.transform.Arvore().Reverse())
			{
				foreach (Component c in t.gameObject.componentes.ToArray())
				{
					Behaviour b = c as Behaviour;
					if (b != null && b.acordado && b.enabled && t.gameObject.activeInHierarchy) Chamar(b, "OnDisable");
					if (b != null && b.acordado) Chamar(b, "OnDestroy");
					c.destruido = true;
				}
				t.gameObject.destruido = true;
				objetos.Remove(t.gameObject);
			}
			if (go.transform.parent != null) go.transform.parent.filhos.Remove(go.transform);
		}

		internal static GameObject Clonar(GameObject original, Vector3? posicao, Quaternion? rotacao)
		{
			var mapa = new Dictionary<Object, Object>();
			var pares = new List<KeyValuePair<Component, Component>>();
			GameObject raiz = null;
			suspenso++;
			try
			{
				foreach (Transform t in original.transform.Arvore())
				{
					GameObject o = t.gameObject, copia = new GameObject(o.name) { tag = o.tag, layer = o.layer, ativo = o.ativo };
					if (raiz == null) raiz = copia; else copia.transform.parent = (Transform)mapa[t.parent];
					copia.transform.localPosition = t.localPosition;
					copia.transform.localRotation = t.localRotation;
					copia.transform.localScale = t.localScale;
					mapa[o] = copia; mapa[t] = copia.transform;
					foreach (Component c in o.componentes.Where(c => !(c is Transform)))
					{
						Component n = (Component)Activator.CreateInstance(c.GetType());
						n.gameObject = copia;
						copia.componentes.Add(n);
						mapa[c] = n;
						pares.Add(new KeyValuePair<Component, Component>(c, n));
						fila.Add(n);
					}
				}
				foreach (var par in pares)
				{
					if (par.Key is Behaviour) ((Behaviour)par.Value).enabled = ((Behaviour)par.Key).enabled;
					for (Type tipo = par.Key.GetType(); tipo != typeof(Behaviour) && tipo != typeof(Component); tipo = tipo.BaseType)
						foreach (FieldInfo f in tipo.GetFields(Todos | BindingFlags.DeclaredOnly))
							if (f.IsPublic || f.IsDefined(typeof(SerializeField)))
								f.SetValue(par.Value, Copiar(f.GetValue(par.Key), mapa));
				}
				if (posicao.HasValue) raiz.transform.position = posicao.Value;
				if (rotacao.HasValue) raiz.transform.rotation = rotacao.Value;
			}
			finally { suspenso--; }
			if (suspenso == 0) Despertar();
			return raiz;
		}

		/// <summary>
		/// Only arrays are copied, so a List or other plain class object in a copied field is
		/// shared by original and clone, while Unity's Instantiate gives the clone its own copy of
		/// such serialized values.
		/// </summary>
		static object Copiar(object valor, Dictionary<Object, Object> mapa)
		{
			Object o = valor as Object;
			if (!(o is null)) { Object novo; return mapa.TryGetValue(o, out novo) ? novo : o; }
			Array lista = valor as Array;
			if (lista == null) return valor;
			Array copia = (Array)lista.Clone();
			for (int i = 0; i < copia.Length; i++) copia.SetValue(Copiar(copia.GetValue(i), mapa), i);
			return copia;
		}

		/// <summary>Every live object, for the Player's screen and the tests.</summary>
		public static IEnumerable<GameObject> Objetos { get { return objetos.ToArray(); } }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute { }

	public static class Time
	{
		public static float time, deltaTime, realtimeSinceStartup, timeScale = 1;
	}

	public enum KeyCode { Escape }

	public static class Input
	{
		static HashSet<KeyCode> descidas = new HashSet<KeyCode>();
		/// <summary>Held buttons and axis values, set by the Player and the tests.</summary>
		public static HashSet<string> botoes = new HashSet<string>();
		public static Dictionary<string, float> eixos = new Dictionary<string, float>();
		public static Vector3 acceleration { get; set; }
		/// <summary>Presses a key: GetKeyDown is true during the next frame.</summary>
		public static void Pressionar(KeyCode tecla) { descidas.Add(tecla); }
		public static bool GetKeyDown(KeyCode tecla) { return descidas.Contains(tecla); }
		public static bool GetButton(string nome) { return botoes.Contains(nome); }
		/// <summary>
		/// Axes return the value set, without the smoothing Unity applies to keyboard axes.
		/// </summary>
		public static float GetAxis(string nome) { float v; return eixos.TryGetValue(nome, out v) ? v : 0f; }
		internal static void FimDoQuadro() { descidas.Clear(); }
		internal static void Limpar() { descidas.Clear(); botoes.Clear(); eixos.Clear(); acceleration = Vector3.zero; }
	}

	public class AsyncOperation { }

	public static class Application
	{
		public static string loadedLevelName;
		public static List<string> openedURLs = new List<string>();
		public static void LoadLevel(string nome) { Motor.nivelPendente = nome; }
		public static void OpenURL(string url) { openedURLs.Add(url); }
	}

	public static class Resources
	{
		/// <summary>Builders of the assets that Load finds, by path; set by the Player.</summary>
		public static Dictionary<string, Func<Object>> fabricas = new Dictionary<string, Func<Object>>();
		internal static Dictionary<string, Object> cache = new Dictionary<string, Object>();
		public static Object Load(string caminho)
		{
			Object o;
			if (cache.TryGetValue(caminho, out o)) return o;
			Func<Object> fabrica;
			if (!fabricas.TryGetValue(caminho, out fabrica)) return null;
			Motor.criandoPrefab = true;
			try { o = fabrica(); } finally { Motor.criandoPrefab = false; }
			return cache[caminho] = o;
		}
		/// <summary>
		/// Nothing is freed and the cache keeps every loaded asset, while Unity unloads assets that
		/// nothing references.
		/// </summary>
		public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation(); }
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, object> dados = new Dictionary<string, object>();
		public static bool HasKey(string chave) { return dados.ContainsKey(chave); }
		public static void DeleteAll() { dados.Clear(); }
		static T Ler<T>(string chave, T padrao) { object v; return dados.TryGetValue(chave, out v) && v is T ? (T)v : padrao; }
		public static int GetInt(string chave) { return Ler(chave, 0); }
		public static float GetFloat(string chave) { return Ler(chave, 0f); }
		public static string GetString(string chave) { return Ler(chave, ""); }
		public static void SetInt(string chave, int valor) { dados[chave] = valor; }
		public static void SetFloat(string chave, float valor) { dados[chave] = valor; }
		public static void SetString(string chave, string valor) { dados[chave] = valor; }

		/// <summary>Reads the saved keys from a file of lines "type key value" (the Player's storage).</summary>
		public static void Load(string arquivo)
		{
			dados.Clear();
			if (!File.Exists(arquivo)) return;
			foreach (string linha in File.ReadAllLines(arquivo))
			{
				string[] p = linha.Split('\t');
				if (p.Length < 3) continue;
				dados[p[1]] = p[0] == "i" ? int.Parse(p[2]) : p[0] == "f" ? (object)float.Parse(p[2], CultureInfo.InvariantCulture) : p[2];
			}
		}

		public static void Save(string arquivo)
		{
			File.WriteAllLines(arquivo, dados.Select(d => (d.Value is int ? "i" : d.Value is float ? "f" : "s") + "\t" + d.Key + "\t" +
				(d.Value is float ? ((float)d.Value).ToString("R", CultureInfo.InvariantCulture) : d.Value.ToString())));
		}
	}

	public static class SleepTimeout { public const int NeverSleep = -1; }

	public static class Screen
	{
		public static int sleepTimeout;
	}
}
