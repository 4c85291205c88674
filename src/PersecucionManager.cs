/*
 * Runs a timed chase minigame in which the player drags the pointer to speed up the fleeing
 * character (WeedSenberg) while the police character follows at a speed set by past results.
 * Update is a three-phase state machine driven by juegoIniciado and juegoFinalizado: waiting for
 * the first click with time frozen, running the countdown while checking for a catch, and a short
 * ending pause. Init restores positions and flags on every activation. FinalJuegoCompletado saves
 * the streak, hands control back to the scroll script and deactivates this object, so the next
 * activation starts a fresh round through OnEnable.
 */
using UnityEngine;

using UnityEngine.UI;

public class PersecucionManager : MonoBehaviour
{

   
	private bool dslz;
	
	private float TmSwp;
	private float SlideVel;
	private bool Slider;
	private bool PuedoDrag;
	
	
	public Text tiempo;
    private float contadortiempo;

    public float barra = 0.01f;
    public GameObject WeedSenberg;
    public GameObject Policia;

    public TextMesh textoDeLaBarra;

    private bool juegoIniciado;
    private bool juegoFinalizado;

    /// <summary>
    /// Pursued character's Waypoint speed, copied from Arrastrar's drag speed every running frame.
    /// </summary>
    private float velocidad = 10f;
    /// <summary>
    /// Police Waypoint speed applied on the first click; recomputed from the saved streaks in Init.
    /// </summary>
    private float dificultad = 3f;
    /// <summary>
    /// Seconds the player must survive to win.
    /// </summary>
    private float tiempoQueDuraElJuego = 15f;

    private float tiempoAlFinalizar;

    private bool resultado;

    public GameObject MiCamara;
    public GameObject PoliCamara;

    public GameObject WeedEnLaGranja;

    public GameObject Musica;
    public AudioClip MusicaRun;
    public AudioClip MusicaNormal;
    private Vector3 PosicionPoli;
    private Vector3 PosicionWeed;

    private Quaternion RotacionPoli;
    private Quaternion RotacionWeed;

    private int VictoriasPoli;
    private int DerrotasPoli;
    /// <summary>
    /// Captures the starting positions once, so Init can put both characters back after a round has
    /// moved them.
    /// </summary>
    void Awake()
    {
        PosicionPoli = Policia.transform.position;
        PosicionWeed = WeedSenberg.transform.position;

        RotacionPoli = Policia.transform.rotation;
        RotacionWeed = WeedSenberg.transform.rotation;
    }

    void Start()
    {
        Init();
    }

    void OnEnable()
    {
        Init();
    }

    /// <summary>
    /// Runs from both Start and OnEnable, so the first activation initializes twice; later
    /// activations re-enter only through OnEnable.
    /// </summary>
    void Init()
    {
        GameManager.Ingame = true;
		
		Time.timeScale=1;

        contadortiempo = tiempoQueDuraElJuego;
        scroll.scrollScript.SetText(textoDeLaBarra, IdiomaManager.Damekey("tutoPoli"), 1f);


        WeedEnLaGranja.SetActive(false);

        juegoIniciado = false;
        juegoFinalizado = false;
        tiempoAlFinalizar = 0f;

        resultado = false;

        MiCamara.SetActive(true);
        PoliCamara.SetActive(false);

        // The Waypoint speeds are reset to 1 here and only raised when the player clicks to start.
        Policia.GetComponent<Waypoint>().Vel = 1f;
        WeedSenberg.GetComponent<Waypoint>().Vel = 1f;

        Policia.GetComponent<Animator>().speed = 1;
        WeedSenberg.animation["Take 001"].speed = 1f;

        Policia.transform.position = PosicionPoli;
        WeedSenberg.transform.position = PosicionWeed;

        Policia.transform.rotation = Quaternion.Euler(0, -90, 0);
        WeedSenberg.transform.rotation = Quaternion.Euler(0, -90, 0);

        // The drag speed is static, so it has to be zeroed here or the last round's value would
        // carry over.
        velocidad = 0;
        velocidadALaQueArrastrop = 0;

        if (PlayerPrefs.HasKey("VictoriasPoli"))
        {
            VictoriasPoli = PlayerPrefs.GetInt("VictoriasPoli");
        }
        if (PlayerPrefs.HasKey("DerrotasPoli"))
        {
            DerrotasPoli = PlayerPrefs.GetInt("DerrotasPoli");
        }


        // A win streak raises the police speed and a loss streak lowers it; for example 4 wins
        // give 19 + 4 * 0.35 = 20.4, and 20 losses give 12, which the clamp below lifts to 15.
        if (VictoriasPoli > 0)
        {
            dificultad = 19f + VictoriasPoli * 0.35f;
        }
        else
        {
            dificultad = 19f - DerrotasPoli * 0.35f;
        }

        if (dificultad < 15f)
        {
            dificultad = 15;
        }

        Debug.Log("dificultad: " + dificultad);

        RayLuz.estoyEnUnMiniJuego = true;
        RenderSettings.ambientLight = new Color(0.8f, 0.8f, 0.8f, 1f);

        scroll.scrollScript.PonerCartelesRectos();

        tiempo.text = FormatSeconds(contadortiempo);

        // Hides the optional characters for the length of the minigame; FinalJuegoCompletado shows
        // them again.
        ActivarPeronasEnJuego(false);

       

    }

