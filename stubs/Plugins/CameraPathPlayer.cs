// Stands in for the camera-path animation plugin on the intro's Camp object: Play and Stop keep plain state.
using UnityEngine;

public class CameraPathPlayer : MonoBehaviour
{
	public bool isPlaying;

	public void Play()
	{
		isPlaying = true;
	}

	public void Stop()
	{
		isPlaying = false;
	}
}
