/*
 * Scenario tests for the loader and the farm scene. They drive the game with simulated taps, drags
 * and elapsed time, then check its static fields, saved preferences, scene objects, GUI text and
 * log. Each class derives from Escena, so every test starts from a reset game. Most farm tests
 * call Granja first.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ArranqueTests : Escena
{
	[Fact]
	public void Del_cargador_a_la_granja_con_dos_toques_en_el_idioma_del_sistema()
	{
		Idioma("es-ES");
		IdiomaManager.Cargando = string.Empty;
		Host.LoadScene(0);
		Host.Frame();
		// Loading scene 0 is expected to move straight on to level 1. The first tap shows the
		// loading text. The second tap starts the switch to level 2, which must land between 2.9
		// and 3.1 seconds later.
		Assert.Equal(1, Application.loadedLevel);
		Host.Tap(540, 960);
		Host.Frame();
		Assert.Contains("Cargando...", GUI.Textos);
		Host.Tap(540, 960);
		Host.Seconds(2.9f);
		Assert.Equal(1, Application.loadedLevel);
		Host.Seconds(0.2f);
		Assert.Equal(2, Application.loadedLevel);
		Assert.NotNull(Host.Find("GameManager"));
	}

	[Fact]
	public void Los_botones_del_cargador_arrancan_videos_o_servicios()
	{
		Host.LoadScene(0);
		// Each loader message hides both buttons. Inicio1 shows Videos and sets
		// DEBUG_MODE_SIN_GPG, while Inicio2 shows GPG and sets DEBUG_MODE_SIN_VIDEOS.
		Host.Find("loader").SendMessage("Inicio1");
		Assert.Equal("Cargando...", En<Text>("log").text);
		Assert.False(Activo("btn1") || Activo("btn2"));
		Assert.True(Activo("Videos") && GameManager.DEBUG_MODE_SIN_GPG);
		Host.Find("loader").SendMessage("Inicio2");
		Assert.True(Activo("GPG") && GameManager.DEBUG_MODE_SIN_VIDEOS);
	}
}

public class GranjaTests : Escena
{
	[Fact]
	public void El_dinero_crece_cada_segundo_y_el_contador_lo_muestra()
	{
		Granja();
		// At 1 per second, 3.5 seconds give 3 whole units. The counter pads the amount to two
		// digits after the currency sign and adds the rate per second.
		Assert.Equal("1", GameManager.DineroSegundo);
		Host.Seconds(3.5f);
		Assert.Equal("3", GameManager.Dinero);
		Assert.Equal("$03\n$1 / second ", En<ContadorPw>("Contador").Texto.text);
	}

	[Fact]
	public void Deslizar_en_la_franja_acelera_el_tiempo_y_encima_no()
	{
		Granja();
		// A drag at y 100 lies in the strip and raises the time scale and the GameManager audio
		// pitch. One second after release the scale is back to 1, and the same drag at y 1000
		// leaves it at 1.
		Host.Press(100, 100);
		for (int x = 140; x < 500; x += 40) Host.Move(x, 100);
		Assert.True(Time.timeScale > 1);
		Assert.True(En<AudioSource>("GameManager").pitch > 0);
		Host.Release();
		Host.Seconds(1);
		Assert.Equal(1, Time.timeScale);
		Host.Press(100, 1000);
		for (int x = 140; x < 500; x += 40) Host.Move(x, 1000);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void El_torneo_puntua_avisa_y_termina()
	{
		GameManager.Estoy_en_Torneo = true;
		Granja();
		Host.Seconds(1.1f);
		// Substring(1, 3) skips the leading currency character. The next three digits must read
		// 011 after 1.1 seconds in tournament mode.
		Assert.Equal("011", En<ContadorPw>("Contador").Texto.text.Substring(1, 3));
		bool aviso = false;
		// Steps one frame at a time until Tiempo_Torneo, set to 30 by Escena, reaches zero. It
		// records whether the message checked below appeared on any frame. The loop only ends once
		// that timer runs out.
		while (GameManager.Tiempo_Torneo > 0)
		{
			Host.Frame();
			aviso |= En<ContadorPw>("Contador").Texto.text.StartsWith("¡DALE MAS RAPIDO!");
		}
		Assert.True(aviso);
		string final = En<ContadorPw>("Contador").Texto.text;
		// Once the tournament is over, three more seconds must leave the counter text unchanged
		// and money at 0.
		Host.Seconds(3);
		Assert.Equal(final, En<ContadorPw>("Contador").Texto.text);
		Assert.Equal("0", GameManager.Dinero);
	}

	[Fact]
	public void La_partida_guardada_se_carga_se_guarda_al_salir_y_reset_la_borra()
	{
		// These saved values are read when the farm loads: money and income as strings, crop
		// counts by type index and seed prices by index. One second of income at 7 then gives 5000
		// + 7 = 5007, which Quit writes back.
		PlayerPrefs.SetString("Dinero", "5000");
		PlayerPrefs.SetString("DineroSegundo", "7");
		PlayerPrefs.SetInt("Condonaciones", 2);
		PlayerPrefs.SetInt("CosechasTipo1", 3);
		PlayerPrefs.SetString("PrecioSemilla1", "900");
		Granja();
		Assert.Equal("5000", GameManager.Dinero);
		Assert.Equal(new[] { 0, 3 }, GameManager.CosechasTipo.Take(2));
		Assert.Equal("900", GameManager.PrecioSemilla[1]);
		Assert.True(SumarCadena.ComparaDinero(GameManager.defaultPrecioriego, GameManager.Preciomarketing));
		Assert.False(scroll.noTienesNingunaCondonacion);
		Host.Seconds(1.1f);
		Host.Quit();
		Assert.Equal("5007", PlayerPrefs.GetString("Dinero"));
		// antena is set before reset to show that reset clears it along with money and crop
		// counts.
		GameManager.antena = 1;
		GameManager.reset();
		Assert.Equal("0", GameManager.Dinero);
		Assert.Equal(0, GameManager.CosechasTipo[1]);
		Assert.Equal(0, GameManager.antena);
	}

	[Fact]
	public void La_celda_regada_crece_y_la_seca_avisa()
	{
		Granja();
		Assert.True(En<Animation>("Can").isPlaying);
		Assert.True(GameManager.iniciado);
		Assert.False(Activo("Fagua"));

		// Reloading scene 2 and setting the cell's Humedad to -10 makes the next frame show the
		// Fagua warning and stop the Can animation. Acciones(0) hides the warning again.
		Host.LoadScene(2);
		En<celda>("Celda").Humedad = -10;
		Host.Frame();
		Assert.True(Activo("Fagua"));
		Assert.False(En<Animation>("Can").isPlaying);
		GameManager.Acciones(0);
		Assert.False(Activo("Fagua"));
	}

	[Fact]
	public void El_sol_que_no_da_en_el_suelo_hace_la_noche()
	{
		Granja();
		GameManager gm = En<GameManager>("GameManager");
		Assert.False(gm.EsDeNoche);
		Assert.Equal("Dia", RenderSettings.skybox.name);
		// An x rotation of 300 degrees on Sol must count as night within one second. The night
		// flag, the Noche skybox and a lit Farola all follow from it.
		Host.Find("Sol").transform.eulerAngles = new Vector3(300, 0, 0);
		Host.Seconds(1);
		Assert.True(gm.EsDeNoche);
		Assert.Equal("Noche", RenderSettings.skybox.name);
		Assert.True(En<Light>("Farola").intensity > 0);
	}

	[Fact]
	public void El_viento_cambia_y_colorea_las_hojas()
	{
		Granja();
		Assert.Equal(VientoManager.cols[0].g, En<Renderer>("Hoja1").material.color.g);
		Assert.Equal(-0.2f, Host.Find("Hoja1").transform.localPosition.z);
		Assert.Equal(Vector2.zero, VientoManager.viento);
		Host.Seconds(5);
		Assert.NotEqual(Vector2.zero, VientoManager.viento);
	}

	[Fact]
	public void Las_ruedas_y_los_rodillos_paran_en_su_cifra()
	{
		Granja();
		Host.Seconds(0.5f);
		Assert.True(En<ContManager>("ContManager").Puntos > 124);
		// ContManager is disabled before Rueda1 is turned by hand. ira settles the wheel at 360 −
		// 36·digit degrees, so 3 gives 252 and 5 gives 180.
		En<ContManager>("ContManager").enabled = false;
		En<Rueda>("Rueda1").ira(3, 1);
		Host.Seconds(5);
		Assert.Equal(360 - 3 * 36, Host.Find("Rueda1").transform.eulerAngles.z, 1);
		En<Rueda>("Rueda1").ira(5, 0);
		Host.Seconds(5);
		Assert.Equal(360 - 5 * 36, Host.Find("Rueda1").transform.eulerAngles.z, 1);
		// With 2 as second argument the wheel is still moving after one second, even though it
		// already shows 5, and it is back at 180 five seconds later.
		En<Rueda>("Rueda1").ira(5, 2);
		Host.Seconds(1);
		Assert.NotEqual(360 - 5 * 36, Host.Find("Rueda1").transform.eulerAngles.z, 1);
		Host.Seconds(5);
		Assert.Equal(360 - 5 * 36, Host.Find("Rueda1").transform.eulerAngles.z, 1);
		Guicont g = En<Guicont>("Guicont");
		g.Ira(0, 3, 0, 0);
		Host.Seconds(5);
		// scrollPosition is private, so the test reads it through reflection.
		Vector2[] rodillos = (Vector2[])typeof(Guicont).GetField("scrollPosition", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(g);
		Assert.Equal(350, rodillos[0].y);
		Assert.Contains("$", GUI.Textos);
	}

	[Fact]
	public void La_ruleta_se_para_con_un_resultado()
	{
		Granja();
		Host.Find("Ruleta").SendMessage("Lanza", 300f);
		Host.Seconds(5);
		Assert.Contains(Host.Log, l => l.StartsWith("Resultado: "));
	}

	[Fact]
	public void La_pantalla_ajusta_planos_vista_y_colas()
	{
		Granja();
		// Expected width is 2·tan 30°·1080/1920 ≈ 1.1547·0.5625 ≈ 0.6495. Franja's x scale must be
		// that over 1.4 (≈ 0.4639) and Fondo's a tenth of it (≈ 0.0650).
		float ancho = 2 * Mathf.Tan(30 * Mathf.Deg2Rad) * 1080 / 1920;
		Assert.Equal(ancho / 1.4f, Host.Find("Franja").transform.localScale.x, 4);
		Assert.Equal(ancho * 0.1f, Host.Find("Fondo").transform.localScale.x, 4);
		Rect r = En<Camera>("CamaraViewport").rect;
		// The viewport rect must be centred horizontally and cover only part of the height.
		Assert.Equal(0.5f, r.x + r.width / 2, 3);
		Assert.True(r.height > 0 && r.height < 1);
		Assert.Equal(3000, En<Renderer>("Agua").material.renderQueue);
	}

	[Fact]
	public void Primera_persona_saca_los_sticks_a_los_dos_segundos()
	{
		Granja();
		Assert.False(Activo("Stick1"));
		Host.Seconds(2.1f);
		Assert.True(Activo("Stick1") && Activo("Stick2"));
	}

	[Fact]
	public void Los_rotores_giran_segun_su_velocidad_y_el_hud_muestra_el_idioma()
	{
		Granja();
		string[] rotores = { "Helice", "Molino", "IconoNGUI", "IconoCanna" };
		// Angles are sampled one second apart, so each difference is degrees per second. Helice
		// turns 90 about z and Molino 10 about y, and the two icons turn 30 and 45. Mathf.Repeat
		// brings the icon differences back into 0–360, because eulerAngles wrap and a difference
		// taken across the wrap turns negative.
		Vector3[] antes = rotores.Select(r => Host.Find(r).transform.eulerAngles).ToArray();
		Host.Seconds(1);
		Vector3[] giro = rotores.Select((r, i) => Host.Find(r).transform.eulerAngles - antes[i]).ToArray();
		Assert.Equal(90, giro[0].z, 2);
		Assert.Equal(10, giro[1].y, 2);
		Assert.Equal(30, Mathf.Repeat(giro[2].y, 360), 2);
		Assert.Equal(45, Mathf.Repeat(giro[3].z, 360), 2);
		Assert.Equal("English", En<Text>("HUDFPS").text);
		Assert.Contains("rango: 12", Host.Log);
	}

	[Fact]
	public void Compartir_pasa_el_texto_a_la_hoja_del_movil()
	{
		new TwitterSharing().SendByTwitter("Mi granja");
		Assert.Contains("ShareText: [] Mi granja", Host.Log);
	}
}

public class TutorialTests : Escena
{
	[Fact]
	public void Del_paso_0_al_7_con_las_compras_una_vez_por_instalacion()
	{
		// With the flag unset the tutorial runs. After 36 seconds it is expected at step 1, and a
		// tap at (1000, 1900) moves it to step 2.
		Granja(tutorial: true);
		Assert.True(scroll.InTuto);
		Host.Seconds(36);
		Assert.Equal(1, scroll.InTutoStep);
		Host.Tap(1000, 1900);
		Assert.Equal(2, scroll.InTutoStep);
		// Clicking Cose1 buys one crop of type 1, jumps the tutorial from step 2 to step 4 and
		// raises the income to 5.
		Host.Find("Cose1").SendMessage("OnClick");
		Host.Frame();
		Assert.Equal(4, scroll.InTutoStep);
		Assert.Equal(1, GameManager.CosechasTipo[1]);
		Assert.Equal("5", GameManager.DineroSegundo);
		Host.Seconds(16);
		Assert.Equal(5, scroll.InTutoStep);
		Host.Tap(1000, 1900);
		Assert.True(Activo("PaginaCurrantes") && !Activo("PaginaCosechas"));
		Host.Find("Curr0").SendMessage("OnClick");
		Host.Frame();
		// Clicking Curr0 ends the tutorial and saves Tutorial as 1, so the scene reloaded below
		// shows neither the Tutorial object nor step 0.
		Assert.False(scroll.InTuto);
		Assert.Equal(1, PlayerPrefs.GetInt("Tutorial"));
		Assert.Equal("Tutorial complete!", En<TextMesh>("Mensaje").text);

		Host.LoadScene(2);
		Host.Frame();
		Assert.False(Activo("Tutorial"));
		Assert.False(Host.Find("Paso0").activeSelf);
	}

	[Fact]
	public void Sin_dinero_no_se_compra_y_sale_el_aviso()
	{
		// Money starts at 0 after Escena's reset, so the type-2 crop priced 8000 can't be bought.
		// The warning shows, and the count and price stay unchanged.
		Granja();
		Host.Find("Menu").SetActive(true);
		Host.Find("Cose2").SendMessage("OnClick");
		Assert.True(Activo("Sindinero"));
		Assert.False(Activo("Comprado"));
		Assert.Equal(0, GameManager.CosechasTipo[2]);
		Assert.Equal("8000", GameManager.PrecioSemilla[2]);
	}
}
