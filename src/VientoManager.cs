/*
 * Keeps a global wind vector in the static field viento. Every 4 seconds its target switches
 * between a random vector with components from 0 to 0.2 and zero, and viento eases toward that
 * target each frame.
 */
using UnityEngine;

public class VientoManager : MonoBehaviour 
{
	public static Vector2 viento = Vector2.zero;
	private float tm = 0f,Maxtime = 4f;
	public Color[] col;
	public static Color[] cols;
	private Vector2 Nuevoviento = Vector2.zero;
	
	void Awake()
	{
		cols = col;
	}
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		tm += 1 * Time.deltaTime;
		if (tm > Maxtime)
		{
			tm = 0f;
			if (Vector2.Distance(viento , Vector2.zero) < 0.1f)
				Nuevoviento = new Vector2(Random.Range(0f,0.2f),Random.Range(0f,0.2f));
			else
				Nuevoviento = Vector2.zero;
		}
		// A factor of 0.1 times deltaTime is about 0.0017 per frame at 60 fps, so the wind moves
		// only part of the way to the target before the next switch.
		viento = Vector2.Lerp(viento,Nuevoviento,0.1f*Time.deltaTime);
	}
}
