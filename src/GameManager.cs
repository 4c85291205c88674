/*
 * Runs an idle farming game's economy, the flow of game time and the day cycle, and keeps
 * game-wide state in static fields that other scripts read and write. Start fills the price and
 * increase tables, takes default copies, and then asks the scroll component to load saved values.
 * FixedUpdate adds the per-second income once per accumulated game second and redraws the money
 * counter; in tournament mode it adds score instead. Update turns rightward drags in a band at the
 * bottom of the screen into a raised Time.timeScale that decays back to 1, measures money gained
 * per real second, and turns the sun. The smaller components below show the system language, spin
 * an object, or scale an object to the camera's view width.
 */
using UnityEngine;
using System;
using System.Security.Cryptography;
using System.Collections.Generic;
using System.Text;
using System.Globalization;
using UnityEngine.SocialPlatforms;

public class GameManager : MonoBehaviour {
    public GameObject[] Objetos;
    /// <summary>
    /// Static mirrors such as this one are copied from the inspector fields in Start, so they stay
    /// null until Start has run on the GameManager.
    /// </summary>
    public static GameObject[] ObjetosST;
    public GameObject ContadorDinero;
    public GameObject Sindinero;
    public static GameObject SindineroSt;
    public GameObject Comprado;
    public static GameObject CompradoST;
    /// <summary>
    /// Cell that Semilla and Acciones act on. It must be set before either call; Semilla clears it
    /// afterwards, but Acciones leaves it set.
    /// </summary>
    public static GameObject TmpCel;
    public GameObject[] acciones;
    public static GameObject[] accionesSt;
    public GameObject[] Plantas;
    public GameObject Sol;
	public static string VERSION = "2.2";
	public static string ANDROID_TYPE = "google";
	public static bool DEBUG_MODE_SIN_GPG = false;
	public static bool DEBUG_MODE_SIN_VIDEOS = false;
	private int Id=-1;
    public static bool iniciado = false;
    /// <summary>
    /// Money is kept as a string of decimal digits because the amounts grow past what integer types
    /// hold. For example, Precioantena is 200000000000000000000, which is above ulong's maximum of
    /// about 1.8 x 10^19.
    /// </summary>
    public static string Dinero = "0";
    public static string DineroSegundo = "0";
    private string CurrantePrecioBase = "0";
    private string CurranteAumentoBase = "0";
    /// <summary>
    /// God tier tables have 10 entries, indexed by tier, and are filled in Start.
    /// </summary>
    public static string[] PrecioDioses = new string[10];
    public static int[] DiosesTipo = new int[10];
    public static float[] AumentoDioses = new float[10];
    /// <summary>
    /// Seed tables have 19 entries, indexed 0 to 18 by seed type, matching CosechasTipo.
    /// </summary>
    public static string[] PrecioSemilla = new string[19];
    /// <summary>
    /// Snapshot of PrecioSemilla taken by PriciosSemillasDefault, so the starting prices stay
    /// available after the live ones change.
    /// </summary>
    public static string[] defaultPrecioSemilla = new string[19];
    public static string[] SemillaAumento = new string[19];

    /// <summary>
    /// Live transport prices. They start empty and get their starting values, plus the matching
    /// default copies below, in preciosDeTransportes.
    /// </summary>
    public static string PrecioCoche = string.Empty;
    public static string PrecioFurgoneta = string.Empty;
    public static string PrecioCamion = string.Empty;
    
    
    public static string PrecioLancha = string.Empty;
    public static string PrecioAvioneta = string.Empty;
    public static string PrecioAvioneta1 = string.Empty;
    public static string PrecioAvioneta2 = string.Empty;
    public static string PrecioAvioneta3 = string.Empty;
    public static string PrecioBoeing = string.Empty;
    public static string Preciobarco = string.Empty;
    public static string PreciobarcoGrande = string.Empty;
    public static string Preciosubmarino = string.Empty;
    public static string Precioovni = string.Empty;
    public static string Preciolaboratorio = string.Empty;
    public static string Preciomarketing = string.Empty;
    public static string Precioriego = string.Empty;
    public static string Precioantena = string.Empty;



    public static string defaultPrecioCoche = string.Empty;
    public static string defaultPrecioFurgoneta = string.Empty;
    public static string defaultPrecioCamion = string.Empty;
    public static string defaultPrecioLancha = string.Empty;
    public static string defaultPrecioAvioneta = string.Empty;
    public static string defaultPrecioAvioneta1 = string.Empty;
    public static string defaultPrecioAvioneta2 = string.Empty;
    public static string defaultPrecioAvioneta3 = string.Empty;
    public static string defaultPrecioBoeing = string.Empty;
    public static string defaultPreciobarco = string.Empty;
    public static string defaultPreciobarcoGrande = string.Empty;
    public static string defaultPreciosubmarino = string.Empty;
    public static string defaultPrecioovni = string.Empty;
    public static string defaultPreciolaboratorio = string.Empty;
    public static string defaultPreciomarketing = string.Empty;
    public static string defaultPrecioriego = string.Empty;
    public static string defaultPrecioantena = string.Empty;


