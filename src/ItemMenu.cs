/*
 * A click buys a seed or hires a worker of level Nivel through scroll.scrollScript; Precio gives
 * that level's current price.
 */
using UnityEngine;

public class ItemMenu : MonoBehaviour {

	public bool EsCurrante;
	public int Nivel;
	public TextMesh Etiqueta;

	void OnClick()
	{
		if (EsCurrante) {
			scroll.scrollScript.ContratarCurrante(Nivel);
		} else {
			scroll.scrollScript.ComprarSemilla(Nivel);
		}
	}

	public string Precio()
	{
		return EsCurrante ? GameManager.PrecioCurrante[Nivel] : GameManager.PrecioSemilla[Nivel];
	}
}
