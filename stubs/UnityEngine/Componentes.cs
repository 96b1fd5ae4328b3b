// Stand-in for Unity's plain physics (Rigidbody, box triggers) and the components that only hold values:
// lights, audio, particles, renderers, gizmos, text assets and the debug log. Nothing is drawn or played.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public Vector3 velocity, centerOfMass;
		public float mass = 1;
		internal Vector3 forca;
		public void AddForce(Vector3 f) { forca += f; }
	}

	public class Collider : Component
	{
		public bool enabled = true, isTrigger;
		/// <summary>
		/// Gives the object's position, where Unity gives the nearest point on the collider's
		/// bounds.
		/// </summary>
		public virtual Vector3 ClosestPointOnBounds(Vector3 p) { return transform.position; }
	}

	public class BoxCollider : Collider
	{
		public Vector3 center, size = Vector3.one;
		internal Vector3 Minimo { get { return transform.TransformPoint(center) - Vector3.Scale(size, transform.lossyScale) * 0.5f; } }
		internal Vector3 Maximo { get { return transform.TransformPoint(center) + Vector3.Scale(size, transform.lossyScale) * 0.5f; } }
		public override Vector3 ClosestPointOnBounds(Vector3 p)
		{
			Vector3 a = Minimo, b = Maximo;
			return new Vector3(Mathf.Clamp(p.x, a.x, b.x), Mathf.Clamp(p.y, a.y, b.y), Mathf.Clamp(p.z, a.z, b.z));
		}
		internal bool Toca(BoxCollider o)
		{
			Vector3 a = Minimo, b = Maximo, c = o.Minimo, d = o.Maximo;
			return a.x <= d.x && c.x <= b.x && a.y <= d.y && c.y <= b.y && a.z <= d.z && c.z <= b.z;
		}
	}

	public class MeshCollider : Collider { }
	public class WheelCollider : Collider { }

	/// <summary>Each fixed step moves rigidbodies by their velocity and sends OnTriggerEnter when a body's box starts to overlap a trigger box.</summary>
	static class Fisica
	{
		static HashSet<Tuple<Collider, Collider>> contatos = new HashSet<Tuple<Collider, Collider>>();

		internal static void Passo(float dt)
		{
			var corpos = Motor.objetos.Where(o => o.activeInHierarchy).Select(o => o.rigidbody).Where(r => r).ToArray();
			foreach (Rigidbody r in corpos)
			{
				// Force becomes velocity as force/mass with no time factor, unlike Unity's default
				// force mode, which also scales by the step; no gravity is applied, though Unity
				// applies it by default.
				r.velocity += r.forca / r.mass;
				r.forca = Vector3.zero;
				r.transform.position += r.velocity * dt;
			}
			// Only box triggers are checked and only OnTriggerEnter is sent; Unity also sends
			// OnTriggerStay and OnTriggerExit.
			var gatilhos = Motor.objetos.Where(o => o.activeInHierarchy).SelectMany(o => o.componentes.OfType<BoxCollider>()).Where(c => c.enabled && c.isTrigger).ToArray();
			var agora = new HashSet<Tuple<Collider, Collider>>();
			foreach (Rigidbody r in corpos)
			{
				BoxCollider caixa = r.GetComponent<BoxCollider>();
				if (!caixa || !caixa.enabled) continue;
				foreach (BoxCollider g in gatilhos)
				{
					if (g == caixa || !caixa.Toca(g)) continue;
					var par = Tuple.Create<Collider, Collider>(caixa, g);
					agora.Add(par);
					if (contatos.Contains(par)) continue;
					// As in Unity, both the body and the trigger's object are told.
					if (r && g) r.gameObject.SendMessage("OnTriggerEnter", g);
					if (g && caixa) g.gameObject.SendMessage("OnTriggerEnter", caixa);
				}
			}
			contatos = agora;
		}
	}

	public class Light : Behaviour
	{
		public float intensity = 1;
	}

	public class AudioClip : Object
	{
		public float length;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1, pitch = 1, minDistance = 1, maxDistance = 500;
		public bool isPlaying;
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying;
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public class ParticleEmitter : Component
	{
		public bool emit;
	}

	public class Material
	{
		public Color color = Color.white;
		public void SetColor(string nome, Color cor) { color = cor; }
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public static class Gizmos
	{
		public static Color color;
		public static void DrawLine(Vector3 de, Vector3 para) { }
	}

	public class TextAsset : Object
	{
		public byte[] bytes = new byte[0];
		public string text = "";
	}

	public static class Debug
	{
		public static void Log(object mensagem) { }
		public static void LogError(object mensagem) { Console.Error.WriteLine(mensagem); }
	}
}

namespace UnityScript.Lang
{
	/// <summary>Stand-in for UnityScript's runtime library, only so CamSmoothFollow's using resolves.</summary>
	public class Array { }
}