    public static bool PuedoDrag = false;
    public static bool DragFuera = false;
    public static bool Block = false;
    public static bool DragPinch = false;
    /// <summary>
    /// Warehouse and worker tables have 7 entries each, indexed by level.
    /// </summary>
    public static int[] CantidadAlmacen = new int[7];
    public static string[] PrecioAlmacen = new string[7];
    public static string[] AlmacenAumento = new string[7];
    public static string AlmacenCapacidadTotal = "0";

    public static int[] CantidadCurrantes = new int[7];
    public static string[] PrecioCurrante = new string[7];
    public static string[] CurranteAumento = new string[7];
    public static string CurranteAumentoTotal = "0";
    public static string PrecioTrabajador = "0";
    public static string PrecioSobornos = "0";
    
    
    public static string AumentoCoche = "0";
    public static string AumentoFurgoneta = "0";
    public static string AumentoCamion = "0";
    public static string AumentoLancha = "0";
    public static string AumentoAvioneta = "0";
    public static string AumentoAvioneta1 = "0";
    public static string AumentoAvioneta2 = "0";
    public static string AumentoAvioneta3 = "0";
    public static string AumentoBoeing = "0";
    public static string Aumentobarco = "0";
    public static string AumentobarcoGrande = "0";
    public static string Aumentosubmarino = "0";
    public static string Aumentoovni = "0";
    public static string Aumentolaboratorio = "0";
    public static string Aumentomarketing = "0";
    public static string Aumentoriego= "0";
    public static string Aumentoantena = "0";
    
    
    public static int TransportesTotal = 0;

    public static bool Slider = false;
    public static int[] CosechasTipo = new int[19];
    public static float AumentoAlmacen;
    public static float AumentoTrabajador;
    public static float AumentoSobornos;
    public static float SlideVel;
    /// <summary>
    /// Strength of the drag speed-up. Update caps it at 100 when computing TmScale, and reset sets
    /// it back to 3.
    /// </summary>
    public static float DineroAlDeslizar = 3;
    public static ulong CapacidadAlmacen = 0;
    public GameObject[] Cosechas;
    public static GameObject[] CosechasST;
    public GameObject cont;

    private float RotInicial;
    private float Tm;
    private float sTm;
    private string CalcDs;
    public static string Valor = "0";
    private float endTime;
    private float endTime1;
    private float Timeleft;
    private float Timeleft1;
    private float endTimeD;
    private float TimeleftD;
    private float sol;
	
	private float AccdelTiempo;
    public bool EsDeNoche;
    public static bool FaseDia = false;
	private float decimales;
    public GameObject ui;
    private bool dslz = false;

    public static int cosechas = 0;
    public static GameManager GameManagerScript;
    public static float TmScale = 0;
    private float ContCont;
    public Color[] CarsColors;
    public static Color[] CarsColorsSt;

    public AudioClip Dragg_sound;
    private float Drag_vel = 0;
    private float Min_drag = 0.2f;
    public GameObject Sound_fx_Manager;
    
    /// <summary>
    /// Start appends one position each time it runs. The list is static and is not cleared in this
    /// class.
    /// </summary>
    public static List<Vector3> VideoPos = new List<Vector3> ();
    
    public static bool SiReseteo = false;
    
    public static List<string> VideoDatos = new List<string>();
    public static bool Ingame = false;
    
    public static bool InPrimeraPersona = false;
    
    public static bool haciendoFoto = false;
    
    
    public static int premioGenerico = 2000;
    
    /// <summary>
    /// Together with DineroSec and DineroOld, this lets Update compare Dinero against its value one
    /// real second earlier.
    /// </summary>
    private string DineroAct = "0";
    private string DineroSec = "0";
    private string DineroOld = "0";
    
    /// <summary>
    /// Last string drawn on the counter. Both counter methods share it to find the first character
    /// that changed.
    /// </summary>
    private string OldReduceDnr = string.Empty;
    
    public static int Condonaciones = 0;
    
    public Texture2D iconoDeLaAplicacion;



    //------------------
    //---MODO TORNEO-
    //------------------

    public static bool Estoy_en_Torneo = false;
    /// <summary>
    /// Seconds left in the tournament. FixedUpdate counts it down while Fin_torneo is false,
    /// whether or not Estoy_en_Torneo is set.
    /// </summary>
    public static int Tiempo_Torneo = 30;
    private int Puntuacion_Torneo = 0;
    /// <summary>
    /// Unscaled time of the next countdown tick; it starts two seconds after Start.
    /// </summary>
    private float Contador_tiempo_torneo = 0;
    private bool Fin_torneo = false;

	/// <summary>
	/// Runs before any Start, so scripts reading GameManagerScript or CarsColorsSt in their own
	/// Start find them already set.
	/// </summary>
	void Awake () 
	{
        GameManagerScript = this;
        CarsColorsSt = CarsColors;
    }

