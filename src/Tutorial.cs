/*
 * Runs a first-launch tutorial whose progress lives in the shared counter scroll.InTutoStep, which
 * Update, OnGUI and the menu helpers all read and change. Start skips everything once the
 * PlayerPrefs key "Tutorial" exists. Otherwise Update moves from step 0 to 1, and from 4 to 5,
 * based on the player's money against a seed or worker price. OnGUI writes each step's localized
 * text into a TextMesh and shows a top-right button that opens the menu. Helper pairs lock menu
 * scrolling and colliders during a step and restore them afterwards; step 7 saves the key and
 * hides the tutorial.
 */
using UnityEngine;
using System.Collections;

public class Tutorial : MonoBehaviour
{
	public GameObject[] Steps;
	public GUISkin Miskin, Boton1;
	public GameObject Cam,Menu,scrollmenu,scrollmenuCurr,Tapon;
	public GameObject[] Tabs;
	public GameObject[] Cose;
	public GameObject[] Curr;
	public GameObject Globo;
	public Texture2D Heis;
	public TextMesh[] textos;
	/// <summary>
	/// Because BlockMenu and BlockMenu2 are called every OnGUI pass, these flags make each one do
	/// its work only the first time.
	/// </summary>
	private bool InitCosecha = false;
	private bool InitCurrante = false;
	/// <summary>
	/// Side of the square top-right button, a sixth of the screen width. For example, a
	/// 1080-pixel-wide screen gives 180 by 180.
	/// </summary>
	private float Tpx,Tpy;
	public GameObject UI;
	public GameObject Swipe;
    /// <summary>
    /// Maximum measured width passed to the static SetText word wrap.
    /// </summary>
    public float lineLength = 7f;
	void Start()
	{
		// Step 7 writes this key, so its presence means the tutorial was already finished.
		if (PlayerPrefs.HasKey("Tutorial"))
		{
			gameObject.SetActive(false);
			scroll.InTuto = false;
			return;
		}
		else
			scroll.InTuto = true;
			
		// Screen.width/6 is integer division, so the fraction is dropped before the value becomes
		// a float.
		Tpx = Screen.width/6;
		Tpy = Tpx;
		scroll.InTutoStep = 0;
		Steps[0].SetActive(true);
	}
	
	void Update()
	{
		if (scroll.InTutoStep == 0)//Primer upgrade de semillas
		{
            // The full price is checked before the eighth-of-price branch, so reaching the price
            // always wins and advances to step 1.
            if (SumarCadena.ComparaDinero(GameManager.Dinero, GameManager.PrecioSemilla[1]))
			{
                Steps[0].SetActive(false);
                Steps[1].SetActive(true);
                scroll.InTutoStep = 1;
                // Turns Oscuro1 and Globo back on, because the branch below may have hidden them.
                Steps[0].transform.Find("Oscuro1").gameObject.SetActive(true);
                Globo.SetActive(true);
                Swipe.SetActive(false);
            }
            else if (SumarCadena.ComparaDinero(GameManager.Dinero, SumarCadena.DivideDinero(GameManager.PrecioSemilla[1], 8)))
            {
                // Money that fails the full-price check but passes the check against an eighth of
                // the price hides the dark overlay and the balloon.
                Steps[0].transform.Find("Oscuro1").gameObject.SetActive(false);
				Globo.SetActive(false);
			}
		}
		// Same pattern as step 0, using PrecioCurrante[0] and moving from Steps[3] to Steps[4].
		if (scroll.InTutoStep == 4)//Primer upgrade de currante
		{
            if (SumarCadena.ComparaDinero(GameManager.Dinero, GameManager.PrecioCurrante[0]))
			{
				Steps[3].SetActive(false);
				Steps[4].SetActive(true);
				Steps[0].transform.Find("Oscuro1").gameObject.SetActive(true);
				Globo.SetActive(true);
                Swipe.SetActive(false);
				scroll.InTutoStep = 5;
			}
			else if (SumarCadena.ComparaDinero(GameManager.Dinero, SumarCadena.DivideDinero(GameManager.PrecioCurrante[0], 8)))
            {
				Steps[0].transform.Find("Oscuro1").gameObject.SetActive(false);
				Globo.SetActive(false);
            }
		}
	}   
	
