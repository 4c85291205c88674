/*
 * A clicked tab activates its own page and deactivates every other one.
 */
using UnityEngine;

public class PestanaMenu : MonoBehaviour {

	public GameObject Pagina;
	public GameObject[] Paginas;

	void OnClick()
	{
		foreach (GameObject p in Paginas) {
			p.SetActive(p == Pagina);
		}
	}
}
