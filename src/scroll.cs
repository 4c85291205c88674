/*
 * Runs the farm's purchases, catch penalties and saved progress on GameManager's static fields.
 * Awake publishes the instance as scrollScript, through which ItemMenu and inapp reach it, so
 * those calls need a scroll to have woken first. Each purchase goes through Comprar, which charges
 * the price, adds the item's income to DineroSegundo, raises the price and sets
 * ActualizarNGUI.Actualiza so the menu relabels. Progress is written to PlayerPrefs on quit or
 * pause and read back by CargarPrefs.
 */
using UnityEngine;
using System.Globalization;

public class scroll : MonoBehaviour {

	public static scroll scrollScript;
	public static string Publicidad = "OFF";
	public static bool Incam = false;
	public static bool EnMenu = false;
	public static bool InTuto = false;
	public static int InTutoStep = 0;
	public static string currcy1 = string.Empty;
	public static string currcy2 = string.Empty;
	public static bool noTienesNingunaCondonacion = true;

	public GameObject Cam, Menu;
	public GameObject ObjPolitico, ObjPrimo, ObjAmigosPrimo;
	public inapp inapp;
	public TextMesh Mensaje;
	public GameObject[] Carteles;
	public float lineLength = 7f;

	void Awake () {
		scrollScript = this;
		// Exactly one of the two ends up set: "$" in currcy1 when the culture's currency symbol is
		// "$", otherwise "€" in currcy2.
		if (CultureInfo.CurrentCulture.NumberFormat.CurrencySymbol == "$") {
			currcy1 = "$";
			currcy2 = string.Empty;
		} else {
			currcy1 = string.Empty;
			currcy2 = "€";
		}
	}

	void Update () {
		EnMenu = Menu.activeSelf;
	}

	public void SetText(TextMesh textMesh, string text, float lineLength)
	{
		Tutorial.SetText(textMesh, text, lineLength);
	}

	public void MostrarMensaje(string key)
	{
		SetText(Mensaje, IdiomaManager.Damekey(key), lineLength);
	}

	public void PonerCartelesRectos()
	{
		foreach (GameObject c in Carteles) {
			c.transform.eulerAngles = new Vector3(0f, c.transform.eulerAngles.y, 0f);
		}
	}

	public void PonerCartelesTumbados()
	{
		foreach (GameObject c in Carteles) {
			c.transform.eulerAngles = new Vector3(90f, c.transform.eulerAngles.y, 0f);
		}
	}

	public void ComoHaTerminadoElJuegoPolicia(bool escapado)
	{
		// Escaping shows a congratulation; a catch spends one of the Condonaciones if any are
		// left, so 1 becomes 0 and noTienesNingunaCondonacion turns true; with none left, Dinero
		// is halved.
		if (escapado) {
			MostrarMensaje("Felicidades");
		} else if (GameManager.Condonaciones > 0) {
			GameManager.Condonaciones--;
			noTienesNingunaCondonacion = GameManager.Condonaciones == 0;
			MostrarMensaje("Usar_condonacion");
		} else {
			GameManager.Dinero = SumarCadena.DivideDinero(GameManager.Dinero, 2);
			MostrarMensaje("Multa_Dinero_50");
		}
	}

	public void CompradoImpulsoEfectivo()
	{
		GameManager.Dinero = SumarCadena.SumaDinero(GameManager.Dinero, GameManager.premioGenerico.ToString());
	}

	public void TerminoTuto()
	{
		MostrarMensaje("Fin_tuto");
	}

	public void ComprarSemilla(int i)
	{
		if (Comprar(GameManager.PrecioSemilla, i, GameManager.SemillaAumento[i])) {
			GameManager.CosechasTipo[i]++;
			// Buying a seed moves the tutorial on only from step 2, and hiring a worker only from
			// step 6; at any other step it stays where it is.
			if (InTuto && InTutoStep == 2) {
				InTutoStep = 3;
			}
		}
	}

