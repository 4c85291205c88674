/*
 * Loads one language's interface texts from a text resource into static string fields, and looks
 * them up by name. At Awake, CargaIdioma picks a resource from the device's system language,
 * splits its text on '#', and fills each field from a fixed position, so the field order and the
 * file's entry order must agree. Damekey then takes a field's name as a string, returns the loaded
 * text, expands escape sequences and drops the trailing line end. The fields are static and
 * shared, so for a known name Damekey returns empty text until CargaIdioma has run, and each later
 * CargaIdioma call overwrites the fields.
 */
using UnityEngine;

using System;
using System.Collections.Generic;


/// <summary>
/// A MonoBehaviour so that Unity calls Awake when an object carrying it loads. The texts and both
/// lookup methods are static, so any code can use them without a reference to that object.
/// </summary>
public class IdiomaManager : MonoBehaviour
{
	/// <summary>
	/// These are instance fields. Neither CargaIdioma nor Damekey reads them: the language comes
	/// only from Application.systemLanguage.
	/// </summary>
	public string Idioma = string.Empty;
	public List<string> Idiomas = new List<string>();
		#region Fields
		/// <summary>
		/// Static texts for the current language, each string.Empty until CargaIdioma fills it from
		/// one fixed segment of the resource. A field keeps everything between the entry's first
		/// '=' and the next '=' or '#', including the line end. Only Damekey removes that line end,
		/// so code that reads a field directly gets the text with its line end still attached.
		/// </summary>
		public static string Nivel = string.Empty;
		public static string Capacidad = string.Empty;
		public static string Currantes = string.Empty;
		public static string Vehiculos = string.Empty;
		public static string coche = string.Empty;
		public static string furgoneta = string.Empty;
		public static string camion = string.Empty;
		public static string lancha = string.Empty;
		public static string avion = string.Empty;
		public static string helicoptero = string.Empty;
		public static string Dios = string.Empty;
		public static string Almacen = string.Empty;
		public static string Currante = string.Empty;
		public static string No_tienes_suficiente_dinero = string.Empty;
		public static string No_puedes_comprar = string.Empty;
		public static string si_no_tienes = string.Empty;
		public static string Compra_plantas_descripcion = string.Empty;
		public static string Compra_transportes_descripcion = string.Empty;
		public static string Contrata_currantes_y_Almacen_descripcion = string.Empty;
		public static string Mejora_tus_capacidades_divinas = string.Empty;
		public static string Opciones_extra = string.Empty;
		public static string Precio = string.Empty;
		public static string Beneficio = string.Empty;
		public static string EstasSeguroReset = string.Empty;
		public static string Si = string.Empty;
		public static string No = string.Empty;
		public static string Publicidad = string.Empty;
		public static string Recoge_Almacen_Descripcion = string.Empty;
		public static string Desliza_Descripcion = string.Empty;
		public static string Maximo_Alcanzado = string.Empty;
		public static string No_Puedes_comprar_helicoptero = string.Empty;
		public static string Menu_Sub_pestanas = string.Empty;
		public static string avion_Bimotor = string.Empty;
		public static string avion_Trimotor = string.Empty;
		public static string avion_pesado = string.Empty;
		public static string Visita_Vecino = string.Empty;
		public static string Hacerte_loca = string.Empty;
		public static string Invitar = string.Empty;
		public static string Tirar_tejos = string.Empty;
		public static string Reducir_a = string.Empty;
		public static string Aceptar_condena = string.Empty;
		public static string Usar_condonacion = string.Empty;
		public static string No_hay_video = string.Empty;
		public static string almacen_50 = string.Empty;
		public static string trabajadores_50 = string.Empty;
		public static string transportes_50 = string.Empty;
		public static string cosechas_50 = string.Empty;
		public static string Queman_cosechas_50 = string.Empty;
		public static string Roban_transportes_50 = string.Empty;
		public static string Roban_Dinero_50 = string.Empty;
		public static string Contrata_esponsor = string.Empty;
		public static string Contrata_esponsor_desc = string.Empty;
		public static string Dobla_dinero = string.Empty;
		public static string Dobla_dinero_desc = string.Empty;
		public static string Condonaciones_x5 = string.Empty;
		public static string Condonaciones_x5_desc = string.Empty;
		public static string Dinero_atope = string.Empty;
		public static string Dinero_atope_desc = string.Empty;
		public static string Reset = string.Empty;
		public static string Reset_desc = string.Empty;
		public static string Facebook_desc = string.Empty;
		public static string Twitter_desc = string.Empty;
		public static string Recomendar = string.Empty;
		public static string Recomendar_desc = string.Empty;
		public static string Soporte = string.Empty;
		public static string Soporte_desc = string.Empty;
		public static string gratis = string.Empty;
		public static string Valoranos = string.Empty;
		public static string Valoranos_desc = string.Empty;
		public static string Mas_juegos = string.Empty;
		public static string Mas_juegos_desc = string.Empty;
		public static string Sonido = string.Empty;
		public static string Sonido_desc = string.Empty;
		public static string Musica = string.Empty;
		public static string Musica_desc = string.Empty;
		public static string Politico_Me_invitas = string.Empty;
		public static string policia_intro = string.Empty;
		public static string Primo_intro = string.Empty;
		public static string Primo_colegas_intro = string.Empty;
		public static string Rasta_intro = string.Empty;
		public static string Rasta_colegas_intro = string.Empty;
		public static string No_amor_tanto_hippie = string.Empty;
		public static string No_amor_tanto_primo = string.Empty;
		public static string Multa_Dinero_50 = string.Empty;
		public static string Tutorial_Paso_0 = string.Empty;
		public static string Tutorial_Paso_1 = string.Empty;
		public static string Tutorial_Paso_2 = string.Empty;
		public static string Tutorial_Paso_4 = string.Empty;
		public static string Tutorial_Paso_5 = string.Empty;
		public static string Tutorial_Paso_6 = string.Empty;
		public static string Toca_para_continuar = string.Empty;
		public static string Notificaciones = string.Empty;
		public static string Notificaciones_desc = string.Empty;
		public static string Impulso_En_Efectivo = string.Empty;
		public static string Impulso_En_Efectivo_Desc = string.Empty;
		public static string Notificacion_Titulo = string.Empty;
		public static string Notificacion_Desc = string.Empty;
		public static string Share_Largo = string.Empty;
		public static string Share_Corto = string.Empty;
		public static string Facobook_2_Desc = string.Empty;
		public static string Politico_favor = string.Empty;
		public static string Parece_que_le_gusta_se_queda = string.Empty;
		public static string Parece_que_les_gusta_se_quedan = string.Empty;
		public static string Parece_que_le_gusta = string.Empty;
		public static string Parece_que_le_gusta_sabe_a_poco = string.Empty;
		public static string Amigos_protegen = string.Empty;
		public static string leaderboard = string.Empty;
		public static string leaderboard_desc = string.Empty;
		public static string Segundo = string.Empty;
		public static string Hora = string.Empty;
		public static string Al_deslizar = string.Empty;
		public static string Ya_puedes_comprar_Almacen = string.Empty;
		public static string Ya_puedes_comprar_Coche = string.Empty;
		public static string Ya_puedes_comprar_Capacidades = string.Empty;
		public static string Aviso_Contrata_Sponsor = string.Empty;
		public static string Cargando = string.Empty;
		public static string Compartir = string.Empty;
		public static string Calidad = string.Empty;
		public static string Cambiar_Calidad = string.Empty;
		public static string Torneo = string.Empty;
		public static string Dias = string.Empty;
		public static string Dia = string.Empty;
		public static string torneo_empieza = string.Empty;
		public static string torneo_termina = string.Empty;
		public static string Tiempo = string.Empty;
		public static string Segundos = string.Empty;
		public static string Que_Quieres_Hacer = string.Empty;
		public static string Comprar = string.Empty;
		public static string Cancelar = string.Empty;
		public static string Tienes_Visita_Desc = string.Empty;
		public static string Novato = string.Empty;
		public static string Junior = string.Empty;
		public static string Amateur = string.Empty;
		public static string Profesional = string.Empty;
		public static string Experto = string.Empty;
		public static string Instructor = string.Empty;
		public static string Campeon = string.Empty;
		public static string Super_Estrella = string.Empty;
		public static string Leyenda = string.Empty;
		public static string Jedi = string.Empty;
		public static string Bob_Marley = string.Empty;
		public static string Felicidades = string.Empty;
		public static string Nuevo_logro_conseguido = string.Empty;
		public static string Rango_Logro = string.Empty;
		public static string Review_titulo = string.Empty;
		public static string Review_Desc = string.Empty;
		public static string Fin_tuto = string.Empty;
		public static string Barco = string.Empty;
		public static string Barco_Grande = string.Empty;
		public static string Submarino = string.Empty;
		public static string Antena = string.Empty;
		public static string Auto_Riego = string.Empty;
		public static string Salir = string.Empty;
		public static string Sin_condonaciones = string.Empty;
		public static string PromocodeFB = string.Empty;
		public static string Primo_te_protege = string.Empty;

