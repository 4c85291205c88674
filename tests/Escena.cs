/*
 * Base class for the scene tests. Its constructor runs before each test and clears the host, the
 * saved preferences and the game's static fields, so no test sees another's state. Parallel test
 * runs are disabled because that state is static and would be shared.
 */
using System.Globalization;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Escena
{
	protected Escena()
	{
		Host.Clear();
		PlayerPrefs.DeleteAll();
		Host.SceneBuilder = Escenas.Construir;
		Idioma("en-US");
		GameManager.reset();
		GameManager.Condonaciones = 0;
		GameManager.TmScale = 1;
		GameManager.Estoy_en_Torneo = false;
		GameManager.Tiempo_Torneo = 30;
		GameManager.Ingame = false;
		RayLuz.estoyEnUnMiniJuego = false;
		scroll.Incam = false;
		VientoManager.viento = Vector2.zero;
	}

	protected static void Idioma(string cultura)
	{
		CultureInfo.CurrentCulture = CultureInfo.CurrentUICulture = new CultureInfo(cultura);
		IdiomaManager.CargaIdioma();
	}

	/// <summary>
	/// Setting Tutorial to 1 marks the tutorial done. TutorialTests pass true to leave the flag
	/// unset and see the tutorial run. The helper then loads scene 2 and runs one frame.
	/// </summary>
	protected static void Granja(bool tutorial = false)
	{
		if (!tutorial) PlayerPrefs.SetInt("Tutorial", 1);
		Host.LoadScene(2);
		Host.Frame();
	}

	protected static T En<T>(string objeto) where T : class
	{
		return Host.Find(objeto).GetComponent<T>();
	}

	protected static bool Activo(string objeto)
	{
		return Host.Find(objeto).activeInHierarchy;
	}
}