    /// <summary>
    /// Each object is shown only when its PlayerPrefs key exists and activado is true; otherwise it
    /// is hidden.
    /// </summary>
    void ActivarPeronasEnJuego(bool activado)
    {
        if (PlayerPrefs.HasKey("Politico"))
        {
            scroll.scrollScript.ObjPolitico.SetActive(activado);
        }
        else
        {
            scroll.scrollScript.ObjPolitico.SetActive(false);
        }
        if (PlayerPrefs.HasKey("TengoPrimoChungo"))
        {
            scroll.scrollScript.ObjPrimo.SetActive(activado);
        }
        else
        {
            scroll.scrollScript.ObjPrimo.SetActive(false);
        }
        if (PlayerPrefs.HasKey("TengoAmigosPrimoChungo"))
        {
            scroll.scrollScript.ObjAmigosPrimo.SetActive(activado);
        }
        else
        {
            scroll.scrollScript.ObjAmigosPrimo.SetActive(false);
        }
    }

    /// <summary>
    /// Streaks are exclusive: a win resets the loss count to 0 and a loss resets the win count to
    /// 0, and both are saved for Init's difficulty formula.
    /// </summary>
    void GrabarEstadisticas(bool comoHaTerminadoElJuego)
    {
        if (comoHaTerminadoElJuego)
        {
            VictoriasPoli++;
            DerrotasPoli = 0;
        }
        else
        {
            VictoriasPoli = 0;
            DerrotasPoli++;
        }
        PlayerPrefs.SetInt("VictoriasPoli", VictoriasPoli);
        PlayerPrefs.SetInt("DerrotasPoli", DerrotasPoli);
    }
	
	
	 /// <summary>
	 /// Shows seconds and hundredths only, with whole minutes dropped by the modulo; 12.345 becomes
	 /// 1234, giving "12:34".
	 /// </summary>
	 string FormatSeconds(float elapsed)
    {
        
		int d = (int)(elapsed * 100.0f);


        int seconds = (d % (60 * 100)) / 100;
        int hundredths = d % 100;
        return string.Format("{0:00}:{1:00}", seconds, hundredths);
    }
	
	
    void Update()
    {

        if (juegoIniciado && !juegoFinalizado)
        {

            // Losing happens when the characters get within 1 unit before time runs out; surviving
            // until the counter reaches 0 is a win.
            if (contadortiempo > 0)
            {
                contadortiempo -= 1f * Time.deltaTime;
                tiempo.text = FormatSeconds(contadortiempo);

                if (Vector3.Distance(WeedSenberg.transform.position, Policia.transform.position) < 1f)
                {
                    Debug.Log("Tan Pillao");
                    WeedSenberg.GetComponent<Waypoint>().Volando = false;
                    Policia.GetComponent<Waypoint>().Volando = false;
                    Policia.GetComponent<Animator>().speed = 0;
                    WeedSenberg.animation["Take 001"].speed =0f;
                    juegoFinalizado = true;
                    resultado = false;

                    Musica.audio.Stop();
                    Musica.audio.clip = MusicaNormal;
                    Musica.audio.Play();

                }

                
				
				// Still runs on the frame of the catch, so the last drag input is applied before
				// the round freezes.
				Arrastrar();
				
            }

            else
            {
                // Clamped to 0 so the display reads "00:00" rather than a negative remainder.
                juegoFinalizado = true;
                resultado = true;
                contadortiempo=0f;
				
				tiempo.text = FormatSeconds(contadortiempo);


                Debug.Log("Fin Del Juego ");

                Musica.audio.Stop();
                Musica.audio.clip = MusicaNormal;
                Musica.audio.Play();
            }

            // Runs in both branches, so the speed from Arrastrar is applied even on the final
            // frame.
            WeedSenberg.GetComponent<Waypoint>().Vel = velocidad;	
			
        }
        else if (!juegoIniciado && !juegoFinalizado)
        {
			
			// Freezing time keeps both Waypoints and animations still until the first click, while
			// input is still read.
			Time.timeScale=0;


			// The first click starts the round: it restores time, switches to the chase music,
			// gives the police its difficulty speed and sets both characters moving.
			if(Input.GetMouseButtonDown(0) && Time.timeScale==0)
			{
				
				Time.timeScale=1;

				Musica.audio.Stop();
				Musica.audio.clip = MusicaRun;
				Musica.audio.Play();

				juegoIniciado = true;
				Policia.GetComponent<Waypoint>().Vel = dificultad;

				contadortiempo = tiempoQueDuraElJuego;

				WeedSenberg.GetComponent<Waypoint>().Volando = true;
				Policia.GetComponent<Waypoint>().Volando = true;
				
			}
        }
        else if (juegoIniciado && juegoFinalizado)
        {
            // Counts real seconds since the round ended, so the ending screen waits before
            // closing.
            tiempoAlFinalizar += 1f * Time.deltaTime;

            int FinAlEsperar = 5;

            // On a win the view switches to the police camera and the police stops and plays the
            // tired animation for 5 seconds; a loss closes after 1 second.
            if (resultado)
            {
                MiCamara.SetActive(false);
                PoliCamara.SetActive(true);
                Policia.GetComponent<Waypoint>().Vel = 1f;
                Policia.GetComponent<Waypoint>().Volando = false;
                Policia.GetComponent<Animator>().SetBool("correr", false);
                Policia.GetComponent<Animator>().SetBool("cansado", true);
            }
            else
            {
                FinAlEsperar = 1;
            }


            if (tiempoAlFinalizar > FinAlEsperar)
            {
                FinalJuegoCompletado(resultado);
            }

        }
    }
    void CamaraFinal()
    {
    }