    /// <summary>
    /// Puts every live transport price back to its starting value and records it as the default.
    /// Start calls this, so every run of Start resets the live transport prices.
    /// </summary>
    public static void preciosDeTransportes()
    {
        
        PrecioCoche = "1600";
        PrecioFurgoneta = "100000";
        PrecioCamion = "1000000";
        
        
        PrecioLancha = "25000000";
        PrecioAvioneta = "4000000000";
        PrecioAvioneta1 = "10000000000";
        PrecioAvioneta2 = "200000000000";
        PrecioAvioneta3 = "4000000000000";
        PrecioBoeing = "30000000000000";
        Preciobarco = "150000000000000";
        PreciobarcoGrande = "600000000000000";
        Preciosubmarino = "7500000000000000";
        Precioovni = "80000000000000000";
        Preciolaboratorio = "550000000000000000";
        Preciomarketing = "8000000000000000000";
        Precioriego = "40000000000000000000";
        Precioantena = "200000000000000000000";



        // Defaults must be copied after the assignments above; reversing the order would store the
        // previous values, or empty strings on the first run.
        defaultPrecioCoche =    PrecioCoche;
        defaultPrecioFurgoneta = PrecioFurgoneta;
        defaultPrecioCamion = PrecioCamion;
        defaultPrecioLancha = PrecioLancha;
        defaultPrecioAvioneta = PrecioAvioneta;
        defaultPrecioAvioneta1 = PrecioAvioneta1;
        defaultPrecioAvioneta2 = PrecioAvioneta2;
        defaultPrecioAvioneta3 = PrecioAvioneta3;
        defaultPrecioBoeing = PrecioBoeing;
        defaultPreciobarco = Preciobarco;
        defaultPreciobarcoGrande = PreciobarcoGrande;
        defaultPreciosubmarino = Preciosubmarino;
        defaultPrecioovni = Precioovni;
        defaultPreciolaboratorio = Preciolaboratorio;
        defaultPreciomarketing = Preciomarketing;
        defaultPrecioriego = Precioriego;
        defaultPrecioantena = Precioantena;

    }

    
    
    /// <summary>
    /// Copies each of the 19 live seed prices into defaults. It must run after PrecioSemilla is
    /// filled, otherwise the defaults would be null; Start calls it right after doing so.
    /// </summary>
    public static void PriciosSemillasDefault()
    {
        for (int i = 0; i < defaultPrecioSemilla.Length; i++)
        {
            defaultPrecioSemilla[i] = PrecioSemilla[i];
        }
    }

	private int[] Olds = new int[10];
    /// <summary>
    /// Forward distance from digit a to digit b on a ring of ten. For a=2, b=7 the result is 5; for
    /// a=7, b=2 it is 10-7+2=5, wrapping past 9; equal digits give 0.
    /// </summary>
    int CalcDiff(int a,int b) {
        int res = 0;
        if (a < b) {
            res = b - a;
        }

        if (a > b) {
            res = 10 - a + b;
        }

        return res;
    }
   
