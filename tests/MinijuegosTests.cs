/*
 * Tests for two mini-games. The chase is started with money fixed at 1000 and no income, so any
 * change comes from its outcome. The promo window checks codes against a local PromoServer that is
 * started once for the class with a fixed list of codes. Each promo test routes HttpClient through
 * that server by setting the default proxy. Pointing the proxy at port 1 instead is expected to
 * produce the error message.
 */
using System.Net;
using System.Net.Http;
using PromoServer;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PersecucionTests : Escena
{
	void Empezar()
	{
		Granja();
		GameManager.Dinero = "1000";
		GameManager.DineroSegundo = "0";
		Host.Find("Persecucion").SetActive(true);
		Host.Frame();
		// Activating Persecucion pauses time (scale 0), and the tap below starts the chase.
		Assert.Equal(0, Time.timeScale);
		Host.Tap(100, 100);
	}

	[Fact]
	public void Escapa_arrastrando_quince_segundos_y_se_guardan_las_victorias()
	{
		Empezar();
		Host.Press(100, 100);
		// Drags rightward in 15 × 60 = 900 steps of 30 units each. Within six more seconds the
		// chase closes as a win, and the win count is saved.
		for (int i = 0; i < 15 * 60; i++) Host.Move(100 + (i + 1) * 30, 100);
		Host.Release();
		Assert.True(En<Renderer>("Carretera").material.mainTextureOffset.x > 0);
		Host.Seconds(6);
		Assert.False(Activo("Persecucion"));
		Assert.Equal(1, PlayerPrefs.GetInt("VictoriasPoli"));
		Assert.Equal("Congratulations, you escaped!", En<TextMesh>("Mensaje").text);
		Assert.True(SumarCadena.ComparaDinero(GameManager.Dinero, "1000"));
		Assert.Equal(90, Host.Find("Cartel0").transform.eulerAngles.x, 0);
		Assert.True(Activo("Cam"));
	}

	[Fact]
	public void Pillado_sin_perdon_pierde_la_mitad_y_con_perdon_gasta_uno()
	{
		Empezar();
		Assert.Equal(0, Host.Find("Cartel0").transform.eulerAngles.x, 0);
		// With no drag the chase is lost after 15 seconds, and half of 1000 is taken, leaving 500.
		Host.Seconds(15);
		Assert.Contains("Tan Pillao", Host.Log);
		Assert.False(Activo("Persecucion"));
		Assert.Equal(1, PlayerPrefs.GetInt("DerrotasPoli"));
		Assert.Equal("500", GameManager.Dinero);
		Assert.StartsWith("The police took half", En<TextMesh>("Mensaje").text);

		// With one Condonaciones credit the same loss spends the credit and keeps the money, but
		// it still counts as a second defeat.
		GameManager.Condonaciones = 1;
		GameManager.Dinero = "1000";
		Host.Find("Persecucion").SetActive(true);
		Host.Frame();
		Host.Tap(100, 100);
		Host.Seconds(15);
		Assert.Equal(0, GameManager.Condonaciones);
		Assert.True(scroll.noTienesNingunaCondonacion);
		Assert.True(SumarCadena.ComparaDinero(GameManager.Dinero, "1000"));
		Assert.Equal(2, PlayerPrefs.GetInt("DerrotasPoli"));
	}
}

public class PromocodeTests : Escena
{
	static readonly Servidor servidor = Servidor.Iniciar(0, new[] { "A1", "B1", "C1", "D1", "Z1", "U1" });

	/// <summary>
	/// Opens the window, types the code, sends Check_promo and returns the message shown one frame
	/// later.
	/// </summary>
	string Canjear(string codigo)
	{
		Host.Find("Promocode").SetActive(true);
		Host.Frame();
		En<InputField>("CampoPromo").text = codigo;
		Host.Find("Promocode").SendMessage("Check_promo");
		Host.Frame();
		return En<Text>("MensajePromo").text;
	}

	[Fact]
	public void Cada_letra_da_su_premio_y_la_ventana_se_cierra()
	{
		HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:" + servidor.Puerto);
		Granja();
		GameManager.DineroSegundo = "0";
		GameManager.Dinero = "100";
		// Codes match regardless of case, so a1 redeems A1 and adds 2000 (100 → 2100). Two seconds
		// later the window closes back to Menu.
		Assert.Equal("Promocode Accepted", Canjear("a1"));
		Assert.Equal("2100", GameManager.Dinero);
		Host.Seconds(2.1f);
		Assert.False(Activo("Promocode"));
		Assert.True(Activo("Menu"));
		Canjear("B1");
		Assert.Equal(5, GameManager.Condonaciones);
		// D1 takes money from 2100 to 4200. Each of C1, U1 and Z1 sets DineroAlDeslizar to 100,
		// and the credits total 104 at the end.
		Canjear("D1");
		Assert.Equal("4200", GameManager.Dinero);
		foreach (string codigo in new[] { "C1", "U1", "Z1" })
		{
			GameManager.DineroAlDeslizar = 3;
			Canjear(codigo);
			Assert.Equal(100, GameManager.DineroAlDeslizar);
		}
		Assert.Equal(104, GameManager.Condonaciones);
	}

	[Fact]
	public void Codigo_repetido_desconocido_vacio_o_sin_servidor()
	{
		HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:" + servidor.Puerto);
		Granja();
		GameManager.DineroSegundo = "0";
		Canjear("A1");
		Host.Seconds(2.1f);
		// A code already redeemed is rejected and money stays at 2000. An empty code returns empty
		// text with Aceptar shown.
		Assert.Equal("Promocode Incorrect", Canjear("A1"));
		Assert.True(Activo("CodigoNoAceptado"));
		Assert.Equal("2000", GameManager.Dinero);
		Host.Seconds(2.1f);
		Assert.Equal("Promocode Incorrect", Canjear("X9"));
		Host.Seconds(2.1f);
		Assert.Equal(string.Empty, Canjear(string.Empty));
		Assert.True(Activo("Aceptar"));
		HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:1");
		Assert.Equal("Error.", Canjear("B1"));
		Assert.Equal(0, GameManager.Condonaciones);
		Host.Find("Promocode").SendMessage("FacebookBoton");
		Assert.Contains(Host.Log, l => l.StartsWith("OpenURL: https://www.facebook.com/"));
	}
}