	/// <summary>
	/// These texts are loaded from segments 157 to 173, right after the block above. Damekey looks
	/// them up the same way.
	/// </summary>
	public static string presentacionChicaSexy = string.Empty;
	public static string chicaAceptaBesito1 = string.Empty;
	public static string chicaAceptaBesito2 = string.Empty;
	public static string chicaNoAceptaBesito = string.Empty;
	public static string polveteMalo1 = string.Empty;
	public static string polveteMalo2 = string.Empty;
	public static string polveteBueno1 = string.Empty;
	public static string polveteBueno2 = string.Empty;
	public static string chicaNoQuiereFumar = string.Empty;
	public static string chicaDecepcionada = string.Empty;
	public static string presentacionChicasSexys = string.Empty;
	public static string fraseFinal1 = string.Empty;
	public static string fraseFinal2 = string.Empty;
	public static string tutoPoli = string.Empty;
	public static string tutoCaravanaNormal = string.Empty;
	public static string tutoCaravanaInversa = string.Empty;
	public static string NoPuedesAndar = string.Empty;


		#endregion
		#region Unity Methods
		/// <summary>
		/// Loads the texts when this component awakes, so scripts that read the fields in their own
		/// Start see them filled. Scripts that read them in their own Awake may run first, because
		/// Unity does not fix the Awake order across objects unless a script execution order is
		/// set.
		/// </summary>
		void Awake()
		{
				CargaIdioma();
	
		}


