/*
 * Boots the game: Awake stores the instance in loaderScript and loads scene 1 at once. Inicio1 and
 * Inicio2 each hide both buttons, show the loading text, set one GameManager debug flag, activate
 * the Videos or GPG object, and load scene 1 after one second.
 */
using UnityEngine;
using System.Collections;

public class loader : MonoBehaviour {
	public static loader loaderScript;
	
	public GameObject Videos, GPG;
	
	public GameObject btn1, btn2;
	
	public UnityEngine.UI.Text log;
	
	void Awake(){
		loaderScript = this;
		Application.LoadLevel(1);
	}

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	public void Iniciar(){
		
	}
	
	public void Inicio1(){
		QuitarBotones();
		GameManager.DEBUG_MODE_SIN_GPG = true;
		Videos.SetActive(true);
		StartCoroutine(empezar());
	}
	
	public void Inicio2(){
		QuitarBotones();
		GameManager.DEBUG_MODE_SIN_VIDEOS = true;
		GPG.SetActive(true);
		StartCoroutine(empezar());
	}
	
	void QuitarBotones(){
		log.text = "Cargando...";
		btn1.SetActive(false);
		btn2.SetActive(false);
	}
	
	IEnumerator empezar(){
		yield return new WaitForSeconds(1);
		Application.LoadLevel(1);
	}
}