	void OnGUI()
	{
		if (scroll.InTuto)
		{
			GUI.skin = Miskin;
			float BW = Screen.width;
			float BH = Screen.height / 2.1f;
			float FW = (Screen.width - BW) / 2;
			GUI.skin.label.alignment = TextAnchor.MiddleCenter;
			// BW is cast to int and then integer-divided. For example, a width of 1000 gives a
			// font size of 40.
			GUI.skin.label.fontSize = (int)BW/25;
			
			if (scroll.InTutoStep == 0)
			{
                string str = IdiomaManager.Damekey("Tutorial_Paso_0");
                // Puts the seed price, wrapped in the currency prefix and suffix, into the
                // localized string's format slot.
                str = string.Format(str, scroll.currcy1 + GameManager.PrecioSemilla[1].ToString()+ scroll.currcy2);
				
                CentraTexto(str);
			}
			if (scroll.InTutoStep == 1)
			{
				GUI.skin = Miskin;
				CentraTexto(IdiomaManager.Damekey("Tutorial_Paso_1"));
				GUI.skin = Boton1;
				// Button with no label, drawn by the Boton1 skin. A click swaps the camera for the
				// menu, flags an NGUI refresh, shows Steps[2] and moves to step 2.
				if (GUI.Button(new Rect(Screen.width - Tpx, 0, Tpx, Tpy), string.Empty))
				{
					Steps[1].SetActive(false);
					Cam.SetActive(false);
					Menu.SetActive(true);
					ActualizarNGUI.Actualiza = true;
					Steps[2].SetActive(true);
					scroll.InTutoStep = 2;
					BlockMenu();
				}
			}
			if (scroll.InTutoStep == 2)
			{
				CentraTexto(IdiomaManager.Damekey("Tutorial_Paso_2"));
				// Called every frame, but InitCosecha limits the locking to the first call.
				BlockMenu();
			}			
			if (scroll.InTutoStep == 3)
			{
				// BlockMenuHide itself sets the step to 4, so this block runs on only one OnGUI
				// pass per visit to step 3.
				BlockMenuHide();
				Swipe.SetActive(true);
			}
			if (scroll.InTutoStep == 4)
			{
                string str = IdiomaManager.Damekey("Tutorial_Paso_4");
                str = string.Format(str, scroll.currcy1 + GameManager.PrecioCurrante[0] + scroll.currcy2);
                
                CentraTexto(str);
			}	
			if (scroll.InTutoStep == 5)
			{
				GUI.skin = Miskin;
				CentraTexto(IdiomaManager.Damekey("Tutorial_Paso_5"));
				GUI.skin = Boton1;
				if (GUI.Button(new Rect(Screen.width - Tpx, 0, Tpx, Tpy), string.Empty))
				{
					Debug.Log("Tabs -----------------------> ");
					Steps[4].SetActive(false); 
					Cam.SetActive (false);
					Menu.SetActive (true);		
					// Selects the third tab before BlockMenu2 locks the worker list held in Curr.
					Tabs[2].SendMessage("OnClick");
					ActualizarNGUI.Actualiza = true;		
					Steps[2].SetActive(true);
					scroll.InTutoStep = 6;
					BlockMenu2();
				}
			}
			else if (scroll.InTutoStep == 6)
			{
				CentraTexto(IdiomaManager.Damekey("Tutorial_Paso_6"));
			}
			if (scroll.InTutoStep == 7)
			{
				// The menu is activated so that Tabs[0] can receive OnClick, then closed again
				// after the colliders are restored.
				Menu.SetActive(true); 
				Tabs[0].SendMessage("OnClick");
				BlockMenuHide2();
				Menu.SetActive(false);
				scroll.InTuto = false;
				Swipe.SetActive(true);
				PlayerPrefs.SetInt("Tutorial",1);
				
				GameManager.PrecioSemilla[1] = "400";
				// String-based money arithmetic: starting from "400", adds half of the price
				// multiplied by two.
				GameManager.PrecioSemilla[1] = SumarCadena.SumaDinero(GameManager.PrecioSemilla[1], SumarCadena.Multiplica(SumarCadena.DivideDinero(GameManager.PrecioSemilla[1], 2), 2));
                UI.SendMessage ("TerminoTuto");
				// Deactivating the object stops its Update and OnGUI for good.
				gameObject.SetActive(false);
			}
		}
	}
	
	/// <summary>
	/// Picks the TextMesh for the current step: steps 0 and 1 use textos[0], steps 2 and 6 use
	/// textos[1], steps 3 and 4 use textos[2], step 5 uses textos[3]. Any other step writes
	/// nothing.
	/// </summary>
	private void CentraTexto(string txt)
	{
		if (scroll.InTutoStep == 0)
        {
            SetText(textos[0], txt);
        }
        if (scroll.InTutoStep == 1)
        {
            SetText(textos[0], txt);
        }
        if (scroll.InTutoStep == 2)
        {
            SetText(textos[1], txt);
        }
		if (scroll.InTutoStep == 3)
        {
            SetText(textos[2], txt);
        }
		if (scroll.InTutoStep == 4)
        {
            SetText(textos[2], txt);
        }
        if (scroll.InTutoStep == 5)
        {
            SetText(textos[3], txt);
        }
        if (scroll.InTutoStep == 6)
		{
            SetText(textos[1], txt);
        }
	}
	