    void Start() 
	{   
        // The first tournament countdown tick comes two real seconds after Start.
        Contador_tiempo_torneo = Time.unscaledTime + 2;
        
		SiReseteo = false;
        // Set to "$" here, whereas reset sets it to "0".
        Valor = "$";

        PrecioSemilla[0] = "80";
        
        //Para ayudar en el tutorial que de primeras suba mas de lo normal y que luego se estabilice
        if (PlayerPrefs.HasKey("Tutorial"))
        {
                // The larger starting price applies when the "Tutorial" key already exists in
                // PlayerPrefs.
                PrecioSemilla[1] = "400";
        }
        else
        {
            PrecioSemilla[1] = "35";
        }

        PrecioSemilla[2] = "8000";
        PrecioSemilla[3] = "39000";
        PrecioSemilla[4] = "650000";
        PrecioSemilla[5] = "1620000";
        PrecioSemilla[6] = "8000000";
        PrecioSemilla[7] = "15200000";

        PrecioSemilla[8] = "100000000";
        PrecioSemilla[9] = "5000000000";

        PrecioSemilla[10] = "75000000000";
        PrecioSemilla[11] = "2000000000000";

        PrecioSemilla[12] = "65000000000000";
        PrecioSemilla[13] = "200000000000000";

        PrecioSemilla[14] = "1200000000000000";
        PrecioSemilla[15] = "45000000000000000";
        PrecioSemilla[16] = "500000000000000000";
        PrecioSemilla[17] = "7600000000000000000";
        PrecioSemilla[18] = "175000000000000000000";



        // Must follow the PrecioSemilla assignments above so the defaults receive real values.
        PriciosSemillasDefault();

        preciosDeTransportes();


        //Aumento de cosecha segun la semilla
        SemillaAumento[0] = "1";
        SemillaAumento[1] = "4";
        SemillaAumento[2] = "16";
        SemillaAumento[3] = "50";
        SemillaAumento[4] = "400";
        SemillaAumento[5] = "1000";
        SemillaAumento[6] = "10000";
        SemillaAumento[7] = "20000";
        SemillaAumento[8] = "50000";
        // Larger amounts are written as mantissa times a power of ten in float and formatted with
        // no decimals, so the table holds plain digit strings.
        SemillaAumento[9] = (250f*Mathf.Pow(10,3)).ToString("0");
        SemillaAumento[10] = (5f*Mathf.Pow(10,6)).ToString("0");
        SemillaAumento[11] = (200f*Mathf.Pow(10,6)).ToString("0");
        SemillaAumento[12] = (100f*Mathf.Pow(10,7)).ToString("0");
        SemillaAumento[13] = (250f*Mathf.Pow(10,7)).ToString("0");
        SemillaAumento[14] = (10f*Mathf.Pow(10,10)).ToString("0");
        SemillaAumento[15] = (30f*Mathf.Pow(10,10)).ToString("0");
        SemillaAumento[16] = (250f*Mathf.Pow(10,10)).ToString("0");
        SemillaAumento[17] = (30f*Mathf.Pow(10,12)).ToString("0");
        SemillaAumento[18] = (15f*Mathf.Pow(10,13)).ToString("0");


        //Aumento de transportes
        AumentoCoche = "3";
        AumentoFurgoneta = "200";
        AumentoCamion = "7000";
        
        
        AumentoLancha = (2.2f * Mathf.Pow(10, 4)).ToString("0");
        AumentoAvioneta = (1f * Mathf.Pow(10, 5)).ToString("0");
        AumentoAvioneta1 = (5f * Mathf.Pow(10, 5)).ToString("0");
        AumentoAvioneta2 = (1f * Mathf.Pow(10, 6)).ToString("0");
        AumentoAvioneta3 = (5f * Mathf.Pow(10, 6)).ToString("0");
        AumentoBoeing = (1f * Mathf.Pow(10, 7)).ToString("0");
        Debug.Log("############ avioneta   : " + AumentoAvioneta);
        Debug.Log("############ avioneta 1 : " + AumentoAvioneta1);
        Aumentobarco = (5f * Mathf.Pow(10, 7)).ToString("0");
        AumentobarcoGrande = (1f * Mathf.Pow(10, 8)).ToString("0");
        Aumentosubmarino = (5f * Mathf.Pow(10, 9)).ToString("0");
        Aumentoovni = (2f * Mathf.Pow(10, 10)).ToString("0");
        Aumentolaboratorio = (1f * Mathf.Pow(10, 11)).ToString("0");
        Aumentomarketing = (9f * Mathf.Pow(10, 12)).ToString("0");
        Aumentoriego = (5f * Mathf.Pow(10, 13)).ToString("0");
        Aumentoantena = (8f * Mathf.Pow(10, 14)).ToString("0");

        //Precio Dioses
        PrecioDioses[0] = (5.3f * Mathf.Pow(10, 3)).ToString("0");
        PrecioDioses[1] = (40.3f * Mathf.Pow(10, 3)).ToString("0");
        PrecioDioses[2] = (30.8f * Mathf.Pow(10, 5)).ToString("0");
        PrecioDioses[3] = (36.9f * Mathf.Pow(10, 6)).ToString("0");
        // Trailing zeros are appended to the text instead of multiplied in float. For example,
        // 18.5 x 10^6 formats as "18500000", and the extra "0" makes "185000000".
        PrecioDioses[4] = (18.5f * Mathf.Pow(10, 6)).ToString("0") + "0";
        PrecioDioses[5] = (54.6f * Mathf.Pow(10, 6)).ToString("0") + "00";
        PrecioDioses[6] = (80.3f * Mathf.Pow(10, 6)).ToString("0") + "000";
        PrecioDioses[7] = (19.1f * Mathf.Pow(10, 6)).ToString("0") + "00000";
        PrecioDioses[8] = (34.2f * Mathf.Pow(10, 6)).ToString("0") + "000000";
        PrecioDioses[9] = (27.7f * Mathf.Pow(10, 6)).ToString("0") + "00000000";

        //Multiplica Dioses
        AumentoDioses[0] = 0.5f;
        AumentoDioses[1] = 1;
        AumentoDioses[2] = 1.5f;
        AumentoDioses[3] = 1.7f;
        AumentoDioses[4] = 2;
        AumentoDioses[5] = 2.2f;
        AumentoDioses[6] = 2.5f;
        AumentoDioses[7] = 2.7f;
        AumentoDioses[8] = 3;
        AumentoDioses[9] = 3.2f;

        //Precio de almacén
        PrecioAlmacen[0] = "70";
        PrecioAlmacen[1] = "800";
        PrecioAlmacen[2] = "5000";
        PrecioAlmacen[3] = "200000";
        PrecioAlmacen[4] = "30000000";
        PrecioAlmacen[5] = "5000000000";
        PrecioAlmacen[6] = "9000000000000";

        //Precio de Currante
        PrecioCurrante[0] = "70";
        PrecioCurrante[1] = "800";
        PrecioCurrante[2] = "5000";
        PrecioCurrante[3] = "200000";
        PrecioCurrante[4] = "30000000";
        PrecioCurrante[5] = "5000000000";
        PrecioCurrante[6] = "9000000000000";

        //Aumento Almacen
        AlmacenAumento[0] = "70";
        AlmacenAumento[1] = "1500";
        AlmacenAumento[2] = "6000";
        AlmacenAumento[3] = "180000";
        AlmacenAumento[4] = (1.4f * Mathf.Pow(10, 6)).ToString("0");
        AlmacenAumento[5] = (15.3f * Mathf.Pow(10, 15)).ToString("0");
        AlmacenAumento[6] = (28.5f * Mathf.Pow(10, 21)).ToString("0");
        
        //Aumento Currantes
        CurranteAumento[0] = "70";
        CurranteAumento[1] = "300";
        CurranteAumento[2] = "1600";
        CurranteAumento[3] = "80000";
        CurranteAumento[4] = (110f * Mathf.Pow(10, 3)).ToString("0");
        CurranteAumento[5] = (4.4f * Mathf.Pow(10, 6)).ToString("0");
        CurranteAumento[6] = (7.7f * Mathf.Pow(10, 15)).ToString("0");

        // Inspector references are copied into statics so static methods and other scripts can
        // reach them without an instance.
        accionesSt = acciones;
        SindineroSt = Sindinero;

        ObjetosST = Objetos;
        CompradoST = Comprado;
        CosechasST = Cosechas;
        
           RotInicial = Sol.transform.rotation.x;

           endTime = Time.time + 1; // se le suma el siguiente segundo
           // Timer for real seconds, started alongside endTime.
           endTimeD = Time.time + 1;
           DineroSegundo = "0";
           DineroOld = "0";

           VideoPos.Add(new Vector3(150.7123f, 5.97595f, 462.8873f));//Pos 0
           // Called after every table above is filled, so anything it writes to these statics
           // replaces the starting values.
           ui.GetComponent<scroll>().CargarPrefs();
    }

