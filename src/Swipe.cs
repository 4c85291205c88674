/*
 * Declares a raycast hit and a pressed flag, with empty Start and Update.
 */
using UnityEngine;

public class Swipe : MonoBehaviour {

    RaycastHit hit;
    bool Pulsado;

	void Start () {
	
	}
	
	void Update () {
	
	}
}
