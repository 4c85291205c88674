/*
 * While Volando, moves toward the current point at Vel units per second, then on arrival targets
 * the next, wrapping to the first.
 */
using UnityEngine;

public class Waypoint : MonoBehaviour {

	public Transform[] Puntos;
	public float Vel = 1f;
	public bool Volando = false;
	int Actual = 0;

	void Update () {
		if (Volando && Puntos.Length > 0) {
			transform.position = Vector3.MoveTowards(transform.position, Puntos[Actual].position, Vel * Time.deltaTime);
			if (transform.position == Puntos[Actual].position) {
				Actual = (Actual + 1) % Puntos.Length;
			}
		}
	}
}
