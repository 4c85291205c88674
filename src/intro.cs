/*
 * Drives the intro scene: Start hides the props, plays the first clip and sends Play to Camp, then
 * the flow waits for taps. The first tap in OnGUI stops Camp, snaps transA and this object into a
 * fixed title pose and sets cargar; after that the loading label shows and a tap starts a
 * three-second wait before level 2 loads. Coroutines started from HijoCamara, Terminado and
 * InitTransformacion swap clips, reveal props and let Update shrink transA. Sonidos needs at least
 * five clips, since index 4 is used.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class intro : MonoBehaviour {
	public GameObject Bombilla, Billetes, Prota, Camp, transA, titulo, Subtitulo;
	float BlkTm = .2f, BlkInt = .5f;
	public AudioClip[] Sonidos;
	public Texture Transformado, NoTransformado;
	public GameObject Particulas, Negro;
	bool blink = false, final = false, Explota = false, TrnFormado = false, FinalIntro = false;
	public GameObject escenario;
	// Use this for initialization
	bool cargar = false;
	void Start () {
		Particulas.SetActive(false);
		Bombilla.SetActive(false);
		Billetes.SetActive(false);
		Prota.SetActive(false);
		titulo.SetActive(false);
		Subtitulo.SetActive(false);
		Camp.SendMessage("Play");
		audio.clip = Sonidos[0];
		audio.Play();
		// hpos keeps transA's x and z but sets y to -0.103, the height that Update moves it
		// toward.
		hpos = transA.transform.position;
		hpos.y = -.103f;
	}
	public void HideEscenario(){
		escenario.SetActive(false);
	}
	bool Pezkeno = false;
	Vector3 hpos;
	void HijoCamara(){
		// This target scale matches the one the first tap snaps to, so the gradual shrink and the
		// snap end in the same pose.
		nsc = new Vector3(.1025517f, .16609f, .16609f);
		StartCoroutine(encoger());
	}
	Vector3 nsc;
	IEnumerator encoger(){
		yield return new WaitForSeconds(1);
		Pezkeno = true;
	}
	void Titulos(){
		Time.timeScale = 1;
		titulo.SetActive(true);
		titulo.animation.Play();
		FinalIntro = true;
		audio.clip = Sonidos[2];
		audio.loop=true;
		audio.Play();
	}
	// Update is called once per frame
	void Update () {
		if(Pezkeno && !cargar){
			// Both moves step 0.18 units per second, so a scale gap of 0.09 closes in 0.5 seconds.
			transA.transform.position = Vector3.MoveTowards (transA.transform.position, hpos, 0.18f * Time.deltaTime);
			transA.transform.localScale = Vector3.MoveTowards (transA.transform.localScale, nsc, 0.18f * Time.deltaTime);
		}
	}
	void OnGUI () {
		if(FinalIntro && !cargar){
			textoBlink(IdiomaManager.Damekey("Toca_para_continuar"));
		}else if(cargar){
			GUI.skin.label.alignment = TextAnchor.UpperCenter;
			GUI.skin.label.fontSize = Screen.width/20;
			GUI.Label( new Rect(0,Screen.height/1.07f,Screen.width,100), IdiomaManager.Damekey("Cargando") ); 
		}
		if(!cargar){
			if(Input.GetMouseButtonUp(0)){
				Camp.SendMessage("Stop");
				escenario.SetActive(false);
				hpos = transA.transform.position;
				hpos.y = -.103f;
				transA.transform.position = hpos;
				transA.transform.localScale = new Vector3(.1025517f, .16609f, .16609f);
				transform.position = new Vector3(-.89f, .14f, -3.357f);
				Camera.main.fieldOfView = 60;
				titulo.SetActive(true);
				titulo.animation.Play();
				transform.rotation = new Quaternion(0,-1, 0, 0);
				cargar = true;
			}
		}
		// cargar is set just above and the button release counts for the whole frame, so the same
		// tap that sets cargar also reaches this check and starts loading.
		if(!Retocado && cargar){
			if(Input.GetMouseButtonUp(0)){
				Retocado = true;
				StartCoroutine(ActivateScene());
			}
		}
		
	}
	bool Retocado = false;
	
	IEnumerator ActivateScene(){
		yield return new WaitForSeconds(3);
		Application.LoadLevel(2);
	}
	
	void textoBlink(string txt){
		
		GUI.skin.label.alignment = TextAnchor.MiddleCenter;
		GUI.skin.label.fontSize = Screen.width/20;
		// Alpha is PingPong rounded to 0 or 1 and repeats every 0.4 seconds: at 0.15 s the value
		// 0.75 rounds to 1 and the text shows, while at 0.35 s the value 1.75 folds to 0.25 and
		// the text hides.
		GUI.color = new Color(0f, 0f, 0f, Mathf.Round(Mathf.PingPong(Time.time * 5, 1))); 
		GUI.Label( new Rect(6, Screen.height/1.07f, Screen.width-10, Screen.height/15),txt ); 
		GUI.color = new Color(1f, 1f, 1f, Mathf.Round(Mathf.PingPong(Time.time * 5, 1))); 
		GUI.Label( new Rect(5, 1+Screen.height/1.07f, Screen.width-10, Screen.height/15),txt ); 
	}
	
	
	IEnumerator PlayMusica(){
		yield return new WaitForSeconds(1);
		transA.renderer.material.mainTexture = Transformado;
		titulo.SetActive(true);
		titulo.animation.Play();
		
		Subtitulo.SetActive(true);
		Subtitulo.animation.Play();
		
		Prota.animation.Play();
		audio.clip = Sonidos[2];
		audio.loop=true;
		audio.Play();
		FinalIntro = true;
	}
	
	void Terminado(){
		Debug.Log("fin");
		Negro.SetActive(true);
		StartCoroutine(VerIdeas());
	}
	IEnumerator VerIdeas(){
		audio.clip = Sonidos[4];
		audio.Play();
		yield return new WaitForSeconds(1);
		Bombilla.SetActive(true);
		Billetes.SetActive(true);
		Bombilla.animation.Play();
		Billetes.animation.Play();
		audio.clip = Sonidos[1];
		audio.Play();
	}
	
	IEnumerator InitTransformacion(){
		yield return new WaitForSeconds(3);
		
		Camp.SendMessage("Stop");
		Camera.main.transform.position = new Vector3(0, 30, 11);
		StartCoroutine(TransformacionFx());
		
	}
	
	IEnumerator TransformacionFx(){
		yield return new WaitForSeconds(1);
		audio.clip = Sonidos[3];
		blink = true;
		Prota.SetActive(true);
	}
}
