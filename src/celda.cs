/*
 * Times one planted cell: Start hides its three need flags, registers the cell as
 * GameManager.TmpCel, plants seed type 1 and calls GameManager.Acciones(0). Update then checks the
 * elapsed seconds at each checkpoint, plays the grow animation once if Humedad is positive, and
 * otherwise shows the water flag.
 */
using UnityEngine;
using System;

public class celda : MonoBehaviour {
	public int Tipo=-1;
	
	
	public int Madurez, Sexo, Calidad, Peso, Humedad, NutrientesCrecimiento, NutrientesFloracion, Oxigeno, Muerte;
	private int Vel=1;
	private int Cre=5;
	
	
	public GameObject Can, Fagua, Ffertil,Foxigeno;
	
	#region Privates
	System.DateTime dt1,dt2;
	System.TimeSpan ts;
	private int Crecimiento;
	private float Tam;
	private bool grande = false;
	#endregion
	
	#region Publicas
	public double vida;
	#endregion
	
	// Use this for initialization
	void Start () {
		Crecimiento = (this.Cre - this.Vel);
		Fagua.SetActive(false);
		Ffertil.SetActive(false);
		Foxigeno.SetActive(false);
		// Forces the first Update check to pass at once, since elapsed seconds start at 0 and 0 is
		// at least -1.
		Crecimiento = -1;
		GameManager.TmpCel = this.gameObject;
		Semilla(1);
		GameManager.Acciones(0);
	}
	
	// Update is called once per frame
	void Update () {
		if(Tipo != -1 && !grande){
			dt2 = System.DateTime.Now;
			ts = dt2.Subtract(dt1);
			vida = ts.TotalSeconds;
			if (Vel>(1)){
				if(Cre <= Vel/2){
					Vel = 1;
				}
			}
			
			if(Convert.ToInt32(vida) >= Crecimiento){
				// The next checkpoint is Cre minus Vel seconds later: a check at 0 seconds with
				// Cre 5 and Vel 1 sets the next one at 4 seconds.
				Crecimiento = (Convert.ToInt32(vida) + this.Cre - this.Vel);
				if(Humedad >0 && !grande){
					// Once grande is set, Update skips all timing, so the grow animation starts
					// only once.
					grande = true;
					Can.animation.Play();
					GameManager.iniciado = true;
				}else if(this.Humedad <= 0){
					Fagua.SetActive(true);
				}
				
			}
			
		}
	}
	
	void OnMouseUp(){
	}
	
	public void Semilla(int tip){
		this.Tipo = tip;
		dt1 = System.DateTime.Now;
		transform.renderer.material.color = new Color(1f,1f,1f,0.4f);
		Can.transform.localScale = new Vector3(0f,0f,0f);
		Tam = 0f;
	}
	
	public void Agua(){
		Humedad = Humedad + 10;
		Fagua.SetActive(false);
	}
	public void Nutrientes(){
		NutrientesCrecimiento = NutrientesCrecimiento + 35;
		Ffertil.SetActive(false);
	}
	public void Remover(){
		Oxigeno = Oxigeno + 55;
		Foxigeno.SetActive(false);
	}
}
