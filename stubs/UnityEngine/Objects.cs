// Stands in for the Unity engine's scene objects: Object, GameObject, Component, Behaviour, MonoBehaviour, Transform.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string nombre;
		public virtual string name { get { return nombre; } set { nombre = value; } }
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		bool activo = true;
		internal bool destruido;
		internal readonly List<Component> componentes = new List<Component>();
		public Transform transform { get; private set; }

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
			componentes.Add(transform);
			Host.objetos.Add(this);
		}

		public bool activeSelf { get { return activo; } }
		public bool activeInHierarchy
		{
			get { return activo && !destruido && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			if (value == activo) return;
			if (Host.cargando) { activo = value; return; }
			bool antes = activeInHierarchy;
			Behaviour[] apagados = GetComponentsInChildren<Behaviour>();
			activo = value;
			if (antes == activeInHierarchy) return;
			foreach (Behaviour b in value ? GetComponentsInChildren<Behaviour>() : apagados)
				if (value) b.Activado(); else b.Desactivado();
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type tipo)
		{
			foreach (RequireComponent r in tipo.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(r.m_Type0) == null) AddComponent(r.m_Type0);
			Component c = (Component)Activator.CreateInstance(tipo);
			c.gameObject = this;
			componentes.Add(c);
			if (c is Behaviour && activeInHierarchy && !Host.cargando) ((Behaviour)c).Activado();
			return c;
		}

		public T GetComponent<T>() where T : class { return GetComponent(typeof(T)) as T; }
		public Component GetComponent(Type tipo)
		{
			foreach (Component c in componentes) if (tipo.IsInstanceOfType(c)) return c;
			return null;
		}

		public T[] GetComponentsInChildren<T>() where T : class
		{
			List<T> lista = new List<T>();
			Recoger(this, lista);
			return lista.ToArray();
		}
		static void Recoger<T>(GameObject go, List<T> lista) where T : class
		{
			if (!go.activeInHierarchy) return;
			foreach (Component c in go.componentes) if (c is T) lista.Add(c as T);
			for (int i = 0; i < go.transform.childCount; i++) Recoger(go.transform.GetChild(i).gameObject, lista);
		}

		public void SendMessage(string methodName) { SendMessage(methodName, null); }
		public void SendMessage(string methodName, object value)
		{
			bool recibido = false;
			if (activeInHierarchy)
				foreach (Component c in componentes.ToArray())
					if (c is MonoBehaviour && ((MonoBehaviour)c).Llamar(methodName, value)) recibido = true;
			if (!recibido) Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }
		public T[] GetComponentsInChildren<T>() where T : class { return gameObject.GetComponentsInChildren<T>(); }
		public void SendMessage(string methodName) { gameObject.SendMessage(methodName); }
		public void SendMessage(string methodName, object value) { gameObject.SendMessage(methodName, value); }
		public Renderer renderer { get { return gameObject.renderer; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public Animation animation { get { return gameObject.animation; } }
		public Camera camera { get { return gameObject.camera; } }
	}

	public class Behaviour : Component
	{
		bool habilitado = true;
		internal bool despierto, iniciado;

		public bool enabled
		{
			get { return habilitado; }
			set
			{
				if (value == habilitado) return;
				habilitado = value;
				if (!gameObject.activeInHierarchy || Host.cargando) return;
				if (value) Activado(); else if (this is MonoBehaviour) ((MonoBehaviour)this).Llamar("OnDisable", null);
			}
		}

		internal bool Vivo { get { return habilitado && gameObject.activeInHierarchy; } }

		internal void Activado()
		{
			MonoBehaviour mb = this as MonoBehaviour;
			if (!despierto)
			{
				despierto = true;
				if (mb != null) mb.Llamar("Awake", null);
			}
			if (habilitado && mb != null && gameObject.activeInHierarchy) mb.Llamar("OnEnable", null);
		}

		internal void Desactivado()
		{
			if (!(this is MonoBehaviour)) return;
			Host.PararCorrutinas((MonoBehaviour)this);
			if (habilitado) ((MonoBehaviour)this).Llamar("OnDisable", null);
		}
	}

	public class MonoBehaviour : Behaviour
	{
		static readonly Dictionary<string, MethodInfo> metodos = new Dictionary<string, MethodInfo>();

		internal MethodInfo Metodo(string nombre)
		{
			string clave = GetType().FullName + "." + nombre;
			MethodInfo m;
			if (!metodos.TryGetValue(clave, out m))
			{
				for (Type t = GetType(); t != null && m == null; t = t.BaseType)
					foreach (MethodInfo c in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (c.Name == nombre && c.GetParameters().Length <= 1) { m = c; break; }
				metodos[clave] = m;
			}
			return m;
		}

		internal bool Llamar(string nombre, object valor)
		{
			MethodInfo m = Metodo(nombre);
			if (m == null) return false;
			ParameterInfo[] ps = m.GetParameters();
			object[] args = new object[ps.Length];
			if (ps.Length == 1)
				args[0] = valor == null || ps[0].ParameterType.IsInstanceOfType(valor) ? valor : Convert.ChangeType(valor, ps[0].ParameterType, System.Globalization.CultureInfo.InvariantCulture);
			try
			{
				object r = m.Invoke(this, args);
				if (r is IEnumerator) StartCoroutine((IEnumerator)r);
			}
			catch (TargetInvocationException e)
			{
				Debug.LogException(e.InnerException);
			}
			return true;
		}

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine c = new Coroutine(this, routine);
			Host.corrutinas.Add(c);
			c.Avanzar();
			return c;
		}
	}

	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float segundos;
		public WaitForSeconds(float seconds) { segundos = seconds; }
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal readonly MonoBehaviour dueno;
		readonly IEnumerator rutina;
		object espera;
		float hasta;
		internal bool terminada;

		internal Coroutine(MonoBehaviour dueno, IEnumerator rutina) { this.dueno = dueno; this.rutina = rutina; }

		internal bool Lista
		{
			get
			{
				if (espera is WaitForSeconds) return Time.time >= hasta;
				if (espera is Coroutine) return ((Coroutine)espera).terminada;
				if (espera is WWW) { ((WWW)espera).Esperar(); return true; }
				return true;
			}
		}

		internal void Avanzar()
		{
			bool sigue;
			try { sigue = rutina.MoveNext(); }
			catch (Exception e) { Debug.LogException(e); sigue = false; }
			if (!sigue) { terminada = true; return; }
			espera = rutina.Current;
			if (espera is WaitForSeconds) hasta = Time.time + ((WaitForSeconds)espera).segundos;
		}
	}

	public class Transform : Component
	{
		Transform padre;
		readonly List<Transform> hijos = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		public Transform parent
		{
			get { return padre; }
			// Setting the parent keeps localPosition, localRotation and localScale, so the world
			// placement changes; Unity's parent setter keeps the world position, rotation and
			// scale and adjusts the local values instead.
			set
			{
				if (padre != null) padre.hijos.Remove(this);
				padre = value;
				if (padre != null) padre.hijos.Add(this);
			}
		}
		public Transform root { get { return padre == null ? this : padre.root; } }
		public int childCount { get { return hijos.Count; } }
		public Transform GetChild(int i) { return hijos[i]; }

		public Transform Find(string n)
		{
			Transform t = this;
			foreach (string parte in n.Split('/'))
			{
				t = t.hijos.Find(h => h.gameObject.name == parte);
				if (t == null) return null;
			}
			return t;
		}

		public Vector3 lossyScale { get { return padre == null ? localScale : Vector3.Scale(padre.lossyScale, localScale); } }

		public Vector3 position
		{
			get { return padre == null ? localPosition : padre.TransformPoint(localPosition); }
			set { localPosition = padre == null ? value : padre.InverseTransformPoint(value); }
		}
		public Quaternion rotation
		{
			get { return padre == null ? localRotation : padre.rotation * localRotation; }
			set { localRotation = padre == null ? value : Quaternion.Inverse(padre.rotation) * value; }
		}
		public Vector3 eulerAngles
		{
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value); }
		}
		public Vector3 forward { get { return rotation * Vector3.forward; } }

		public Vector3 TransformPoint(Vector3 p) { return position + rotation * Vector3.Scale(lossyScale, p); }
		public Vector3 InverseTransformPoint(Vector3 p)
		{
			Vector3 l = Quaternion.Inverse(rotation) * (p - position), s = lossyScale;
			return new Vector3(s.x == 0 ? 0 : l.x / s.x, s.y == 0 ? 0 : l.y / s.y, s.z == 0 ? 0 : l.z / s.z);
		}

		public void Rotate(float xAngle, float yAngle, float zAngle) { localRotation = localRotation * Quaternion.Euler(xAngle, yAngle, zAngle); }
		public void Rotate(Vector3 eulers) { Rotate(eulers.x, eulers.y, eulers.z); }
		public void Translate(float x, float y, float z) { position = position + rotation * new Vector3(x, y, z); }
		public void Translate(Vector3 v) { Translate(v.x, v.y, v.z); }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		public Type m_Type0;
		/// <summary>
		/// Takes one type only; Unity's RequireComponent also has constructors for two and three
		/// required types.
		/// </summary>
		public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
	}
	public sealed class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }
	public sealed class ExecuteInEditMode : Attribute { }
	public sealed class SerializeField : Attribute { }
}