    //recoge la cantidad de dinero por segundo que va sumando cada barco 
    void FixedUpdate()
    { 
                // In FixedUpdate, deltaTime is the fixed step scaled by timeScale, so a game
                // second passes sooner when sliding speeds time up. At timeScale 4, income is
                // added about four times per real second.
                ContCont += 1 * Time.deltaTime;
               
                // Normal income is suspended while SiReseteo is true.
                if (!Estoy_en_Torneo && ContCont >= 1 && !SiReseteo)
                {
                    // The counter is set back to zero rather than reduced by one, so any time
                    // beyond one second is dropped.
                    ContCont = 0;
                    Dinero = SumarCadena.SumaDinero(Dinero, DineroSegundo);

                    if (scroll.Publicidad == "ON")
                    {
                        // Adding DineroSegundo a second time doubles income while Publicidad is
                        // "ON".
                        Dinero = SumarCadena.SumaDinero(Dinero, DineroSegundo);
                    }

                    // When ComparaDinero returns false the label shows the nominal rate
                    // DineroSegundo; otherwise it shows DineroSec, the amount actually gained over
                    // the last real second as measured in Update.
                    if (SumarCadena.ComparaDinero(DineroSec, DineroSegundo) == false)
                    {
                        CalcDs = DineroSegundo;
                    }
                    else
                    {
                        CalcDs = DineroSec;
                    }

                    string extra = string.Empty;
                    if (scroll.Publicidad == "ON")
                    {
                        extra += " X2";
                    }
                    //G: Ponemos las cifras $...
                    if (CultureInfo.CurrentCulture.NumberFormat.CurrencySymbol == "$")
                    {
						cont.GetComponent<ContadorPw>().DineroSec = "$" + SumarCadena.ReduceDinero(CalcDs) + " / " +IdiomaManager.Damekey("Segundo") +" " +extra;
                    }
                    else
                    {
						cont.GetComponent<ContadorPw>().DineroSec = SumarCadena.ReduceDinero(CalcDs) + " € / " +IdiomaManager.Damekey("Segundo") +" "  +extra;
                    }
                    CalcDs = DineroSegundo;
                    ActualizaCntdr();
                }else if (Estoy_en_Torneo && ContCont >= 1 && !Fin_torneo) {

                    ContCont = 0;
                    // Each game second adds 11 points, so a speed-up from sliding raises the score
                    // faster.
                    Puntuacion_Torneo = Puntuacion_Torneo + 11;
                    ActualizaCntdr_Torneo();
                }

        //time en scale 0
        if(!Fin_torneo && Time.unscaledTime > Contador_tiempo_torneo) {

            Tiempo_Torneo--;
            Contador_tiempo_torneo++;
            if(Tiempo_Torneo <=0) {
                // Once set, this stops both tournament scoring and the countdown.
                Fin_torneo = true;
            }
        }

    }