	/// <summary>
	/// Turns off scrolling on scrollmenu, shows Tapon and disables the collider on every tab and
	/// every Cose entry.
	/// </summary>
	private void BlockMenu()
	{
		if (!InitCosecha)
		{
			InitCosecha = true;
			scrollmenu.GetComponent<UIScrollView>().enabled = false;
			Tapon.SetActive(true);
			for (int i = 0; i < Tabs.Length; i++)
			{
				Tabs[i].GetComponent<BoxCollider>().enabled = false;
			}
			for (int i = 0; i < Cose.Length; i++)
			{
				Cose[i].GetComponent<BoxCollider>().enabled = false;
			}
			Debug.Log(transform.root.name);
		}
	}
	
	/// <summary>
	/// Undoes BlockMenu, hides Steps[2], starts VerPaso3 and jumps straight to step 4.
	/// </summary>
	private void BlockMenuHide()
	{
		InitCosecha = true;
		scrollmenu.GetComponent<UIScrollView>().enabled = true;
		for (int i = 0; i < Tabs.Length; i++)
		{
			Tabs[i].GetComponent<BoxCollider>().enabled = true;
		}
		for (int i = 0; i < Cose.Length; i++)
		{
			Cose[i].GetComponent<BoxCollider>().enabled = true;
		}
		Tapon.SetActive(false);
		Steps[2].SetActive(false);
		StartCoroutine(VerPaso3());
		scroll.InTutoStep = 4;
	}
	
	/// <summary>
	/// Two seconds later, moves the camera to a fixed position and shows Steps[3]. The step is
	/// already 4 during the wait, so Update can check money before this appears.
	/// </summary>
	IEnumerator VerPaso3()
	{
		yield return new WaitForSeconds(2);
		Cam.transform.position = new Vector3(125.9346f, 57.51253f, 405.4683f);
		Steps[3].SetActive(true);
	}
	
	private void BlockMenu2()
	{
		if (!InitCurrante)
		{
			InitCurrante = true;
			scrollmenuCurr.GetComponent<UIScrollView>().enabled = false;
			Tapon.SetActive(true);
			for (int i = 0; i < Tabs.Length; i++)
			{
				Tabs[i].GetComponent<BoxCollider>().enabled = false;
			}
			for (int i = 0; i < Curr.Length; i++)
			{
				Curr[i].GetComponent<BoxCollider>().enabled = false;
			}
		}
	}
	
	/// <summary>
	/// Undoes BlockMenu2 but, unlike BlockMenuHide, leaves the step and the camera alone.
	/// </summary>
	private void BlockMenuHide2()
	{
		InitCurrante = true;
		scrollmenuCurr.GetComponent<UIScrollView>().enabled = true;
		for (int i = 0; i < Tabs.Length; i++)
		{
			Tabs[i].GetComponent<BoxCollider>().enabled = true;
		}
		for (int i = 0; i < Curr.Length; i++)
		{
			Curr[i].GetComponent<BoxCollider>().enabled = true;
		}
		Tapon.SetActive(false);
		Steps[2].SetActive(false);
	}
	
	 public void SetText(TextMesh textMesh, string text)
    {
        SetText(textMesh, text, lineLength);
    }

	 /// <summary>
	 /// Word wrap: appends words one at a time and measures the rendered width each time. When the
	 /// width passes lineLength, the last word is removed and put back after a newline. For
	 /// example, "aa bb" measuring over the limit becomes "aa \nbb", keeping the trailing space.
	 /// </summary>
	 public static void SetText(TextMesh textMesh, string text, float lineLength)
    {
        if (string.IsNullOrEmpty(text))
        {
            textMesh.text = string.Empty;
            return;
        }
        // Splits on single spaces only, so double spaces give empty words.
        string[] words = text.Split(' ');
        string newText = string.Empty;
        for (int i = 0; i < words.Length; i++)
        {
            string word = words[i].Trim();
            
            //for the first word
            if (i == 0)
            {
                newText = words[0];
                textMesh.text = newText;
            }
            
            //for the rest of the words
            if (i > 0)
            {
                newText = newText + " " + word;
                textMesh.text = newText;
            }
            
            //if the new lenght is greater than the line length
            //so we break the line, cut the word and paste it in
            //the next line
            float length = textMesh.renderer.bounds.size.x * 1.2f; 
            if (length > lineLength)
            {
                newText = newText.Substring(0, newText.Length - word.Length);
                newText = newText + "\n" + word;
                textMesh.text = newText;
            }
        }
    }
}
