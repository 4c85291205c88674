/*
 * Holds an empty animation-end callback, Finanimacion, with no other behavior.
 */
using UnityEngine;

public class Sindinero : MonoBehaviour {

	void Start () {
	
	}
	
	void Update () {
	
	}
	
	
	public void Finanimacion()
	{
		
	}	
}
