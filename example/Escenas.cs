// Plays the Unity editor's part: builds the objects of scenes 0 (loader), 1 (intro) and 2 (farm) with their
// inspector wiring. Art is blank.
using System;
using UnityEngine;
using UnityEngine.UI;

public static class Escenas
{
	/// <summary>
	/// Picks the builder for a scene index: 0 loader, 1 intro, 2 farm; any other index, such as 3
	/// or -1, builds nothing and leaves the scene empty.
	/// </summary>
	public static void Construir(int nivel)
	{
		if (nivel == 0) Cargador();
		else if (nivel == 1) Intro();
		else if (nivel == 2) Granja();
	}

	/// <summary>
	/// Sets the parent before applying activo, so an object made with activo false is inactive
	/// itself; an active one under an inactive parent still counts as inactive in the hierarchy.
	/// </summary>
	static GameObject Crear(string nombre, GameObject padre = null, bool activo = true)
	{
		GameObject go = new GameObject(nombre);
		if (padre != null) go.transform.parent = padre.transform;
		go.SetActive(activo);
		return go;
	}

	/// <summary>
	/// Makes a child object and returns the component added to it rather than the object; besides
	/// Text and TextMesh it also serves for Light.
	/// </summary>
	static T Texto<T>(string nombre, GameObject padre, bool activo = true) where T : Component
	{
		return Crear(nombre, padre, activo).AddComponent<T>();
	}

	/// <summary>
	/// A clip carries only its name, which is what SoundManager.Play_Fx matches against, so callers
	/// must pass exactly these names.
	/// </summary>
	static AudioClip Clip(string nombre)
	{
		AudioClip c = new AudioClip();
		c.name = nombre;
		return c;
	}

	/// <summary>
	/// Objects made here get both an Animation and a MeshRenderer, so code asking for either
	/// component on them finds one.
	/// </summary>
	static GameObject ConAnimacion(string nombre, GameObject padre = null)
	{
		GameObject go = Crear(nombre, padre);
		go.AddComponent<Animation>();
		go.AddComponent<MeshRenderer>();
		return go;
	}

	static void Cargador()
	{
		Crear("IdiomaManager").AddComponent<IdiomaManager>();
		GameObject go = Crear("loader");
		loader l = go.AddComponent<loader>();
		l.Videos = Crear("Videos", go, false);
		l.GPG = Crear("GPG", go, false);
		l.btn1 = Crear("btn1", go);
		l.btn2 = Crear("btn2", go);
		l.log = Texto<Text>("log", go);
	}

	static void Intro()
	{
		GameObject escenario = Crear("escenario");
		GameObject cam = Crear("Camara");
		// Tagged MainCamera and given an enabled Camera, so Camera.main resolves to this object;
		// the intro component lives on the same object.
		cam.tag = "MainCamera";
		cam.AddComponent<Camera>();
		cam.AddComponent<AudioSource>();
		intro i = cam.AddComponent<intro>();
		i.Camp = Crear("Camp");
		i.Camp.AddComponent<CameraPathPlayer>();
		i.Bombilla = ConAnimacion("Bombilla", escenario);
		i.Billetes = ConAnimacion("Billetes", escenario);
		i.Prota = ConAnimacion("Prota");
		i.transA = ConAnimacion("transA");
		i.titulo = ConAnimacion("titulo");
		i.Subtitulo = ConAnimacion("Subtitulo");
		i.Particulas = Crear("Particulas");
		i.Negro = Crear("Negro", null, false);
		i.escenario = escenario;
		i.Sonidos = new AudioClip[] { Clip("Intro"), Clip("Ideas"), Clip("Titulos"), Clip("Transformacion"), Clip("Negro") };
		i.Transformado = new Texture();
		i.NoTransformado = new Texture();
	}

	/// <summary>
	/// A tagged box collider of the given full size, centred on posicion; the collider's
	/// half-extents are half of tamano.
	/// </summary>
	static GameObject Caja(string nombre, string tag, Vector3 posicion, Vector3 tamano)
	{
		GameObject go = Crear(nombre);
		go.tag = tag;
		go.transform.position = posicion;
		go.AddComponent<BoxCollider>().size = tamano;
		return go;
	}

