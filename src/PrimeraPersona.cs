/*
 * Restores a first-person object to its starting pose each time it is enabled and shows two stick
 * objects after a 2-second delay, hiding them again when disabled.
 */
using UnityEngine;
using System.Collections;

public class PrimeraPersona : MonoBehaviour {

	public GameObject objetoPrimeraPersona;

	public GameObject Stick1;
	public GameObject Stick2;

	/// <summary>
	/// Set in Awake, so other scripts can call EsconderSticks and SacarSticks through it.
	/// </summary>
	public static PrimeraPersona PrimeraPersonaScript;

	private Vector3 posicionDefault;
	private Quaternion rotacionDefault;
	
	void Awake () {
		
		PrimeraPersonaScript =this;

		posicionDefault = objetoPrimeraPersona.transform.position;
		rotacionDefault = objetoPrimeraPersona.transform.rotation;
	}

	public void EsconderSticks()
	{
		Stick1.SetActive(false);
		Stick2.SetActive(false);
	}

	public void SacarSticks()
	{
		Stick1.SetActive(true);
		Stick2.SetActive(true);
	}
	
	void Start () {
	

		StartCoroutine(ActivarSticks());

	}

	/// <summary>
	/// Unity calls OnEnable before Start, so the first activation starts two delayed show
	/// coroutines.
	/// </summary>
	void OnEnable () {
		
		objetoPrimeraPersona.transform.position = posicionDefault;
		objetoPrimeraPersona.transform.rotation = rotacionDefault;

		StartCoroutine(ActivarSticks());
	}

	void OnDisable()
	{
		Stick1.SetActive(false);
		Stick2.SetActive(false);
	}
	
	void Update () {
	
	
	}

	/// <summary>
	/// WaitForSeconds uses scaled time, so the sticks stay hidden while timeScale is 0.
	/// </summary>
	IEnumerator ActivarSticks()
	{
		yield return new WaitForSeconds(2f);
		Stick1.SetActive(true);
		Stick2.SetActive(true);
	}
}
