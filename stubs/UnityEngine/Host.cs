// Stands in for the Unity engine's player loop, time, input, screen, application, resources, PlayerPrefs and
// Debug; Host is the small API through which the example and the tests play Unity's part.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	public static class Host
	{
		internal static readonly List<GameObject> objetos = new List<GameObject>();
		internal static readonly List<Coroutine> corrutinas = new List<Coroutine>();
		internal static int nivelPendiente = -1;
		internal static bool cargando;
		static float acumuladoFijo;
		static Vector3 dedoPendiente;
		static bool pulsadoPendiente;

		public static Action<int> SceneBuilder;
		public static readonly List<string> Log = new List<string>();

		public static IEnumerable<GameObject> Objects { get { return objetos.ToArray(); } }

		public static GameObject Find(string name)
		{
			return objetos.Find(o => o.name == name);
		}

		static void Descargar()
		{
			foreach (GameObject o in objetos) o.destruido = true;
			objetos.Clear();
			corrutinas.Clear();
			nivelPendiente = -1;
		}

		public static void Clear()
		{
			Descargar();
			acumuladoFijo = 0;
			Time.timeScale = 1;
			Time.time = Time.unscaledTime = 0;
			pulsadoPendiente = Input.pulsado = Input.pulsadoAntes = false;
			dedoPendiente = Input.posicion = Input.posicionAntes = Vector3.zero;
			GUI.Reiniciar();
			RenderSettings.skybox = null;
			RenderSettings.ambientLight = Color.black;
			Log.Clear();
		}

		public static void LoadScene(int level)
		{
			Descargar();
			Application.loadedLevel = level;
			if (SceneBuilder != null) Build(() => SceneBuilder(level));
		}

		static void Build(Action build)
		{
			cargando = true;
			try { build(); }
			finally { cargando = false; }
			foreach (GameObject o in objetos.ToArray())
				foreach (Component c in o.componentes.ToArray())
					if (c is Behaviour && o.activeInHierarchy) ((Behaviour)c).Activado();
		}

		public static void Press(float x, float y) { pulsadoPendiente = true; dedoPendiente = new Vector3(x, y, 0); Frame(); }
		public static void Move(float x, float y) { dedoPendiente = new Vector3(x, y, 0); Frame(); }
		public static void Release() { pulsadoPendiente = false; Frame(); }
		public static void Tap(float x, float y) { Press(x, y); Release(); }

		public static void Frames(int n) { for (int i = 0; i < n; i++) Frame(); }
		public static void Seconds(float s) { Frames((int)Math.Round(s / Time.paso)); }

		static List<MonoBehaviour> Vivos()
		{
			List<MonoBehaviour> lista = new List<MonoBehaviour>();
			foreach (GameObject o in objetos.ToArray())
				foreach (Component c in o.componentes.ToArray())
					if (c is MonoBehaviour && ((MonoBehaviour)c).Vivo) lista.Add((MonoBehaviour)c);
			return lista;
		}

		static void Llamar(string metodo, bool soloIniciados)
		{
			foreach (MonoBehaviour mb in Vivos())
				if (mb.Vivo && !mb.gameObject.destruido && (!soloIniciados || mb.iniciado)) mb.Llamar(metodo, null);
		}

		public static void Frame()
		{
			Input.posicionAntes = Input.posicion;
			Input.pulsadoAntes = Input.pulsado;
			Input.posicion = dedoPendiente;
			Input.pulsado = pulsadoPendiente;
			Time.unscaledDeltaTime = Time.paso;
			Time.unscaledTime += Time.paso;
			float delta = Time.paso * Time.timeScale;

			foreach (MonoBehaviour mb in Vivos())
				if (!mb.iniciado && mb.Vivo) { mb.iniciado = true; mb.Llamar("Start", null); }

			acumuladoFijo += delta;
			while (acumuladoFijo >= Time.pasoFijo)
			{
				acumuladoFijo -= Time.pasoFijo;
				Time.deltaTime = Time.pasoFijo;
				Llamar("FixedUpdate", true);
			}

			Time.deltaTime = delta;
			Time.time += delta;
			Llamar("Update", true);
			foreach (Coroutine c in corrutinas.ToArray())
				if (!c.terminada && c.Lista) c.Avanzar();
			corrutinas.RemoveAll(c => c.terminada);
			Llamar("LateUpdate", true);
			GUI.Reiniciar();
			// OnGUI runs once per frame here, after GUI.Reiniciar clears the recorded texts; Unity
			// may call it several times in one frame, once for each GUI event such as layout and
			// repaint.
			Llamar("OnGUI", true);

			if (nivelPendiente >= 0)
			{
				int nivel = nivelPendiente;
				foreach (MonoBehaviour mb in Vivos()) mb.Llamar("OnDisable", null);
				LoadScene(nivel);
			}
		}

		public static void Quit()
		{
			Llamar("OnApplicationQuit", false);
			PlayerPrefs.Save();
		}

		internal static void PararCorrutinas(MonoBehaviour mb)
		{
			foreach (Coroutine c in corrutinas) if (c.dueno == mb) c.terminada = true;
		}
	}

	public static class Time
	{
		internal const float paso = 1f / 60f, pasoFijo = 0.02f;
		public static float deltaTime { get; internal set; }
		public static float unscaledDeltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static float unscaledTime { get; internal set; }
		public static float timeScale = 1f;
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed at a 1080 by 1920 portrait size, unlike Unity, where width and height report the
		/// actual screen or window size in pixels.
		/// </summary>
		public static int width { get { return 1080; } }
		public static int height { get { return 1920; } }
	}

	public struct Touch
	{
		public Vector2 deltaPosition;
	}

	public static class Input
	{
		internal static bool pulsado, pulsadoAntes;
		internal static Vector3 posicion, posicionAntes;

		public static bool GetMouseButton(int button) { return button == 0 && pulsado; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && pulsado && !pulsadoAntes; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && !pulsado && pulsadoAntes; }
		public static Vector3 mousePosition { get { return posicion; } }

		/// <summary>
		/// Reports only horizontal movement, and only while the button is held on both this frame
		/// and the previous one, giving 0 for every other axis name; Unity's mouse axes follow
		/// pointer movement whether or not a button is down.
		/// </summary>
		public static float GetAxis(string axisName)
		{
			if (!pulsado || !pulsadoAntes) return 0f;
			if (axisName == "Mouse X") return (posicion.x - posicionAntes.x) * 0.1f;
			return 0f;
		}

		public static int touchCount { get { return pulsado || pulsadoAntes ? 1 : 0; } }

		public static Touch GetTouch(int index)
		{
			Touch t = new Touch();
			t.deltaPosition = pulsadoAntes && pulsado ? (Vector2)(posicion - posicionAntes) : Vector2.zero;
			return t;
		}
	}

	public enum SystemLanguage { Catalan, English, French, German, Italian, Japanese, Portuguese, Spanish, Unknown }

	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		public static void LoadLevel(int index) { Host.nivelPendiente = index; }

		public static SystemLanguage systemLanguage
		{
			get
			{
				switch (CultureInfo.CurrentUICulture.TwoLetterISOLanguageName)
				{
					case "es": return SystemLanguage.Spanish;
					case "ca": return SystemLanguage.Catalan;
					case "en": return SystemLanguage.English;
					case "pt": return SystemLanguage.Portuguese;
					case "fr": return SystemLanguage.French;
					case "de": return SystemLanguage.German;
					case "ja": return SystemLanguage.Japanese;
					case "it": return SystemLanguage.Italian;
					default: return SystemLanguage.Unknown;
				}
			}
		}

		/// <summary>
		/// Only writes the address to the log, unlike Unity, which opens it in the browser.
		/// </summary>
		public static void OpenURL(string url) { Debug.Log("OpenURL: " + url); }
	}

	public class TextAsset : Object
	{
		public string text { get; private set; }
		public TextAsset() { }
		public TextAsset(string text) { this.text = text; }
	}

	public static class Resources
	{
		/// <summary>
		/// Only finds text files named path plus .txt in a Resources folder beside the built
		/// program, and gives each one as a TextAsset; Unity loads any asset type from the
		/// project's Resources folders.
		/// </summary>
		public static Object Load(string path)
		{
			string fichero = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".txt");
			if (!File.Exists(fichero)) return null;
			TextAsset ta = new TextAsset(File.ReadAllText(fichero));
			ta.name = path;
			return ta;
		}
	}

	public static class PlayerPrefs
	{
		const string Fichero = "PlayerPrefs.txt";
		static Dictionary<string, object> claves;

		static Dictionary<string, object> Claves
		{
			get
			{
				if (claves != null) return claves;
				claves = new Dictionary<string, object>();
				if (File.Exists(Fichero))
					foreach (string linea in File.ReadAllLines(Fichero))
					{
						string[] p = linea.Split('\t');
						if (p.Length != 3) continue;
						if (p[0] == "i") claves[p[1]] = int.Parse(p[2], CultureInfo.InvariantCulture);
						else claves[p[1]] = p[2];
					}
				return claves;
			}
		}

		public static bool HasKey(string key) { return Claves.ContainsKey(key); }
		public static void SetInt(string key, int value) { Claves[key] = value; }
		public static void SetString(string key, string value) { Claves[key] = value; }
		public static int GetInt(string key, int defaultValue = 0) { object v; return Claves.TryGetValue(key, out v) && v is int ? (int)v : defaultValue; }
		public static string GetString(string key, string defaultValue = "") { object v; return Claves.TryGetValue(key, out v) && v is string ? (string)v : defaultValue; }
		public static void DeleteAll() { Claves.Clear(); }

		public static void Save()
		{
			List<string> lineas = new List<string>();
			foreach (KeyValuePair<string, object> kv in Claves)
				lineas.Add((kv.Value is int ? "i" : "s") + "\t" + kv.Key + "\t" + Convert.ToString(kv.Value, CultureInfo.InvariantCulture));
			File.WriteAllLines(Fichero, lineas);
		}
	}

	public static class Debug
	{
		static void Escribir(string linea, TextWriter salida)
		{
			Host.Log.Add(linea);
			salida.WriteLine(linea);
		}
		public static void Log(object message) { Escribir(message == null ? "Null" : message.ToString(), Console.Out); }
		public static void LogError(object message) { Escribir(message.ToString(), Console.Error); }
		public static void LogException(Exception e) { Escribir(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace, Console.Error); }
		public static void DrawLine(Vector3 start, Vector3 end) { }
	}
}
