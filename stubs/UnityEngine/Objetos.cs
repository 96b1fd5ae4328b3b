// Stand-in for Unity's scene graph: Object, GameObject, Component, Transform, Behaviour and MonoBehaviour.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destruido;

		public static implicit operator bool(Object o) { return !(o is null) && !o.destruido; }
		public static bool operator ==(Object a, Object b)
		{
			bool semA = !a, semB = !b;
			return semA || semB ? semA && semB : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return o is Object && this == (Object)o; }
		public override int GetHashCode() { return base.GetHashCode(); }

		public static void Destroy(Object obj) { Destroy(obj, 0f); }
		public static void Destroy(Object obj, float t) { if (obj) Motor.destruicoes.Add(new KeyValuePair<float, Object>(Time.time + t, obj)); }
		public static void DontDestroyOnLoad(Object obj)
		{
			GameObject go = obj as GameObject ?? (obj as Component)?.gameObject;
			if (go.transform.parent == null) go.persistente = true;
		}
		/// <summary>
		/// Only a GameObject can be passed here, because a Component original fails the cast. Unity
		/// instead clones the component's whole GameObject and returns the matching copy of that
		/// component.
		/// </summary>
		public static Object Instantiate(Object original) { return Motor.Clonar((GameObject)original, null, null); }
		public static Object Instantiate(Object original, Vector3 posicao, Quaternion rotacao) { return Motor.Clonar((GameObject)original, posicao, rotacao); }
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		public int layer;
		internal bool ativo = true, persistente, prefab;
		internal List<Component> componentes = new List<Component>();
		public readonly Transform transform;

		public GameObject() : this("New Game Object") { }
		public GameObject(string name)
		{
			this.name = name;
			prefab = Motor.criandoPrefab;
			transform = AddComponent<Transform>();
			if (!prefab) Motor.objetos.Add(this);
		}

		public bool activeInHierarchy { get { return ativo && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public void SetActive(bool valor)
		{
			if (ativo == valor) return;
			bool antes = activeInHierarchy;
			ativo = valor;
			if (antes != activeInHierarchy) Motor.MudouAtivo(this, valor);
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type tipo)
		{
			Component c = (Component)Activator.CreateInstance(tipo);
			c.gameObject = this;
			componentes.Add(c);
			Motor.Nasceu(c);
			return c;
		}

		public T GetComponent<T>() where T : class { return componentes.OfType<T>().FirstOrDefault(); }
		public Component GetComponent(Type tipo) { return componentes.FirstOrDefault(tipo.IsInstanceOfType); }
		public T[] GetComponents<T>() where T : class { return componentes.OfType<T>().ToArray(); }
		public Component GetComponent(string tipo) { return componentes.FirstOrDefault(c => c.GetType().Name == tipo); }
		public T GetComponentInChildren<T>() where T : class { return transform.GetComponentsInChildren<T>().FirstOrDefault(); }
		public T[] GetComponentsInChildren<T>() where T : class { return transform.GetComponentsInChildren<T>(); }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		/// <summary>
		/// This matches the exact name only, whereas Unity's GameObject.Find also accepts a
		/// slash-separated path through the hierarchy.
		/// </summary>
		public static GameObject Find(string nome) { return Motor.objetos.FirstOrDefault(o => o.name == nome && o.activeInHierarchy); }
		public static GameObject[] FindGameObjectsWithTag(string tag) { return Motor.objetos.Where(o => o.tag == tag && o.activeInHierarchy).ToArray(); }

		public void SendMessage(string metodo) { SendMessage(metodo, null); }
		public void SendMessage(string metodo, object valor)
		{
			foreach (Component c in componentes.ToArray())
				Motor.Chamar(c, metodo, valor == null ? null : new object[] { valor });
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public new string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }
		public Component GetComponent(Type tipo) { return gameObject.GetComponent(tipo); }
		public Component GetComponent(string tipo) { return gameObject.GetComponent(tipo); }
		public T GetComponentInChildren<T>() where T : class { return gameObject.GetComponentInChildren<T>(); }
		public Component GetComponentInChildren(Type tipo) { return GetComponentsInChildren<Component>().FirstOrDefault(tipo.IsInstanceOfType); }
		public T[] GetComponentsInChildren<T>() where T : class
		{
			// This includes components on inactive children too, whereas Unity's default overload
			// skips objects that are inactive in the hierarchy.
			return transform.Arvore().SelectMany(t => t.gameObject.componentes.OfType<T>()).ToArray();
		}
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
		public Collider collider { get { return gameObject.collider; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public void SendMessage(string metodo, object valor = null) { gameObject.SendMessage(metodo, valor); }
	}

	public class Transform : Component, IEnumerable
	{
		Transform pai;
		internal List<Transform> filhos = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		internal IEnumerable<Transform> Arvore() { yield return this; foreach (Transform f in filhos.ToArray()) foreach (Transform t in f.Arvore()) yield return t; }
		public IEnumerator GetEnumerator() { return filhos.ToList().GetEnumerator(); }
		public int childCount { get { return filhos.Count; } }
		/// <summary>
		/// This looks only at direct children with the exact name, whereas Unity's Transform.Find
		/// also accepts a slash-separated path to deeper descendants.
		/// </summary>
		public Transform Find(string nome) { return filhos.FirstOrDefault(f => f.name == nome); }

		public Transform parent
		{
			get { return pai; }
			set
			{
				Vector3 p = position; Quaternion r = rotation;
				if (pai != null) pai.filhos.Remove(this);
				pai = value;
				if (pai != null) pai.filhos.Add(this);
				position = p; rotation = r;
			}
		}

		public Vector3 lossyScale { get { return pai == null ? localScale : Vector3.Scale(pai.lossyScale, localScale); } }
		public Vector3 position
		{
			get { return pai == null ? localPosition : pai.TransformPoint(localPosition); }
			set { localPosition = pai == null ? value : pai.InverseTransformPoint(value); }
		}
		public Quaternion rotation
		{
			get { return pai == null ? localRotation : pai.rotation * localRotation; }
			set { localRotation = pai == null ? value : Quaternion.Inverse(pai.rotation) * value; }
		}
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
		public Vector3 localEulerAngles { get { return localRotation.eulerAngles; } set { localRotation = Quaternion.Euler(value); } }
		public Vector3 forward { get { return rotation * Vector3.forward; } }
		public Vector3 TransformPoint(Vector3 p) { return position + rotation * Vector3.Scale(lossyScale, p); }
		public Vector3 InverseTransformPoint(Vector3 p)
		{
			Vector3 s = lossyScale, l = Quaternion.Inverse(rotation) * (p - position);
			return new Vector3(s.x == 0 ? 0 : l.x / s.x, s.y == 0 ? 0 : l.y / s.y, s.z == 0 ? 0 : l.z / s.z);
		}
		public void LookAt(Vector3 alvo) { rotation = Quaternion.LookRotation(alvo - position); }
	}

	public class Behaviour : Component
	{
		bool ligado = true;
		public bool enabled
		{
			get { return ligado; }
			set
			{
				if (ligado == value) return;
				ligado = value;
				if (acordado && gameObject.activeInHierarchy) Motor.Chamar(this, value ? "OnEnable" : "OnDisable");
			}
		}
		internal bool acordado, iniciado;
	}

	public class MonoBehaviour : Behaviour
	{
		public Coroutine StartCoroutine(string metodo)
		{
			MethodInfo m = Motor.Metodo(GetType(), metodo);
			return StartCoroutine((IEnumerator)m.Invoke(this, m.GetParameters().Length == 0 ? null : new object[] { null }));
		}
		public Coroutine StartCoroutine(IEnumerator rotina)
		{
			Coroutine c = new Coroutine { dono = this, rotina = rotina };
			Motor.Avancar(c);
			if (!c.terminou) Motor.corrotinas.Add(c);
			return c;
		}
		public static void print(object mensagem) { Debug.Log(mensagem); }
	}

	public class Coroutine
	{
		internal MonoBehaviour dono;
		internal IEnumerator rotina;
		internal float ate;
		internal bool terminou;
	}

	public class WaitForSeconds
	{
		internal float segundos;
		public WaitForSeconds(float segundos) { this.segundos = segundos; }
	}
}