    //Time scale scala a la hora de deslizar
    void Update()
    {
        // Only presses in the bottom 1/6.2 of the screen count as drags, or the bottom 1/3.5 while
        // Publicidad is "ON". On a 1920-pixel-tall screen that is below about 310 pixels, or about
        // 549 pixels; y is measured from the bottom.
        float Guionlimite = 6.2f;
        if (scroll.Publicidad == "ON")
        {
            Guionlimite = 3.5f;
        }
        if (scroll.EnMenu == false && Ingame == false)
        {
            // Drag input is read only outside the menu and outside Ingame, and during the tutorial
            // only on steps 0 and 4.
            if (scroll.InTuto == false || (scroll.InTuto == true && scroll.InTutoStep == 0) || (scroll.InTuto == true && scroll.InTutoStep == 4))
            {


                // Where the press starts decides whether the whole hold counts as a drag, and it
                // starts the looping drag sound if nothing is playing.
                if (Input.GetMouseButtonDown(0))
                {

                    //Si estamos en el area de la camara para poder diferenciar el arrastre del touchpad a pulsar el botón
                    if (Input.mousePosition.y < Screen.height / Guionlimite)
                    {
                        dslz = true;
                        if (GetComponent<AudioSource>().isPlaying == false)
                        {
                            GetComponent<AudioSource>().clip = Dragg_sound;
                            GetComponent<AudioSource>().loop = true;
                            GetComponent<AudioSource>().Play();
                        }
                    }
                    else
                    {
                        dslz = false;
                    }
                }
                if (dslz == true && (Input.GetMouseButton(0)))
                {

                    //Si estamos en zona de camara
                    if (Input.mousePosition.y < Screen.height / Guionlimite)
                    {
                        PuedoDrag = true;

                        // Sliding is ignored while something has set Time.timeScale below 1.
                        if (Time.timeScale >= 1)
                        {
                            if (Input.touchCount == 1)
                            {
                                Touch touchZero = Input.GetTouch(0);
                                // Only rightward finger movement triggers the speed-up; leftward
                                // movement only adds to Drag_vel, the sound pitch.
                                if (touchZero.deltaPosition.x > 0f)
                                {


                                    SlideVel += touchZero.deltaPosition.x;
                                    Drag_vel += (Input.GetAxis("Mouse X") / 16);
                                    // Caps the drag sound's pitch at 5.
                                    if (Drag_vel > 5)
                                    {
                                        Drag_vel = 5;
                                    }
                                    Slider = true;
                                }
                                else
                                    if (touchZero.deltaPosition.x < 0f)
                                    {
                                        Drag_vel += (Input.GetAxis("Mouse X") / 2);

                                    }
                            }

                        }

                    }
                    else
                    {
                        // Moving above the band while still holding cancels the slide and drops
                        // the speed-up at once.
                        if (Input.mousePosition.y >= Screen.height / Guionlimite)
                        {
                            SlideVel = 0;
                            Drag_vel = 0;
                            Slider = false;
                            TmScale = 0;
                        }
                    }
                }
                else
                {
                    PuedoDrag = false;
                }

            }
        }

        // Dni is a copy of DineroAlDeslizar capped at 100, so the stored value itself is not
        // changed here.
        float Dni = DineroAlDeslizar;
        if (Dni > 100)
        {
            Dni = 100;
        }

        // Each frame with a rightward drag jumps TmScale to 1+Dni, and it then decays by
        // 0.1*(Dni/2) per frame. With the default 3, TmScale jumps to 4, falls 0.15 per frame, and
        // is back at 1 after 20 frames.
        if (Slider == true)
        {
            Slider = false;
            TmScale = 1 + Dni;
        }

        if (TmScale > 1)
        {
            TmScale -= 0.1f * (Dni / 2);
        }

        if (TmScale < 1)
        {
            TmScale = 1;
        }

        // 1+Dni can reach 101, so this keeps timeScale at 100 or below.
        if (TmScale > 100)
        {
            TmScale = 100f;
        }

        // Written every frame, so this script's value takes over each frame.
        Time.timeScale = TmScale;

        // Unscaled time makes the pitch fade at the same real speed whatever the timeScale.
        Drag_vel = Mathf.Lerp(Drag_vel, 0, 4 * Time.unscaledDeltaTime);

        GetComponent<AudioSource>().pitch = Drag_vel;

        if (Drag_vel < 0)
        {
            Drag_vel = 0f;
        }

        if (SlideVel > 0)
        {
            SlideVel -= 1 * Time.deltaTime;
        }


        Timeleft1 = endTime1 - Time.unscaledTime; // calcula la diferencia de tiempos
        if (Timeleft1 <= 0)
        { // comprueba pasado el plazo
            endTime1 = Time.unscaledTime + 1; // se le suma el siguiente segundo
            DineroAct = Dinero;
            // DineroSec is the money gained during the last real second, which FixedUpdate may
            // show instead of the nominal rate.
            DineroSec = SumarCadena.RestaDinero(DineroAct, DineroOld);
            DineroOld = DineroAct;
        }


        // sol is added to the sun's rotation each frame and fades at 4 per game second, never
        // going below zero.
        sol -= 4 * Time.deltaTime;
        if (sol < 0)
        {
            sol = 0;
        }
        float MultiplicadorSol = 1;
        // Extra sun speed comes only when DineroAlDeslizar is above 99 and time is sped up. At 189
        // the result is (90/90)*10 = 10, so the sun turns ten times faster.
        if (DineroAlDeslizar > 99 && TmScale > 1)
        {
            MultiplicadorSol = DineroAlDeslizar - 99;
            MultiplicadorSol = (MultiplicadorSol / 90) * 10;
        }

        // Rotation uses scaled deltaTime, so sliding speeds the sun as well. The night rate of
        // 0.65 is higher than the day rate of 0.25.
        if (scroll.Incam == false)
        {

            if (EsDeNoche == false)
            {
                FaseDia = true;
                Sol.transform.Rotate((MultiplicadorSol * 0.25F) * Time.deltaTime + sol, 0, 0);
            }
            else
            {
                FaseDia = false;
                Sol.transform.Rotate((MultiplicadorSol * 0.65F) * Time.deltaTime + sol, 0, 0);
            }
        }
       

    }