		/// <summary>
		/// Empty. The texts load only in Awake, so a change of system language while the game runs
		/// is picked up only if CargaIdioma is called again.
		/// </summary>
		void Update()
		{
				
		}
		#endregion
		/// <summary>
		/// Public and static, so it can be called again to reload. Each call reads the system
		/// language anew and reassigns every field in segment order. If an exception stops it
		/// partway (missing resource, too few segments, an entry without '='), the fields already
		/// assigned hold the new language and the rest keep their old values.
		/// </summary>
		public static void CargaIdioma()
		{
			string language;
			TextAsset TA=new TextAsset();
		
			// Application.systemLanguage is the SystemLanguage enum, so ToString gives its member
			// name, such as "Spanish" or "English". The branches below compare that name exactly.
			language = Application.systemLanguage.ToString(); //Get the system language //Muestra el idioma que tiene el movil
			
			// Spanish and Catalan both load castellano. Any language not listed, for example
			// Chinese, reaches the final else and gets ingles, the same resource as English.
			if(language=="Spanish"){
				
				// Resources.Load finds the asset by name, without extension, inside a Resources
				// folder, and returns null when none exists. In that case TA is null and TA.text
				// below throws NullReferenceException.
				TA =(TextAsset)Resources.Load("castellano") as TextAsset;	
			}else if(language=="Catalan"){
				
				TA =(TextAsset)Resources.Load("castellano") as TextAsset;	
			}else if(language=="English"){
				
				TA =(TextAsset)Resources.Load("ingles") as TextAsset;	
			}else if(language=="Portuguese"){
				
				TA =(TextAsset)Resources.Load("portugues") as TextAsset;	
			}else if(language=="French"){
				
				TA =(TextAsset)Resources.Load("frances") as TextAsset;	
			}else if(language=="German"){
				
				TA =(TextAsset)Resources.Load("aleman") as TextAsset;	
			}else if(language=="Japanese"){
				
				TA =(TextAsset)Resources.Load("japones") as TextAsset;	
			}else if(language=="Italian"){
				TA =(TextAsset)Resources.Load("italiano") as TextAsset;	
			}else{
				// Because the fallback and English share ingles, a missing ingles resource breaks
				// every language that is not listed above.
				TA =(TextAsset)Resources.Load("ingles") as TextAsset;
				
			}
			
			string alltexts=TA.text.Replace("\n", "\n");
			// '#' separates entries, and "#"[0] is that same character as a char. Segment 0 is
			// whatever comes before the first '#' and is never read, so the first text is segment
			// 1. For example, "x#Nivel=Level\n#Capacidad=Cap\n" splits into "x", "Nivel=Level\n"
			// and "Capacidad=Cap\n". The array needs at least 174 elements, or an index below
			// throws IndexOutOfRangeException.
			string[] Tablastring = alltexts.Split("#"[0]);
			
			// Each entry is split on '=' and element 1 is kept: for "Nivel=Level\n" that is
			// "Level\n". The name before '=' is never compared, so only the position decides which
			// field an entry fills. A text containing '=' is cut there ("a=b=c" gives "b"), and an
			// entry with no '=' throws IndexOutOfRangeException.
			Nivel = Tablastring[1].Split('=')[1];
			Capacidad = Tablastring[2].Split('=')[1];
			Currantes = Tablastring[3].Split('=')[1];
			Vehiculos = Tablastring[4].Split('=')[1];
			coche = Tablastring[5].Split('=')[1];
			furgoneta = Tablastring[6].Split('=')[1];
			camion = Tablastring[7].Split('=')[1];
			lancha = Tablastring[8].Split('=')[1];
			avion = Tablastring[9].Split('=')[1];
			helicoptero = Tablastring[10].Split('=')[1];
			Dios = Tablastring[11].Split('=')[1];
			Almacen = Tablastring[12].Split('=')[1];
			Currante = Tablastring[13].Split('=')[1];
			No_tienes_suficiente_dinero = Tablastring[14].Split('=')[1];
			No_puedes_comprar = Tablastring[15].Split('=')[1];
			si_no_tienes = Tablastring[16].Split('=')[1];
			Compra_plantas_descripcion = Tablastring[17].Split('=')[1];
			Compra_transportes_descripcion = Tablastring[18].Split('=')[1];
			Contrata_currantes_y_Almacen_descripcion = Tablastring[19].Split('=')[1];
			Mejora_tus_capacidades_divinas = Tablastring[20].Split('=')[1];
			Opciones_extra = Tablastring[21].Split('=')[1];
			Precio = Tablastring[22].Split('=')[1];
			Beneficio = Tablastring[23].Split('=')[1];
			EstasSeguroReset = Tablastring[24].Split('=')[1];
			Si = Tablastring[25].Split('=')[1];
			No = Tablastring[26].Split('=')[1];
			Publicidad = Tablastring[27].Split('=')[1];
			Recoge_Almacen_Descripcion = Tablastring[28].Split('=')[1];
			Desliza_Descripcion = Tablastring[29].Split('=')[1];
			Maximo_Alcanzado = Tablastring[30].Split('=')[1];
			No_Puedes_comprar_helicoptero = Tablastring[31].Split('=')[1];
			Menu_Sub_pestanas = Tablastring[32].Split('=')[1];
			avion_Bimotor = Tablastring[33].Split('=')[1];
			avion_Trimotor = Tablastring[34].Split('=')[1];
			avion_pesado = Tablastring[35].Split('=')[1];
			Visita_Vecino = Tablastring[36].Split('=')[1];
			Hacerte_loca = Tablastring[37].Split('=')[1];
			Invitar = Tablastring[38].Split('=')[1];
			Tirar_tejos = Tablastring[39].Split('=')[1];
			Reducir_a = Tablastring[40].Split('=')[1];
			Aceptar_condena = Tablastring[41].Split('=')[1];
			Usar_condonacion = Tablastring[42].Split('=')[1];
			No_hay_video = Tablastring[43].Split('=')[1];
			almacen_50 = Tablastring[44].Split('=')[1];
			trabajadores_50 = Tablastring[45].Split('=')[1];
			transportes_50 = Tablastring[46].Split('=')[1];
			cosechas_50 = Tablastring[47].Split('=')[1];
			Queman_cosechas_50 = Tablastring[48].Split('=')[1];
			Roban_transportes_50 = Tablastring[49].Split('=')[1];
			Roban_Dinero_50 = Tablastring[50].Split('=')[1];
			Contrata_esponsor = Tablastring[51].Split('=')[1];
			Contrata_esponsor_desc = Tablastring[52].Split('=')[1];
			Dobla_dinero = Tablastring[53].Split('=')[1];
			Dobla_dinero_desc = Tablastring[54].Split('=')[1];
			Condonaciones_x5 = Tablastring[55].Split('=')[1];
			Condonaciones_x5_desc = Tablastring[56].Split('=')[1];
			Dinero_atope = Tablastring[57].Split('=')[1];
			Dinero_atope_desc = Tablastring[58].Split('=')[1];
			Reset = Tablastring[59].Split('=')[1];
			Reset_desc = Tablastring[60].Split('=')[1];
			Facebook_desc = Tablastring[61].Split('=')[1];
			Twitter_desc = Tablastring[62].Split('=')[1];
			Recomendar = Tablastring[63].Split('=')[1];
			Recomendar_desc = Tablastring[64].Split('=')[1];
			Soporte = Tablastring[65].Split('=')[1];
			Soporte_desc = Tablastring[66].Split('=')[1];
			gratis = Tablastring[67].Split('=')[1];
			Valoranos = Tablastring[68].Split('=')[1];
			Valoranos_desc = Tablastring[69].Split('=')[1];
			Mas_juegos = Tablastring[70].Split('=')[1];
			Mas_juegos_desc = Tablastring[71].Split('=')[1];
			Sonido = Tablastring[72].Split('=')[1];
			Sonido_desc = Tablastring[73].Split('=')[1];
			Musica = Tablastring[74].Split('=')[1];
			Musica_desc = Tablastring[75].Split('=')[1];
			Politico_Me_invitas = Tablastring[76].Split('=')[1];
			policia_intro = Tablastring[77].Split('=')[1];
			Primo_intro = Tablastring[78].Split('=')[1];
			Primo_colegas_intro = Tablastring[79].Split('=')[1];
			Rasta_intro = Tablastring[80].Split('=')[1];
			Rasta_colegas_intro = Tablastring[81].Split('=')[1];
			No_amor_tanto_hippie = Tablastring[82].Split('=')[1];
			No_amor_tanto_primo = Tablastring[83].Split('=')[1];
			Multa_Dinero_50 = Tablastring[84].Split('=')[1];
			Tutorial_Paso_0 = Tablastring[85].Split('=')[1];
			Tutorial_Paso_1 = Tablastring[86].Split('=')[1];
			Tutorial_Paso_2 = Tablastring[87].Split('=')[1];
			// The number in a field name is not its position. Tutorial_Paso_4 reads segment 88,
			// right after Tutorial_Paso_2 at 87, so a resource must follow this sequence rather
			// than the step numbers.
			Tutorial_Paso_4 = Tablastring[88].Split('=')[1];
			Tutorial_Paso_5 = Tablastring[89].Split('=')[1];
			Tutorial_Paso_6 = Tablastring[90].Split('=')[1];
			Toca_para_continuar = Tablastring[91].Split('=')[1];
			Notificaciones = Tablastring[92].Split('=')[1];
			Notificaciones_desc = Tablastring[93].Split('=')[1];
			Impulso_En_Efectivo = Tablastring[94].Split('=')[1];
			Impulso_En_Efectivo_Desc = Tablastring[95].Split('=')[1];
			Notificacion_Titulo = Tablastring[96].Split('=')[1];
			Notificacion_Desc = Tablastring[97].Split('=')[1];
			Share_Largo = Tablastring[98].Split('=')[1];
			Share_Corto = Tablastring[99].Split('=')[1];
			Facobook_2_Desc = Tablastring[100].Split('=')[1];
			Politico_favor = Tablastring[101].Split('=')[1];
			Parece_que_le_gusta_se_queda = Tablastring[102].Split('=')[1];
			Parece_que_les_gusta_se_quedan = Tablastring[103].Split('=')[1];
			Parece_que_le_gusta = Tablastring[104].Split('=')[1];
			Parece_que_le_gusta_sabe_a_poco = Tablastring[105].Split('=')[1];
			Amigos_protegen = Tablastring[106].Split('=')[1];
			leaderboard = Tablastring[107].Split('=')[1];
			leaderboard_desc = Tablastring[108].Split('=')[1];
			Segundo = Tablastring[109].Split('=')[1];
			Hora = Tablastring[110].Split('=')[1];
			Al_deslizar = Tablastring[111].Split('=')[1];
			Ya_puedes_comprar_Almacen = Tablastring[112].Split('=')[1];
			Ya_puedes_comprar_Coche = Tablastring[113].Split('=')[1];
			Ya_puedes_comprar_Capacidades = Tablastring[114].Split('=')[1];
			Aviso_Contrata_Sponsor = Tablastring[115].Split('=')[1];
			Cargando = Tablastring[116].Split('=')[1];
			Compartir = Tablastring[117].Split('=')[1];
			Calidad = Tablastring[118].Split('=')[1];
			Cambiar_Calidad = Tablastring[119].Split('=')[1];
			Torneo = Tablastring[120].Split('=')[1];
			Dias = Tablastring[121].Split('=')[1];
			Dia = Tablastring[122].Split('=')[1];
			torneo_empieza = Tablastring[123].Split('=')[1];
			torneo_termina = Tablastring[124].Split('=')[1];
			Tiempo = Tablastring[125].Split('=')[1];
			Segundos = Tablastring[126].Split('=')[1];
			Que_Quieres_Hacer = Tablastring[127].Split('=')[1];
			Comprar = Tablastring[128].Split('=')[1];
			Cancelar = Tablastring[129].Split('=')[1];
			Tienes_Visita_Desc = Tablastring[130].Split('=')[1];
			Novato = Tablastring[131].Split('=')[1];
			Junior = Tablastring[132].Split('=')[1];
			Amateur = Tablastring[133].Split('=')[1];
			Profesional = Tablastring[134].Split('=')[1];
			Experto = Tablastring[135].Split('=')[1];
			Instructor = Tablastring[136].Split('=')[1];
			Campeon = Tablastring[137].Split('=')[1];
			Super_Estrella = Tablastring[138].Split('=')[1];
			Leyenda = Tablastring[139].Split('=')[1];
			Jedi = Tablastring[140].Split('=')[1];
			Bob_Marley = Tablastring[141].Split('=')[1];
			Felicidades = Tablastring[142].Split('=')[1];
			Nuevo_logro_conseguido = Tablastring[143].Split('=')[1];
			Rango_Logro = Tablastring[144].Split('=')[1];
			Review_titulo = Tablastring[145].Split('=')[1];
			Review_Desc = Tablastring[146].Split('=')[1];
			Fin_tuto = Tablastring[147].Split('=')[1];
			Barco = Tablastring[148].Split('=')[1];
			Barco_Grande = Tablastring[149].Split('=')[1];
			Submarino = Tablastring[150].Split('=')[1];
			Antena = Tablastring[151].Split('=')[1];
			Auto_Riego = Tablastring[152].Split('=')[1];
			Salir = Tablastring[153].Split('=')[1];
			Sin_condonaciones = Tablastring[154].Split('=')[1];
			PromocodeFB = Tablastring[155].Split('=')[1];
			Primo_te_protege = Tablastring[156].Split('=')[1];
			
		    // To add a text, append a field, an assignment with the next index, 174, a matching
		    // test in Damekey, and an entry at that position in every resource this method can
		    // load, since all of them are read with the same indexes.
		    presentacionChicaSexy = Tablastring[157].Split('=')[1];
		    chicaAceptaBesito1 = Tablastring[158].Split('=')[1];
		    chicaAceptaBesito2 = Tablastring[159].Split('=')[1];
		    chicaNoAceptaBesito = Tablastring[160].Split('=')[1];
		    polveteMalo1 = Tablastring[161].Split('=')[1];
		    polveteMalo2 = Tablastring[162].Split('=')[1];
		    polveteBueno1 = Tablastring[163].Split('=')[1];
		    polveteBueno2 = Tablastring[164].Split('=')[1];
		    chicaNoQuiereFumar = Tablastring[165].Split('=')[1];
		    chicaDecepcionada = Tablastring[166].Split('=')[1];
		    presentacionChicasSexys = Tablastring[167].Split('=')[1];
		    fraseFinal1 = Tablastring[168].Split('=')[1];
		    fraseFinal2 = Tablastring[169].Split('=')[1];
		    tutoPoli = Tablastring[170].Split('=')[1];
		    tutoCaravanaNormal = Tablastring[171].Split('=')[1];
		    tutoCaravanaInversa = Tablastring[172].Split('=')[1];
		    // This is the highest index read, so with this line a resource must give at least 174
		    // segments after splitting on '#'.
		    NoPuedesAndar = Tablastring[173].Split('=')[1];

		}

