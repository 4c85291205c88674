using UnityEngine;

public class testeo : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		// i / 3 gives the rank and i % 3 the stars, so i = 7 logs rank 2, 1 star.
		for (int i = 0; i < 37; i++) {
			int rango = i / 3;
			int estrellas = i%3;

			Debug.Log ("rango: "+rango);
			Debug.Log ("estrellas: "+estrellas);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