    void FinalImagen(bool comoHaTerminadoElJuego)
    {
    }

    /// <summary>
    /// Undoes the minigame setup, records the result, reports it to the scroll script and then
    /// deactivates itself, so it must be the last step of the round.
    /// </summary>
    void FinalJuegoCompletado(bool resultado)
    {
        Policia.GetComponent<Animator>().StopPlayback();

        WeedSenberg.animation.Stop();

        ActivarPeronasEnJuego(true);

        RayLuz.estoyEnUnMiniJuego = false;
        GrabarEstadisticas(resultado);

        scroll.scrollScript.PonerCartelesTumbados();
        Debug.Log("Final JUego");
        GameManager.Ingame = false;
        scroll.scrollScript.Cam.SetActive(true);
        WeedEnLaGranja.SetActive(true);
        scroll.scrollScript.ComoHaTerminadoElJuegoPolicia(resultado);

        gameObject.SetActive(false);
    }
	
	
	 
	 /// <summary>
	 /// The drag only counts while the button is held in the bottom band of the screen (below
	 /// height / 6.2) and the pointer moves right; leftward movement adds nothing.
	 /// </summary>
	 void Arrastrar()
    {
        float divisor = 6.2f;

        if (Input.GetMouseButton(0))
        {
            if (Input.mousePosition.y < Screen.height / divisor)
            {

                if (Input.GetAxis("Mouse X") > 0)
                {
                    // The width factors cancel, so each frame adds Mouse X * 0.3; an axis value of
                    // 5 adds 1.5, capped at 20.
                    float mover = Input.GetAxis("Mouse X") * 100 / Screen.width / 100;
                    velocidadALaQueArrastrop += Screen.width * mover * (0.3f);
                    
					
					
					if(velocidadALaQueArrastrop > 20)
					{
						velocidadALaQueArrastrop = 20;
					}
                }
                
            }
        }

        // Decays toward 0 by a fraction deltaTime each frame, about 1.7% per frame at 60 fps, so
        // speed falls off when dragging stops.
        velocidadALaQueArrastrop = Mathf.Lerp(velocidadALaQueArrastrop, 0f, 1 * Time.deltaTime);
		
		if(velocidadALaQueArrastrop <0)
		{
			velocidadALaQueArrastrop = 0;
		}
		
		velocidad = velocidadALaQueArrastrop;
    }

    /// <summary>
    /// Public static, so other code can read the current drag speed; Init resets it each round.
    /// </summary>
    public static float velocidadALaQueArrastrop = 0;
}