    /// <summary>
    /// Draws the tournament score on the counter, padded to at least three digits, so 7 becomes
    /// "007", and replaces it with a message at 25, 20, 15, 10 and 5 seconds left. It sends only
    /// the characters from the first changed position onward, counted from the right end.
    /// </summary>
    void ActualizaCntdr_Torneo() {

        //Aqui lo que pasa es que se siguen modificando los datos del cnt
        string rdc = SumarCadena.ReduceDineroContador(Puntuacion_Torneo.ToString("000"));

        string rdc2 = rdc;

        if(Tiempo_Torneo == 25) {
            rdc2 = "¡DALE MAS RAPIDO! ";
        }
        if (Tiempo_Torneo == 20) {
            rdc2 = "¡VENGA QUE TU PUEDES!"; 
        }
        if (Tiempo_Torneo == 15) {
            rdc2 = "¡NO PARES!"; 
        }
        if (Tiempo_Torneo == 10) {
            rdc2 = "¡DIEZ SEGUNDOS!"; 
        }
        if (Tiempo_Torneo == 5) {
            rdc2 = "¡CINCO SEGUNDOS!"; 
        }

        int RdcMv = 0;
        // When the new text is shorter, the old one is replaced so no difference is found; RdcMv
        // stays 0 and every character is redrawn. When the new text is longer, the search is
        // skipped and the same happens.
        if (rdc2.Length < OldReduceDnr.Length)
        {
            OldReduceDnr = rdc2;
        }
        if (OldReduceDnr.Length >= rdc2.Length)
        {
            bool moooooved = false;
            for (int i = 0; i < rdc2.Length; i++)
            {
                if (moooooved == false)
                {
                    if (OldReduceDnr.Substring(i, 1) != rdc2.Substring(i, 1))
                    {
                        cont.GetComponent<ContadorPw>().CntMv = i;

                        RdcMv = i;
                        moooooved = true;
                    }
                }
            }
        }

        cont.GetComponent<ContadorPw>().lon = rdc2.Length;

        // The cash sound plays when the first change is at index 0 or 1, and also when nothing
        // changed, since RdcMv then stays 0.
        if (RdcMv == 1 || RdcMv == 0)
        {
            Sound_fx_Manager.GetComponent<SoundManager>().Play_Fx("Cash");
        }

        if (rdc2.Length > 0)
        {

            for (int d = 0; d < rdc2.Length; d++)
            {
                // Example: old "1234" and new "1299" first differ at index 2, so only d=0 and d=1
                // are sent, the two rightmost characters.
                if (rdc2.Length - RdcMv > d)
                {
                    cont.GetComponent<ContadorPw>().iran(d, rdc2.Substring(rdc2.Length - d - 1, 1));

                }

            }
        }

        // Saved for the next call's comparison; ActualizaCntdr reads and writes the same field.
        OldReduceDnr = rdc2;


    }

    /// <summary>
    /// Same partial redraw as ActualizaCntdr_Torneo, applied to Dinero, with no messages and no
    /// sound.
    /// </summary>
    void ActualizaCntdr()
    {

        //Aqui lo que pasa es que se siguen modificando los datos del cnt
        string rdc = SumarCadena.ReduceDineroContador(Dinero);
            
        string rdc2 = rdc;
        int RdcMv = 0;
        if (rdc2.Length < OldReduceDnr.Length)
            {
            OldReduceDnr = rdc2;
            }
        if (OldReduceDnr.Length >= rdc2.Length)
            {
                bool moooooved = false;
            for (int i = 0; i < rdc2.Length; i++)
                {
                if (moooooved == false)
                    {
                    if (OldReduceDnr.Substring(i, 1) != rdc2.Substring(i, 1))
                        {
                        cont.GetComponent<ContadorPw>().CntMv = i;

                        RdcMv = i;
                        moooooved = true;
                        }
                    }
                }
            }
            
        cont.GetComponent<ContadorPw>().lon = rdc2.Length;

        if (rdc2.Length > 0)
        {

            for (int d = 0; d < rdc2.Length; d++)
                {
                if (rdc2.Length - RdcMv > d)
                    {
                    cont.GetComponent<ContadorPw>().iran(d, rdc2.Substring(rdc2.Length - d - 1, 1));

                    }

                }
            }
               
        OldReduceDnr = rdc2;


        }

    /// <summary>
    /// Owned-item counts; reset sets them all back to zero.
    /// </summary>
    public static int Auto = 0;
    public static int coches = 0;
    public static int furgonetas = 0;
    public static int camiones = 0;
    
    
    public static int lanchas = 0;
    public static int avionetas = 0;
    public static int avionetas1 = 0;
    public static int avionetas2 = 0;
    public static int avionetas3 = 0;
    public static int boings = 0;
    public static int barco = 0;
    public static int barcoGrande = 0;
    public static int submarino = 0;
    public static int ovni = 0;
    public static int laboratorio = 0;
    public static int marketing = 0;
    public static int riego = 0;
    public static int antena = 0;
    
    public static int almacenes = 0;
    public static int currantes = 0;
    public static int sobornos = 0;

    //Planta la semilla en la celda seleccionada
    public static void Semilla(int tip)
    {
        // Hands the seed type to the selected cell and clears the selection, so each call needs a
        // new TmpCel.
        TmpCel.GetComponent<celda>().Semilla(tip);
        TmpCel = null;
    }

    //Acciones sobre la celda seleccionada: 0 agua, 1 nutrientes, 2 remover
    public static void Acciones(int tip)
    {
        // Values of tip other than 0, 1 and 2 do nothing, and the selection is kept.
        if (tip == 0)
        {
            TmpCel.GetComponent<celda>().Agua();
        }
        else if (tip == 1)
        {
            TmpCel.GetComponent<celda>().Nutrientes();
        }
        else if (tip == 2)
        {
            TmpCel.GetComponent<celda>().Remover();
        }
    }