	public void ContratarCurrante(int i)
	{
		if (Comprar(GameManager.PrecioCurrante, i, GameManager.CurranteAumento[i])) {
			GameManager.CantidadCurrantes[i]++;
			if (InTuto && InTutoStep == 6) {
				InTutoStep = 7;
			}
		}
	}

	bool Comprar(string[] precios, int i, string aumento)
	{
		// A failed ComparaDinero shows the no-money object and changes nothing; otherwise money is
		// taken at the old price before precios[i] is raised. precios is GameManager's own array,
		// so the new price is what the menu and GuardarPrefs then see.
		if (!SumarCadena.ComparaDinero(GameManager.Dinero, precios[i])) {
			GameManager.SindineroSt.SetActive(true);
			return false;
		}
		GameManager.Dinero = SumarCadena.RestaDinero(GameManager.Dinero, precios[i]);
		GameManager.DineroSegundo = SumarCadena.SumaDinero(GameManager.DineroSegundo, aumento);
		precios[i] = SumarCadena.SumaDinero(precios[i], SumarCadena.Multiplica(SumarCadena.DivideDinero(precios[i], 2), 2));
		GameManager.CompradoST.SetActive(true);
		ActualizarNGUI.Actualiza = true;
		return true;
	}

	public void CargarPrefs()
	{
		// No Dinero key means a first run: one crop of type 0 and its income. Otherwise missing
		// counts load as 0 and missing prices keep their current values; PrecioSemilla and
		// PrecioCurrante must be at least as long as CosechasTipo and CantidadCurrantes.
		if (!PlayerPrefs.HasKey("Dinero")) {
			GameManager.CosechasTipo[0] = 1;
			GameManager.DineroSegundo = GameManager.SemillaAumento[0];
		} else {
			GameManager.Dinero = PlayerPrefs.GetString("Dinero");
			GameManager.DineroSegundo = PlayerPrefs.GetString("DineroSegundo");
			GameManager.Condonaciones = PlayerPrefs.GetInt("Condonaciones");
			for (int i = 0; i < GameManager.CosechasTipo.Length; i++) {
				GameManager.CosechasTipo[i] = PlayerPrefs.GetInt("CosechasTipo" + i);
				GameManager.PrecioSemilla[i] = PlayerPrefs.GetString("PrecioSemilla" + i, GameManager.PrecioSemilla[i]);
			}
			for (int i = 0; i < GameManager.CantidadCurrantes.Length; i++) {
				GameManager.CantidadCurrantes[i] = PlayerPrefs.GetInt("CantidadCurrantes" + i);
				GameManager.PrecioCurrante[i] = PlayerPrefs.GetString("PrecioCurrante" + i, GameManager.PrecioCurrante[i]);
			}
		}
		noTienesNingunaCondonacion = GameManager.Condonaciones == 0;
		ActualizarNGUI.Actualiza = true;
	}

	void GuardarPrefs()
	{
		// Key names match CargarPrefs exactly, with the index appended, as in PrecioSemilla0.
		PlayerPrefs.SetString("Dinero", GameManager.Dinero);
		PlayerPrefs.SetString("DineroSegundo", GameManager.DineroSegundo);
		PlayerPrefs.SetInt("Condonaciones", GameManager.Condonaciones);
		for (int i = 0; i < GameManager.CosechasTipo.Length; i++) {
			PlayerPrefs.SetInt("CosechasTipo" + i, GameManager.CosechasTipo[i]);
			PlayerPrefs.SetString("PrecioSemilla" + i, GameManager.PrecioSemilla[i]);
		}
		for (int i = 0; i < GameManager.CantidadCurrantes.Length; i++) {
			PlayerPrefs.SetInt("CantidadCurrantes" + i, GameManager.CantidadCurrantes[i]);
			PlayerPrefs.SetString("PrecioCurrante" + i, GameManager.PrecioCurrante[i]);
		}
		PlayerPrefs.Save();
	}

	void OnApplicationQuit () {
		GuardarPrefs();
	}

	void OnApplicationPause (bool pausa) {
		// Only going into pause saves; resuming does nothing.
		if (pausa) {
			GuardarPrefs();
		}
	}
}