	static void Granja()
	{
		GameObject camara = Crear("Camara");
		camara.tag = "MainCamera";
		camara.transform.position = new Vector3(0, 5, -10);
		camara.AddComponent<Camera>();
		// Cam is an empty object distinct from the tagged Camara; scroll and Tutorial both receive
		// this one as their Cam.
		GameObject cam = Crear("Cam");
		GameObject sfx = Crear("SoundManager");
		// The AudioSource must sit on the same object as SoundManager, since Play_Fx plays through
		// its own object's source; only the three names given here can be played.
		sfx.AddComponent<AudioSource>();
		sfx.AddComponent<SoundManager>().Clips = new AudioClip[] { Clip("Clip"), Clip("Cash"), Clip("Btn_AceptarCondena") };

		GameObject ui = Crear("UI");
		scroll sc = ui.AddComponent<scroll>();
		sc.inapp = ui.AddComponent<inapp>();
		ui.AddComponent<Guimanager>();
		sc.Cam = cam;
		sc.ObjPolitico = Crear("Politico");
		sc.ObjPrimo = Crear("Primo");
		sc.ObjAmigosPrimo = Crear("AmigosPrimo");
		sc.Mensaje = Texto<TextMesh>("Mensaje", ui);
		sc.Carteles = new GameObject[] { Crear("Cartel0"), Crear("Cartel1") };
		foreach (GameObject c in sc.Carteles) c.transform.eulerAngles = new Vector3(90, 0, 0);

		GameObject contador = Crear("Contador");
		ContadorPw cpw = contador.AddComponent<ContadorPw>();
		cpw.Texto = contador.AddComponent<Text>();

		GameObject sol = Crear("Sol");
		sol.transform.position = new Vector3(0, 10, 0);
		sol.transform.eulerAngles = new Vector3(30, 0, 0);
		RayLuz luz = sol.AddComponent<RayLuz>();
		// The ground box spans y -0.5 to 0.5, so a ray straight down from the sun at (0, 10, 0)
		// meets it at y 0.5, 9.5 units away.
		Caja("Suelo", "Suelosol", Vector3.zero, new Vector3(4000, 1, 4000));
		Caja("Cielo", "Cielo", new Vector3(0, 60, 0), new Vector3(4000, 1, 4000));
		luz.farolas = Crear("Farolas");
		Texto<Light>("Farola", luz.farolas).type = LightType.Point;
		Texto<Light>("Foco", luz.farolas).type = LightType.Spot;
		luz.Nubes = Crear("Nubes");
		luz.MatDia = new Material { name = "Dia" };
		luz.MatNoche = new Material { name = "Noche" };

		GameObject gmo = Crear("GameManager");
		gmo.AddComponent<AudioSource>();
		GameManager gm = gmo.AddComponent<GameManager>();
		luz.Gm = gmo;
		// Empty arrays rather than null, so a foreach over any of them runs zero times instead of
		// throwing.
		gm.Objetos = new GameObject[0];
		gm.acciones = new GameObject[0];
		gm.Plantas = new GameObject[0];
		gm.Cosechas = new GameObject[0];
		gm.CarsColors = new Color[0];
		gm.ContadorDinero = contador;
		gm.cont = contador;
		gm.Sindinero = Crear("Sindinero", null, false);
		gm.Sindinero.AddComponent<Sindinero>();
		gm.Comprado = Crear("Comprado", null, false);
		gm.Sol = sol;
		gm.ui = ui;
		gm.Dragg_sound = Clip("Drag");
		gm.Sound_fx_Manager = sfx;
		gm.iconoDeLaAplicacion = new Texture2D();

		GameObject celda = Crear("Celda");
		celda.AddComponent<MeshRenderer>();
		celda c0 = celda.AddComponent<celda>();
		c0.Can = ConAnimacion("Can", celda);
		c0.Fagua = Crear("Fagua", celda);
		c0.Ffertil = Crear("Ffertil", celda);
		c0.Foxigeno = Crear("Foxigeno", celda);

		// The menu root starts inactive, so scroll.Update reports EnMenu false until something
		// turns it on; its pages and items are children and go with it.
		GameObject menu = Crear("Menu", null, false);
		ActualizarNGUI actualizar = menu.AddComponent<ActualizarNGUI>();
		GameObject paginaCosechas = Crear("PaginaCosechas", menu);
		GameObject paginaOpciones = Crear("PaginaOpciones", menu, false);
		GameObject paginaCurrantes = Crear("PaginaCurrantes", menu, false);
		// Page order matches tab order: Tab0 shows PaginaCosechas, Tab1 PaginaOpciones, Tab2
		// PaginaCurrantes; only PaginaCosechas starts active, the state a click on Tab0 would
		// leave.
		GameObject[] paginas = { paginaCosechas, paginaOpciones, paginaCurrantes };
		paginaCosechas.AddComponent<UIScrollView>();
		paginaCurrantes.AddComponent<UIScrollView>();
		GameObject[] tabs = new GameObject[3];
		for (int i = 0; i < tabs.Length; i++)
		{
			tabs[i] = Crear("Tab" + i, menu);
			tabs[i].AddComponent<BoxCollider>();
			PestanaMenu p = tabs[i].AddComponent<PestanaMenu>();
			// Each tab gets its own page, but every tab shares the one Paginas array, which
			// PestanaMenu.OnClick walks to hide the others.
			p.Pagina = paginas[i];
			p.Paginas = paginas;
		}
		GameObject[] cose = new GameObject[4], curr = new GameObject[3];
		actualizar.Items = new ItemMenu[cose.Length + curr.Length];
		for (int i = 0; i < cose.Length + curr.Length; i++)
		{
			// Indices 0 to 3 become Cose0 to Cose3; 4 to 6 become workers at Nivel i minus 4, so i
			// 5 gives Curr1. Price arrays are read by Nivel, so they need at least four seed and
			// three worker entries.
			bool currante = i >= cose.Length;
			int nivel = currante ? i - cose.Length : i;
			GameObject item = Crear((currante ? "Curr" : "Cose") + nivel, currante ? paginaCurrantes : paginaCosechas);
			item.AddComponent<BoxCollider>();
			ItemMenu im = item.AddComponent<ItemMenu>();
			im.EsCurrante = currante;
			im.Nivel = nivel;
			im.Etiqueta = item.AddComponent<TextMesh>();
			actualizar.Items[i] = im;
			if (currante) curr[nivel] = item; else cose[nivel] = item;
		}
		sc.Menu = menu;

		GameObject tuto = Crear("Tutorial");
		Tutorial t = tuto.AddComponent<Tutorial>();
		t.Steps = new GameObject[5];
		for (int i = 0; i < t.Steps.Length; i++) t.Steps[i] = Crear("Paso" + i, tuto, false);
		Crear("Oscuro1", t.Steps[0]);
		t.Miskin = new GUISkin();
		t.Boton1 = new GUISkin();
		t.Cam = cam;
		t.Menu = menu;
		t.scrollmenu = paginaCosechas;
		t.scrollmenuCurr = paginaCurrantes;
		t.Tapon = Crear("Tapon", menu, false);
		t.Tabs = tabs;
		t.Cose = cose;
		t.Curr = curr;
		t.Globo = Crear("Globo", tuto);
		t.Heis = new Texture2D();
		// TextoTuto0 hangs directly under Tutorial, so it shows while Tutorial is active; the
		// other three sit under steps 2, 3 and 4 and count as active only while their step is.
		t.textos = new TextMesh[] { Texto<TextMesh>("TextoTuto0", tuto), Texto<TextMesh>("TextoTuto1", t.Steps[2]),
			Texto<TextMesh>("TextoTuto2", t.Steps[3]), Texto<TextMesh>("TextoTuto3", t.Steps[4]) };
		t.UI = ui;
		t.Swipe = Crear("Swipe");
		t.Swipe.AddComponent<Swipe>();

		GameObject ventana = Crear("Promocode", null, false);
		Promocode pc = ventana.AddComponent<Promocode>();
		pc.promo = Crear("CampoPromo", ventana).AddComponent<InputField>();
		pc.Acp = Crear("Aceptar", ventana);
		pc.msg = Texto<Text>("MensajePromo", ventana);
		// Fxs gets the SoundManager object and Menu the farm menu; the window itself starts
		// hidden.
		pc.Menu = menu;
		pc.Fxs = sfx;
		pc.codigoAceptado = Crear("CodigoAceptado", ventana);
		pc.codigoNoAceptado = Crear("CodigoNoAceptado", ventana);
		pc.BotonValidar = Texto<Text>("Validar", ventana);
		pc.TextoFb = Texto<Text>("TextoFb", ventana);
		pc.ColorAceptado = new Color(0, 1, 0);
		pc.ColorIncorrecto = Color.red;

		Persecucion(sc);

		GameObject viento = Crear("VientoManager");
		viento.AddComponent<VientoManager>().col = new Color[] { new Color(0.2f, 0.8f, 0.2f), new Color(0.5f, 0.7f, 0.1f) };
		// Nested calls run inside out: 1 is the root, then Maceta, Tallo and Planta, which is
		// returned and gets three leaf renderers.
		GameObject planta = Crear("Planta", Crear("Tallo", Crear("Maceta", Crear("1"))));
		planta.AddComponent<Wind>();
		for (int i = 0; i < 3; i++) Crear("Hoja" + i, planta).AddComponent<MeshRenderer>();

		ContManager cm = Crear("ContManager").AddComponent<ContManager>();
		cm.Cant = new GameObject[] { Crear("Rueda0"), Crear("Rueda1") };
		foreach (GameObject r in cm.Cant) r.AddComponent<Rueda>();
		Guicont gc = Crear("Guicont").AddComponent<Guicont>();
		gc.migui = new GUISkin();
		gc.Rapid = new Texture2D();
		gc.lon = 3;
		Crear("Ruleta").AddComponent<Ruleta>();

		PrimeraPersona pp = Crear("PrimeraPersona").AddComponent<PrimeraPersona>();
		pp.objetoPrimeraPersona = Crear("CamaraPrimeraPersona");
		pp.Stick1 = Crear("Stick1", null, false);
		pp.Stick2 = Crear("Stick2", null, false);

		GameObject franja = Crear("Franja");
		franja.tag = "swipeflecha";
		franja.transform.localScale = new Vector3(1, 1, 0.3f);
		ScalaScreen ss = franja.AddComponent<ScalaScreen>();
		ss.distancia = 1f;
		ScalaScreen st = Crear("TextoFranja").AddComponent<ScalaScreen>();
		st.Estxt = true;
		st.distancia = 1f;
		GameObject fondo = Crear("Fondo");
		fondo.transform.localScale = new Vector3(1, 0.5f, 1);
		fondo.AddComponent<HelpScala>();
		fondo.AddComponent<backgui>();
		GameObject vista = Crear("CamaraViewport");
		UIViewport uv = vista.AddComponent<UIViewport>();
		// The viewport follows the tagged Camara; its corners bound a 4 by 4 square centred at
		// height 5, 5 units in front of the camera at z -10.
		uv.sourceCamera = camara.GetComponent<Camera>();
		uv.topLeft = Crear("EsquinaArriba").transform;
		uv.topLeft.position = new Vector3(-2, 7, -5);
		uv.bottomRight = Crear("EsquinaAbajo").transform;
		uv.bottomRight.position = new Vector3(2, 3, -5);
		GameObject agua = Crear("Agua");
		agua.AddComponent<MeshRenderer>();
		agua.AddComponent<SetRenderQueue>();

		Crear("Helice").AddComponent<rotarheli>().vel = 90;
		Crear("Molino").AddComponent<RotarA>();
		Crear("IconoNGUI").AddComponent<RotarNGUI>().vel = 30;
		Crear("IconoCanna").AddComponent<RotarGUICanna>().vel = 45;
		GameObject fps = Crear("HUDFPS");
		fps.AddComponent<Text>();
		fps.AddComponent<HUDFPS>();
		Crear("testeo").AddComponent<testeo>();
	}

