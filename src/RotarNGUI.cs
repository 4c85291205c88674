/*
 * Starts at a random Y angle and spins around Y at vel degrees per second.
 */
using UnityEngine;

public class RotarNGUI : MonoBehaviour {


    public float vel;
    
	void Start () {
		
         transform.Rotate(0f, Random.Range(0, 180), 0f);

	}
	
	void Update () {
	
		transform.Rotate(
            0f, vel * Time.deltaTime, 0f);
	}
}
