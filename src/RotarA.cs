/*
 * Spins this object around its Y axis at 10 degrees per second.
 */
using UnityEngine;

public class RotarA : MonoBehaviour {


	
	void Start () {
	
	}
	
	void Update () {
	
		transform.Rotate(0f, 10f*Time.deltaTime, 0f);
		
	}
	
	
	
	void IrHasta(int num)
	{
		
	}
}