    /// <summary>
    /// AES in CBC mode with PKCS7 padding, returned as Base64. The IV must encode to 16 UTF-8 bytes
    /// to match the 128-bit block; the key's byte length sets the actual key size, replacing the
    /// KeySize set just above.
    /// </summary>
    public static string AESEncrypt(string text, string aesKey, string aesIV)
    {
        RijndaelManaged aes = new RijndaelManaged();
        aes.BlockSize = 128;
        aes.KeySize = 128;
        aes.IV = Encoding.UTF8.GetBytes(aesIV);
        aes.Key = Encoding.UTF8.GetBytes(aesKey);
        aes.Mode = CipherMode.CBC;
        aes.Padding = PaddingMode.PKCS7;
        byte[] datos = Encoding.UTF8.GetBytes(text);
        using (ICryptoTransform cifrador = aes.CreateEncryptor())
        {
            byte[] cifrado = cifrador.TransformFinalBlock(datos, 0, datos.Length);
            return Convert.ToBase64String(cifrado);
        }
    }

    /// <summary>
    /// Reverses AESEncrypt and needs the same key and IV. Text that is not valid Base64 throws a
    /// FormatException, and a wrong key or IV usually fails the padding check with a
    /// CryptographicException.
    /// </summary>
    public static string AESDencrypt(string text, string aesKey, string aesIV)
    {
        RijndaelManaged aes = new RijndaelManaged();
        aes.BlockSize = 128;
        aes.KeySize = 128;
        aes.IV = Encoding.UTF8.GetBytes(aesIV);
        aes.Key = Encoding.UTF8.GetBytes(aesKey);
        aes.Mode = CipherMode.CBC;
        aes.Padding = PaddingMode.PKCS7;
        byte[] datos = Convert.FromBase64String(text);
        using (ICryptoTransform descifrador = aes.CreateDecryptor())
        {
            byte[] descifrado = descifrador.TransformFinalBlock(datos, 0, datos.Length);
            return Encoding.UTF8.GetString(descifrado);
        }
    }

    /// <summary>
    /// Clears money, rates, counts and per-type arrays back to a new game. Prices, multipliers and
    /// SiReseteo are left as they are.
    /// </summary>
    public static void reset()
    {
        Dinero = "0";
        DineroSegundo = "0";
        Auto = 0;
        coches = 0;
        furgonetas = 0;
        camiones = 0;
        lanchas = 0;
        avionetas = 0;
        avionetas1 = 0;
        avionetas2 = 0;
        avionetas3 = 0;
        boings = 0;
        barco = 0;
        barcoGrande = 0;
        submarino = 0;
        ovni = 0;
        laboratorio = 0;
        marketing = 0;
        riego = 0;
        antena = 0;
        almacenes = 0;
        currantes = 0;
        sobornos = 0;
        TransportesTotal = 0;
        AlmacenCapacidadTotal = "0";
        DineroAlDeslizar = 3;
        CapacidadAlmacen = 0;
        Valor = "0";
        // Fresh arrays replace the old ones, so any script still holding a reference to an old
        // array keeps its old contents.
        CosechasTipo = new int[19];
        DiosesTipo = new int[10];
        CantidadAlmacen = new int[7];
        CantidadCurrantes = new int[7];
    }

}
/// <summary>
/// Component with empty Start and Update.
/// </summary>
public class Guimanager : MonoBehaviour {
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
/// <summary>
/// Shows the device's system language, as the enum name such as "Spanish", on a UnityEngine.UI.Text
/// that must sit on the same GameObject. Both Start and Update write it.
/// </summary>
public class HUDFPS : MonoBehaviour
{
    public float updateInterval = 0.5f;

    private float accum = 0;
    private int frames = 0;
    private float timeleft;

    private UnityEngine.UI.Text instruction;

    void Start()
    {
        instruction = GetComponent<UnityEngine.UI.Text>();

        timeleft = updateInterval;

        instruction.text = Application.systemLanguage.ToString();
    }

    void Update()
    {
        instruction.text = Application.systemLanguage.ToString();
    }
}


/// <summary>
/// Spins the object about its local Z axis at vel degrees per game second, so it spins faster when
/// sliding raises timeScale.
/// </summary>
public class rotarheli:MonoBehaviour {
    public float vel;
// Use this for initialization
	void Start () {
}

	
	// Update is called once per frame
	void Update () {
        transform.Rotate(0f, 0f, vel * Time.deltaTime);
    }
}
/// <summary>
/// Each frame, stretches the object to the main camera's view width at distance distancia. The Z
/// scale keeps the starting Y scale as a ratio, and Y is fixed at 0.1.
/// </summary>
public class HelpScala : MonoBehaviour {
    public float distancia = 0.1f;
    float Altura;
    // Use this for initialization
	void Start () {
        // The starting Y scale is read once, before Update overwrites Y with 0.1, and is then used
        // as the Z-to-X ratio.
        Altura = transform.localScale.y;
	}
	
	// Update is called once per frame
	void Update () {
        if (Camera.main != null)
        {
            // View height at distance d is 2*tan(fov/2)*d. With a 60-degree fov and d=0.1 that is
            // about 0.115, and on a 16:9 screen the width is about 0.205.
            float frustumHeight = 2.0f * Mathf.Tan(Camera.main.fieldOfView * 0.5f * Mathf.Deg2Rad) * distancia;
            float frustumWidth = frustumHeight * Screen.width / Screen.height;
            
            transform.localScale = new Vector3(frustumWidth, 0.1f, frustumWidth* Altura);
        }
    }
}