	/// <summary>
	/// Takes a field name as a string and returns that field's current text. Matching is by ==, so
	/// it is exact and case-sensitive: "nivel" does not match Nivel. It never reads the resource,
	/// only the fields as the last CargaIdioma left them. A null k passes every test and then
	/// throws NullReferenceException at the first k.Replace.
	/// </summary>
	public static string Damekey(string k){
			// Keeps the name as passed, so the final check can tell a replaced text from a name
			// that matched nothing.
			string clave=k;
			// These are separate ifs, not an else-if chain, so every test runs and each sees k as
			// changed by the ones before. Key names contain no line break, so while loaded texts
			// keep their trailing line end, none can equal a later key name, and at most one test
			// matches.
			if(k=="Nivel"){
				
				k=Nivel;
			}
			if(k=="Capacidad"){
				
				k=Capacidad;
			}
			if(k=="Currantes"){
				
				k=Currantes;
			}
			if(k=="Vehiculos"){
				
				k=Vehiculos;
			}
			if(k=="coche"){
				
				k=coche;
			}
			if(k=="furgoneta"){
				
				k=furgoneta;
			}
			if(k=="camion"){
				
				k=camion;
			}
			if(k=="lancha"){
				
				k=lancha;
			}
			if(k=="avion"){
				
				k=avion;
			}
			if(k=="helicoptero"){
				
				k=helicoptero;
			}
			if(k=="Dios"){
				
				k=Dios;
			}
			if(k=="Almacen"){
				
				k=Almacen;
			}
			if(k=="Currante"){
				
				k=Currante;
			}
			if(k=="No_tienes_suficiente_dinero"){
				
				k=No_tienes_suficiente_dinero;
			}
			if(k=="No_puedes_comprar"){
				
				k=No_puedes_comprar;
			}
			if(k=="si_no_tienes"){
				
				k=si_no_tienes;
			}
			if(k=="Compra_plantas_descripcion"){
				
				k=Compra_plantas_descripcion;
			}
			if(k=="Compra_transportes_descripcion"){
				
				k=Compra_transportes_descripcion;
			}
			if(k=="Contrata_currantes_y_Almacen_descripcion"){
				
				k=Contrata_currantes_y_Almacen_descripcion;
			}
			if(k=="Mejora_tus_capacidades_divinas"){
				
				k=Mejora_tus_capacidades_divinas;
			}
			if(k=="Opciones_extra"){
				
				k=Opciones_extra;
			}
			if(k=="Precio"){
				
				k=Precio;
			}
			if(k=="Beneficio"){
				
				k=Beneficio;
			}
			if(k=="EstasSeguroReset"){
				
				k=EstasSeguroReset;
			}
			if(k=="Si"){
				
				k=Si;
			}
			if(k=="No"){
				
				k=No;
			}
			if(k=="Publicidad"){
				
				k=Publicidad;
			}
			if(k=="Recoge_Almacen_Descripcion"){
				
				k=Recoge_Almacen_Descripcion;
			}
			if(k=="Desliza_Descripcion"){
				
				k=Desliza_Descripcion;
			}
			if(k=="Maximo_Alcanzado"){
				
				k=Maximo_Alcanzado;
			}
			if(k=="No_Puedes_comprar_helicoptero"){
				
				k=No_Puedes_comprar_helicoptero;
			}
			if(k=="Menu_Sub_pestanas"){
				
				k=Menu_Sub_pestanas;
			}
			if(k=="avion_Bimotor"){
				
				k=avion_Bimotor;
			}
			if(k=="avion_Trimotor"){
				
				k=avion_Trimotor;
			}
			if(k=="avion_pesado"){
				
				k=avion_pesado;
			}
			if(k=="Visita_Vecino"){
				
				k=Visita_Vecino;
			}
			if(k=="Hacerte_loca"){
				
				k=Hacerte_loca;
			}
			if(k=="Invitar"){
				
				k=Invitar;
			}
			if(k=="Tirar_tejos"){
				
				k=Tirar_tejos;
			}
			if(k=="Reducir_a"){
				
				k=Reducir_a;
			}
			if(k=="Aceptar_condena"){
				
				k=Aceptar_condena;
			}
			if(k=="Usar_condonacion"){
				
				k=Usar_condonacion;
			}
			if(k=="No_hay_video"){
				
				k=No_hay_video;
			}
			if(k=="almacen_50"){
				
				k=almacen_50;
			}
			if(k=="trabajadores_50"){
				
				k=trabajadores_50;
			}
			if(k=="transportes_50"){
				
				k=transportes_50;
			}
			if(k=="cosechas_50"){
				
				k=cosechas_50;
			}
			if(k=="Queman_cosechas_50"){
				
				k=Queman_cosechas_50;
			}
			if(k=="Roban_transportes_50"){
				
				k=Roban_transportes_50;
			}
			if(k=="Roban_Dinero_50"){
				
				k=Roban_Dinero_50;
			}
			if(k=="Contrata_esponsor"){
				
				k=Contrata_esponsor;
			}
			if(k=="Contrata_esponsor_desc"){
				
				k=Contrata_esponsor_desc;
			}
			if(k=="Dobla_dinero"){
				
				k=Dobla_dinero;
			}
			if(k=="Dobla_dinero_desc"){
				
				k=Dobla_dinero_desc;
			}
			if(k=="Condonaciones_x5"){
				
				k=Condonaciones_x5;
			}
			if(k=="Condonaciones_x5_desc"){
				
				k=Condonaciones_x5_desc;
			}
			if(k=="Dinero_atope"){
				
				k=Dinero_atope;
			}
			if(k=="Dinero_atope_desc"){
				
				k=Dinero_atope_desc;
			}
			if(k=="Reset"){
				
				k=Reset;
			}
			if(k=="Reset_desc"){
				
				k=Reset_desc;
			}
			if(k=="Facebook_desc"){
				
				k=Facebook_desc;
			}
			if(k=="Twitter_desc"){
				
				k=Twitter_desc;
			}
			if(k=="Recomendar"){
				
				k=Recomendar;
			}
			if(k=="Recomendar_desc"){
				
				k=Recomendar_desc;
			}
			if(k=="Soporte"){
				
				k=Soporte;
			}
			if(k=="Soporte_desc"){
				
				k=Soporte_desc;
			}
			if(k=="gratis"){
				
				k=gratis;
			}
			if(k=="Valoranos"){
				
				k=Valoranos;
			}
			if(k=="Valoranos_desc"){
				
				k=Valoranos_desc;
			}
			if(k=="Mas_juegos"){
				
				k=Mas_juegos;
			}
			if(k=="Mas_juegos_desc"){
				
				k=Mas_juegos_desc;
			}
			if(k=="Sonido"){
				
				k=Sonido;
			}
			if(k=="Sonido_desc"){
				
				k=Sonido_desc;
			}
			if(k=="Musica"){
				
				k=Musica;
			}
			if(k=="Musica_desc"){
				
				k=Musica_desc;
			}
			if(k=="Politico_Me_invitas"){
				
				k=Politico_Me_invitas;
			}
			if(k=="policia_intro"){
				
				k=policia_intro;
			}
			if(k=="Primo_intro"){
				
				k=Primo_intro;
			}
			if(k=="Primo_colegas_intro"){
				
				k=Primo_colegas_intro;
			}
			if(k=="Rasta_intro"){
				
				k=Rasta_intro;
			}
			if(k=="Rasta_colegas_intro"){
				
				k=Rasta_colegas_intro;
			}
			if(k=="No_amor_tanto_hippie"){
				
				k=No_amor_tanto_hippie;
			}
			if(k=="No_amor_tanto_primo"){
				
				k=No_amor_tanto_primo;
			}
			if(k=="Multa_Dinero_50"){
				
				k=Multa_Dinero_50;
			}
			if(k=="Tutorial_Paso_0"){
				
				k=Tutorial_Paso_0;
			}
			if(k=="Tutorial_Paso_1"){
				
				k=Tutorial_Paso_1;
			}
			if(k=="Tutorial_Paso_2"){
				
				k=Tutorial_Paso_2;
			}
			if(k=="Tutorial_Paso_4"){
				
				k=Tutorial_Paso_4;
			}
			if(k=="Tutorial_Paso_5"){
				
				k=Tutorial_Paso_5;
			}
			if(k=="Tutorial_Paso_6"){
				
				k=Tutorial_Paso_6;
			}
			if(k=="Toca_para_continuar"){
				
				k=Toca_para_continuar;
			}
			if(k=="Notificaciones"){
				
				k=Notificaciones;
			}
			if(k=="Notificaciones_desc"){
				
				k=Notificaciones_desc;
			}
			if(k=="Impulso_En_Efectivo"){
				
				k=Impulso_En_Efectivo;
			}
			if(k=="Impulso_En_Efectivo_Desc"){
				
				k=Impulso_En_Efectivo_Desc;
			}
			if(k=="Notificacion_Titulo"){
				
				k=Notificacion_Titulo;
			}
			if(k=="Notificacion_Desc"){
				
				k=Notificacion_Desc;
			}
			if(k=="Share_Largo"){
				
				k=Share_Largo;
			}
			if(k=="Share_Corto"){
				
				k=Share_Corto;
			}
			if(k=="Facobook_2_Desc"){
				
				k=Facobook_2_Desc;
			}
			if(k=="Politico_favor"){
				
				k=Politico_favor;
			}
			if(k=="Parece_que_le_gusta_se_queda"){
				
				k=Parece_que_le_gusta_se_queda;
			}
			if(k=="Parece_que_les_gusta_se_quedan"){
				
				k=Parece_que_les_gusta_se_quedan;
			}
			if(k=="Parece_que_le_gusta"){
				
				k=Parece_que_le_gusta;
			}
			if(k=="Parece_que_le_gusta_sabe_a_poco"){
				
				k=Parece_que_le_gusta_sabe_a_poco;
			}
			if(k=="Amigos_protegen"){
				
				k=Amigos_protegen;
			}
			if(k=="leaderboard"){
				
				k=leaderboard;
			}
			if(k=="leaderboard_desc"){
				
				k=leaderboard_desc;
			}
			if(k=="Segundo"){
				
				k=Segundo;
			}
			if(k=="Hora"){
				
				k=Hora;
			}
			if(k=="Al_deslizar"){
				
				k=Al_deslizar;
			}
			if(k=="Ya_puedes_comprar_Almacen"){
				
				k=Ya_puedes_comprar_Almacen;
			}
			if(k=="Ya_puedes_comprar_Coche"){
				
				k=Ya_puedes_comprar_Coche;
			}
			if(k=="Ya_puedes_comprar_Capacidades"){
				
				k=Ya_puedes_comprar_Capacidades;
			}
			if(k=="Aviso_Contrata_Sponsor"){
				
				k=Aviso_Contrata_Sponsor;
			}
			if(k=="Cargando"){
				
				k=Cargando;
			}
			if(k=="Compartir"){
				
				k=Compartir;
			}
			if(k=="Calidad"){
				
				k=Calidad;
			}
			if(k=="Cambiar_Calidad"){
				
				k=Cambiar_Calidad;
			}
			if(k=="Torneo"){
				
				k=Torneo;
			}
			if(k=="Dias"){
				
				k=Dias;
			}
			if(k=="Dia"){
				
				k=Dia;
			}
			if(k=="torneo_empieza"){
				
				k=torneo_empieza;
			}
			if(k=="torneo_termina"){
				
				k=torneo_termina;
			}
			if(k=="Tiempo"){
				
				k=Tiempo;
			}
			if(k=="Segundos"){
				
				k=Segundos;
			}
			if(k=="Que_Quieres_Hacer"){
				
				k=Que_Quieres_Hacer;
			}
			if(k=="Comprar"){
				
				k=Comprar;
			}
			if(k=="Cancelar"){
				
				k=Cancelar;
			}
			if(k=="Tienes_Visita_Desc"){
				
				k=Tienes_Visita_Desc;
			}
			// Felicidades, Nuevo_logro_conseguido and Rango_Logro are tested here before the rank
			// names, while CargaIdioma loads them after. The order of tests in this method is
			// independent of segment order.
			if(k=="Felicidades"){
				
				k=Felicidades;
			}
			if(k=="Nuevo_logro_conseguido"){
				
				k=Nuevo_logro_conseguido;
			}
			if(k=="Rango_Logro"){
				
				k=Rango_Logro;
			}
			if(k=="Novato"){
				
				k=Novato;
			}
			if(k=="Junior"){
				
				k=Junior;
			}
			if(k=="Amateur"){
				
				k=Amateur;
			}
			if(k=="Profesional"){
				
				k=Profesional;
			}
			if(k=="Experto"){
				
				k=Experto;
			}
			if(k=="Instructor"){
				
				k=Instructor;
			}
			if(k=="Campeon"){
				
				k=Campeon;
			}
			if(k=="Super_Estrella"){
				
				k=Super_Estrella;
			}
			if(k=="Leyenda"){
				
				k=Leyenda;
			}
			if(k=="Jedi"){
				
				k=Jedi;
			}
			if(k=="Bob_Marley"){
				
				k=Bob_Marley;
			}
			if(k=="Review_titulo"){
				
				k=Review_titulo;
			}
			if(k=="Review_Desc"){
				
				k=Review_Desc;
			}
			if(k=="Fin_tuto"){
				
				// The Barco test shares a line with the closing brace above, but it is an
				// independent if like the others.
				k=Fin_tuto;
			}if(k=="Barco"){
				
				k=Barco;
			}
			if(k=="Barco_Grande"){
				
				k=Barco_Grande;
			}
			if(k=="Submarino"){
				
				k=Submarino;
			}
			if(k=="Antena"){
				
				k=Antena;
			}
			if(k=="Auto_Riego"){
				
				k=Auto_Riego;
			}
			if(k=="Salir"){
				
				k=Salir;
			}
			if(k=="Sin_condonaciones"){
				
				k=Sin_condonaciones;
			}
			if(k=="PromocodeFB"){
				
				k=PromocodeFB;
			}
			if(k=="Primo_te_protege"){
				
				k=Primo_te_protege;
			}
			
	// The texts from segments 157 to 173 are matched the same way, each by its exact field name.
	if(k=="presentacionChicaSexy"){			
				
				k=presentacionChicaSexy;
			}
	if(k=="chicaAceptaBesito1"){			
				
				k=chicaAceptaBesito1;
			}
	if(k=="chicaAceptaBesito2"){			
				
				k=chicaAceptaBesito2;
			}
	if(k=="chicaNoAceptaBesito"){			
				
				k=chicaNoAceptaBesito;
			}
	if(k=="polveteMalo1"){			
				
				k=polveteMalo1;
			}
	if(k=="polveteMalo2"){			
				
				k=polveteMalo2;
			}
	if(k=="polveteBueno1"){			
				
				k=polveteBueno1;
			}
	if(k=="polveteBueno2"){			
				
				k=polveteBueno2;
			}
	if(k=="chicaNoQuiereFumar"){			
				
				k=chicaNoQuiereFumar;
			}
	if(k=="chicaDecepcionada"){			
				
				k=chicaDecepcionada;
			}
	if(k=="presentacionChicasSexys"){			
				
				k=presentacionChicasSexys;
			}
	if(k=="fraseFinal1"){			
				
				k=fraseFinal1;
			}
	if(k=="fraseFinal2"){			
				
				k=fraseFinal2;
			}
			
			if(k=="tutoPoli"){
				
				k=tutoPoli;
			}	
			if(k=="tutoCaravanaNormal"){			
				
				k=tutoCaravanaNormal;
			}
			if(k=="tutoCaravanaInversa"){			
				
				k=tutoCaravanaInversa;
			}
			// This is the last test. From here on, k holds either a loaded text or the key exactly
			// as passed.
			if(k=="NoPuedesAndar"){			
				
				k=NoPuedesAndar;
			}
			

			// A resource writes a line break inside a text as the two characters backslash and n,
			// and this turns each pair into a real newline, so "One\\nTwo" becomes two lines. Both
			// replacements also run on a key that matched nothing. An unknown key containing
			// backslash-n or backslash-h therefore changes here, no longer equals clave, and loses
			// its last character below.
			k=k.Replace("\\n", "\n");
			// A stored text cannot hold '#', because CargaIdioma splits on it. A resource writes
			// backslash-h instead, and this turns it back into '#', so "A\\hB" becomes "A#B".
			k=k.Replace("\\h", "#");

		
		// A field that has not been loaded, or an entry with nothing after '=', is string.Empty.
		// Substring(0, -1) on it would throw ArgumentOutOfRangeException, so this check lets an
		// empty text come back empty, and a key that matched nothing comes back unchanged.
		if(k!=string.Empty && k!=clave){
			
			// Drops exactly one trailing character, meant to be the line end that the split in
			// CargaIdioma leaves before the next '#'. For example, "Abc\n" becomes "Abc". Only one
			// character goes, so if a file's lines end in two characters, one of them stays in the
			// text.
			k = k.Substring(0, k.Length - 1);	
		} 

			// The result is the text with its last character dropped for a known name with text,
			// string.Empty for a known name whose text is empty, and otherwise the key as passed.
			return k;
		}
}
