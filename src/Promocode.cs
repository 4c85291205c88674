/*
 * Lets the player enter a promo code, sends it to a remote server, and grants a reward chosen by
 * the code's first letter when the server answers "YES". Init clears the window and sets the
 * shared flags noCont and scroll.Incam; CerrarVentana clears them and returns to the menu.
 * Check_promo starts Verificar, which shows the outcome and always ends by starting Reiniciar,
 * which resets the fields after 2 seconds.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System;
using Random = UnityEngine.Random;

public class Promocode : MonoBehaviour {

    public InputField promo;
    
	public GameObject Acp;
		
	public Text msg;
	
	public GameObject Menu;
	
	
	public GameObject Fxs;
	
	
	
	/// <summary>
	/// Static flag, true while this window is open; Init sets it and CerrarVentana clears it.
	/// </summary>
	public static bool noCont =false;
	
	
	IEnumerator PromocodeAceptadoCerrarVentana()
	{
		yield return new WaitForSeconds(2f);
		CerrarVentana();
	}

    public GameObject codigoAceptado;
    public GameObject codigoNoAceptado;


    

    void Start () 
	{
        Init();

	}
    

	/// <summary>
	/// Called from Start and OnEnable, so each reopening starts with empty fields and neither
	/// result indicator showing.
	/// </summary>
	void Init () 
	{
        promo.text = string.Empty;
        msg.text = string.Empty;

        Menu.SetActive(false);

        Acp.SetActive(true);

        noCont = true;

        scroll.Incam = true;

        codigoAceptado.SetActive(false);
        codigoNoAceptado.SetActive(false);

        BotonValidar.text = "VALIDATE";
        TextoFb.text = string.Format(IdiomaManager.Damekey("PromocodeFB"), IdiomaManager.Damekey("Dinero_atope"));
    }
    	
	
	void OnEnable()
	{
        Init();  
	}

	void Update () 
	{
	

	}
	
	
	public void CerrarVentana()
	{	
		Fxs.GetComponent<SoundManager>().Play_Fx("Clip");
		noCont = false;
		
		scroll.Incam =false;

		Acp.SetActive(true);

		gameObject.SetActive(false);
		Menu.SetActive(true);
	}

    public Color ColorAceptado;
    public Color ColorIncorrecto;

    public Text BotonValidar;
    public Text TextoFb;


	
	/// <summary>
	/// Empty input is ignored; otherwise Acp is hidden until Reiniciar shows it again, so no second
	/// request starts while one is pending.
	/// </summary>
	public void Check_promo()
	{
        Debug.Log("PromoCode: " + promo.text.ToUpper());

        if (promo.text.ToUpper() != string.Empty)
        {
            Acp.SetActive(false);
            StartCoroutine(Verificar());
        }
	}
	
	
	
	IEnumerator Verificar()
    {

		
        // Codes are upper-cased, so lowercase entries are checked the same way.
        string code = promo.text.ToUpper();
		
        string url = "http://promo.example/promocode2.php";		
       
        WWWForm form = new WWWForm();
        form.AddField("promocode", code);
        WWW www = new WWW(url, form); 
       
        yield return www;
        
        if(www.error != null)
        {
            
            msg.color = Color.red;
            msg.text = "Error.";                               
        }
        else
        {
            
            Debug.Log("Es Valido? : " +  www.text);
		
            string Valido = www.text;


            // A "YES" is still turned into "NO" when it equals the last accepted code saved under
            // "ultimo_promocode"; only that single code is stored, so a code is refused only when
            // entered twice in a row.
            if (Valido == "YES")
            { 
                
                // Compared against when no code has been saved yet.
                string ultimopromocodeutilizado = "97086896989875978";

                if (PlayerPrefs.HasKey("ultimo_promocode"))
                {
                    ultimopromocodeutilizado = PlayerPrefs.GetString("ultimo_promocode");
                   
                }


                if (ultimopromocodeutilizado == code)
                {

                    Valido = "NO";
                    
                }
                else
                {
                    PlayerPrefs.SetString("ultimo_promocode", code);
                }

            }


            if (Valido == "YES")
            {            
				
                msg.color = ColorAceptado;
                msg.text = "Promocode Accepted";


                codigoAceptado.SetActive(true);
                codigoNoAceptado.SetActive(false);
                Dame_promo(code);
                
            }
            else
			{
                Fxs.GetComponent<SoundManager>().Play_Fx("Btn_AceptarCondena");
				

               msg.color = ColorIncorrecto;
               msg.text = "Promocode Incorrect";

               codigoAceptado.SetActive(false);
               codigoNoAceptado.SetActive(true);
            }
        }
        

        // Runs after errors as well as results, so the form always resets after 2 seconds.
        StartCoroutine(Reiniciar());

    }
	
	
		
	
	IEnumerator Reiniciar(){
        yield return new WaitForSeconds(2f);
        msg.text = string.Empty;
        promo.text = string.Empty;
        Acp.SetActive(true);

        codigoAceptado.SetActive(false);
        codigoNoAceptado.SetActive(false);
    }

    public void FacebookBoton()
    {
        Application.OpenURL("https://www.facebook.com/pages/Sample-Page/100000000000000");
    }


    

    /// <summary>
    /// The input is non-empty by the time this runs, so taking the first character is valid; a
    /// letter with no branch grants nothing, but the window still closes after 2 seconds.
    /// </summary>
    void Dame_promo(string tx)
    {
        string qPromo = tx.Substring(0, 1);

        Debug.Log("Empieza por : " + qPromo);

        if (qPromo == "A")
        {
			
			Debug.Log("Promo impulsoEfectivo");
            scroll.scrollScript.CompradoImpulsoEfectivo();

        }
        else if (qPromo == "B")
        {
          
            Debug.Log("Promo Condonaciones");
            scroll.scrollScript.inapp.CompradoCondonaciones();
        }
        else if (qPromo == "C")
        {
            Debug.Log("Promo DineroAtope");
            scroll.scrollScript.inapp.CompradoDineroATope();
        }
        else if (qPromo == "D")
        {
            Debug.Log("Promo DoblarDinero");

            scroll.scrollScript.inapp.CompradoDoblaDinero();
        }
        else if (qPromo == "Z")
        {
            Debug.Log("Promo especial");

            
            scroll.scrollScript.inapp.CompradoDineroATope();
            // Besides the full-money grant, adds 99 condonations and clears the "no condonations"
            // flag.
            GameManager.Condonaciones += 99;
            scroll.noTienesNingunaCondonacion = false;
        }
        else if (qPromo == "U")
        {
			
			Debug.Log("Promo impulsoEfectivo FaceBook");
            scroll.scrollScript.inapp.CompradoDineroATope();

        }
		

        StartCoroutine(PromocodeAceptadoCerrarVentana());
    }

}