	static void Persecucion(scroll sc)
	{
		// Children here stay inactive in the hierarchy until this root is turned on; WeedGranja
		// and Musica are separate roots, active from the start.
		GameObject juego = Crear("Persecucion", null, false);
		PersecucionManager pm = juego.AddComponent<PersecucionManager>();
		pm.tiempo = Texto<Text>("Tiempo", juego);
		pm.textoDeLaBarra = Texto<TextMesh>("TextoBarra", juego);
		pm.textoDeLaBarra.characterSize = 0.1f;
		GameObject ruta = Crear("Ruta", juego);
		Vector3[] esquinas = { new Vector3(400, 0, 0), new Vector3(400, 0, 400), new Vector3(0, 0, 400), new Vector3(0, 0, 0) };
		Transform[] puntos = new Transform[esquinas.Length];
		for (int i = 0; i < puntos.Length; i++)
		{
			puntos[i] = Crear("P" + i, ruta).transform;
			puntos[i].position = esquinas[i];
		}
		pm.WeedSenberg = ConAnimacion("WeedSenberg", juego);
		pm.WeedSenberg.AddComponent<WeedSenbergRun>();
		// The route is a 400 by 400 square; WeedSenberg starts at (250, 0, 0) on the leg from P3
		// to P0, with P0 its first target 150 units ahead, while Policia stays at the origin, P3.
		pm.WeedSenberg.transform.position = new Vector3(250, 0, 0);
		pm.Policia = Crear("Policia", juego);
		pm.Policia.AddComponent<Animator>();
		// Both movers share one points array and only move once their Waypoint's Volando is set.
		foreach (GameObject g in new GameObject[] { pm.WeedSenberg, pm.Policia }) g.AddComponent<Waypoint>().Puntos = puntos;
		pm.MiCamara = Crear("MiCamara", juego);
		pm.PoliCamara = Crear("PoliCamara", juego, false);
		pm.WeedEnLaGranja = Crear("WeedGranja");
		pm.Musica = Crear("Musica");
		pm.Musica.AddComponent<AudioSource>();
		pm.MusicaRun = Clip("Run");
		pm.MusicaNormal = Clip("Normal");
		GameObject carretera = Crear("Carretera", juego);
		carretera.AddComponent<MeshRenderer>();
		carretera.AddComponent<minigamePersecucion>();
	}
}
