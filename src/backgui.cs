using UnityEngine;

/// <summary>
/// Empty behaviour; it keeps Unity's Start and Update hooks with no work.
/// </summary>
public class backgui : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
