/*
 * Sets up child transforms once at start: the first one returned, the object's own, moves to the
 * world origin, and every other child gets a random z spin, a palette color and local z of -0.2.
 */
using UnityEngine;

public class Wind : MonoBehaviour {

	Transform[]Canna;
	Vector2 DirViento;
	float[] ps = new float[9];
	float Min = -0.2f;
	float Max = 0.2f;
	float VelViento = 0.1f;
	public float ALturaMedia;
	
	void Start () {
		// The great-grandparent's name must parse as an integer of 1 or more; a name of 2 picks
		// VientoManager.cols[1].
		int j = int.Parse(transform.parent.parent.parent.name);
		Canna = GetComponentsInChildren<Transform>();
		int t = 0;
		foreach(Transform k in Canna){
			if (t !=  0){
				k.Rotate(0,0,Random.Range(0,360));
				k.renderer.material.color = VientoManager.cols[j-1];
				Vector3 a = k.localPosition;
				a.z = -0.2f;
				k.localPosition = a;
			}else{
				k.position = Vector3.zero;
			}
			t += 1;
			
		}
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
