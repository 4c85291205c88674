// Stands in for the Unity engine's built-in components and services: rendering state, camera, lights,
// animation, audio, TextMesh, colliders and raycasts, WWW. Nothing is drawn or played: each keeps plain state.
using System;
using System.Collections.Generic;
using System.Net.Http;

namespace UnityEngine
{
	public class Texture : Object { }
	public class Texture2D : Texture { }
	public class AudioClip : Object { }

	public class Material : Object
	{
		public Color color = Color.white;
		public Texture mainTexture;
		public Vector2 mainTextureOffset;
		public int renderQueue = 2000;
	}

	public class Renderer : Component
	{
		Material[] mats;

		public Material material
		{
			get { return materials[0]; }
			set { materials[0] = value; }
		}
		public Material[] materials
		{
			get { return mats ?? (mats = new Material[] { new Material() }); }
			set { mats = value; }
		}

		/// <summary>
		/// Size comes only from a TextMesh's longest line and its line count, centred at the
		/// origin; any other renderer gets zero bounds, unlike Unity, which bounds the mesh in
		/// world space.
		/// </summary>
		public Bounds bounds
		{
			get
			{
				Bounds b = new Bounds();
				TextMesh tm = GetComponent<TextMesh>();
				if (tm != null && !string.IsNullOrEmpty(tm.text))
				{
					string[] lineas = tm.text.Split('\n');
					int largo = 0;
					foreach (string l in lineas) largo = Math.Max(largo, l.TrimEnd().Length);
					b.size = new Vector3(largo * tm.characterSize * 0.2f, lineas.Length * tm.characterSize * 0.3f, 0f);
				}
				return b;
			}
		}
	}

	public class MeshRenderer : Renderer { }

	[RequireComponent(typeof(MeshRenderer))]
	public class TextMesh : Component
	{
		public string text = string.Empty;
		public float characterSize = 1f;
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60f;
		public float orthographicSize = 5f;
		public Rect rect = new Rect(0, 0, 1, 1);

		public static Camera main
		{
			get
			{
				foreach (GameObject o in Host.objetos)
					if (o.tag == "MainCamera" && o.activeInHierarchy)
					{
						Camera c = o.GetComponent<Camera>();
						if (c != null && c.enabled) return c;
					}
				return null;
			}
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 p = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			float alto = Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad) * p.z;
			float ancho = alto * Screen.width / Screen.height;
			return new Vector3((p.x / ancho + 1f) / 2f * Screen.width, (p.y / alto + 1f) / 2f * Screen.height, p.z);
		}
	}

	public enum LightType { Spot, Directional, Point, Area }

	public class Light : Behaviour
	{
		public LightType type = LightType.Point;
		public float intensity = 1f;
	}

	public class AnimationState
	{
		public float speed = 1f;
	}

	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> estados = new Dictionary<string, AnimationState>();
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
		/// <summary>
		/// An unknown name gets a fresh state here, unlike Unity, which returns null.
		/// </summary>
		public AnimationState this[string name]
		{
			get
			{
				AnimationState e;
				if (!estados.TryGetValue(name, out e)) estados[name] = e = new AnimationState();
				return e;
			}
		}
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
		public float speed = 1f;
		public bool playing = true;
		public void SetBool(string name, bool value) { bools[name] = value; }
		public void StopPlayback() { playing = false; }
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public float pitch = 1f;
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;
	}

	public struct RaycastHit
	{
		public Transform transform;
		public Collider collider;
		public Vector3 point;
		public float distance;
	}

	public static class Physics
	{
		/// <summary>
		/// Only enabled BoxColliders count, and a ray starting inside a box hits it at distance 0,
		/// unlike Unity, which tests every collider type and skips colliders containing the origin.
		/// </summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			hitInfo.distance = maxDistance;
			bool tocado = false;
			foreach (GameObject o in Host.objetos)
			{
				BoxCollider caja = o.GetComponent<BoxCollider>();
				if (caja == null || !caja.enabled || !o.activeInHierarchy) continue;
				Transform t = o.transform;
				Vector3 escala = Vector3.Scale(t.lossyScale, caja.size) / 2f;
				Quaternion inversa = Quaternion.Inverse(t.rotation);
				Vector3 ori = inversa * (origin - t.TransformPoint(caja.center));
				Vector3 dir = inversa * direction / direction.magnitude;
				float entrada = 0f, salida = float.PositiveInfinity;
				if (!Losa(ori.x, dir.x, escala.x, ref entrada, ref salida) || !Losa(ori.y, dir.y, escala.y, ref entrada, ref salida) ||
					!Losa(ori.z, dir.z, escala.z, ref entrada, ref salida)) continue;
				if (entrada > hitInfo.distance) continue;
				tocado = true;
				hitInfo.distance = entrada;
				hitInfo.transform = t;
				hitInfo.collider = caja;
				hitInfo.point = origin + direction / direction.magnitude * entrada;
			}
			return tocado;
		}

		static bool Losa(float o, float d, float medio, ref float entrada, ref float salida)
		{
			if (Math.Abs(d) < 1e-7f) return o >= -medio && o <= medio;
			float a = (-medio - o) / d, b = (medio - o) / d;
			if (a > b) { float c = a; a = b; b = c; }
			entrada = Math.Max(entrada, a);
			salida = Math.Min(salida, b);
			return entrada <= salida;
		}
	}

	public static class RenderSettings
	{
		public static Color ambientLight;
		public static Material skybox;
	}

	public class WWWForm
	{
		internal readonly List<KeyValuePair<string, string>> campos = new List<KeyValuePair<string, string>>();
		public void AddField(string fieldName, string value) { campos.Add(new KeyValuePair<string, string>(fieldName, value)); }
	}

	public class WWW
	{
		readonly System.Threading.Tasks.Task<string> peticion;
		string texto, fallo;

		public WWW(string url, WWWForm form)
		{
			peticion = Enviar(url, form);
		}

		static async System.Threading.Tasks.Task<string> Enviar(string url, WWWForm form)
		{
			using (HttpClient cliente = new HttpClient())
			{
				cliente.Timeout = TimeSpan.FromSeconds(10);
				HttpResponseMessage r = await cliente.PostAsync(url, new FormUrlEncodedContent(form.campos));
				string cuerpo = await r.Content.ReadAsStringAsync();
				if (!r.IsSuccessStatusCode) throw new HttpRequestException((int)r.StatusCode + " " + r.ReasonPhrase);
				return cuerpo;
			}
		}

		internal void Esperar()
		{
			if (texto != null || fallo != null) return;
			try { texto = peticion.GetAwaiter().GetResult(); }
			catch (Exception e) { fallo = e.Message; texto = string.Empty; }
		}

		/// <summary>
		/// Reading error or text blocks until the request ends, unlike Unity's WWW, which returns
		/// at once and is polled through isDone.
		/// </summary>
		public string error { get { Esperar(); return fallo; } }
		public string text { get { Esperar(); return texto; } }
	}
}
