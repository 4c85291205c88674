/*
 * Each frame shows the characters stored at positions lon-1 down to 0, then DineroSec on a new
 * line; positions range 0 to 63.
 */
using UnityEngine;
using UnityEngine.UI;

public class ContadorPw : MonoBehaviour {

	public int lon;
	public int CntMv;
	public string DineroSec = string.Empty;
	public Text Texto;
	string[] Caracteres = new string[64];

	public void iran(int pos, string caracter)
	{
		Caracteres[pos] = caracter;
	}

	void Update () {
		string cifra = string.Empty;
		for (int i = lon - 1; i >= 0; i--) {
			cifra += Caracteres[i];
		}
		Texto.text = cifra + "\n" + DineroSec;
	}
}
