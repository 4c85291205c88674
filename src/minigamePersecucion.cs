using UnityEngine;

public class minigamePersecucion : MonoBehaviour {
	float pos = 0;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// The offset grows by 0.5 plus the chase speed each second; at speed 0.5 the texture makes
		// one loop per second.
		pos += (.5f + PersecucionManager.velocidadALaQueArrastrop) * Time.deltaTime; //velocidad segun nº de vehiculos
		// Wrapping to 0 keeps the offset within 0 to 1.
		if(pos > 1){
			pos = 0;
		}
		
		renderer.material.mainTextureOffset = new Vector2(pos,0);
	}
}
