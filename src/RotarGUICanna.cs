/*
 * Starts at a random Z angle and spins around Z at vel degrees per second.
 */
using UnityEngine;

public class RotarGUICanna : MonoBehaviour {


    public float vel;
    
	void Start () {
		
         // The integer Range gives a whole-degree angle from 0 to 179.
         transform.Rotate(0f, 0f, Random.Range(0, 180));

	}
	
	void Update () {
	
		transform.Rotate(
            0f, 0f, vel*Time.deltaTime);
	}
}
