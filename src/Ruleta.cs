/*
 * Spins a wheel whose speed drops by friccion each frame, then logs which of 18 sectors, each 20
 * degrees wide, it stopped on.
 */
using UnityEngine;

using System;
using Random = UnityEngine.Random;

public class Ruleta : MonoBehaviour {
	
	private float Vel;
	private bool Lanzar;
	private int Cortes=20;
	
	public float friccion=5f;
	public float limite_fuerza=1f;

	void Start () {}
	
	void Update () {
		if(Lanzar)
		{
			Vel-=friccion;
			transform.Rotate(0f, Vel * Time.deltaTime, 0f);
			if(Vel < 1f)
			{
				Resultado(transform.eulerAngles.y + (Cortes / 2));
				
			}
		};
	}
                
	/// <summary>
	/// Ignored while a spin is running; the force is divided by limite_fuerza, then up to 100
	/// random degrees per second are added.
	/// </summary>
	public void Lanza(float vel){
        if(!Lanzar)
        {
            Lanzar=true;
			vel/=limite_fuerza;
            Vel= Random.Range(vel, vel+100);
        }
		
	}

	void Resultado(float angulo)
    {
		// Integer division picks the sector: an angle of 195 gives 195 / 20 = 9, and 370 gives 18
		// % 18 = 0, wrapping to the first sector.
		int Mul= (int)Mathf.Round(angulo)/Cortes % (360/Cortes);
		Debug.Log("Resultado: "+Mul);
		Lanzar = false;
		
	}
}
