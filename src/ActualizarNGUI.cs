/*
 * Relabels every menu item with its price on the next Update after Actualiza is raised, then
 * lowers it.
 */
using UnityEngine;

public class ActualizarNGUI : MonoBehaviour {

	public static bool Actualiza = false;
	public ItemMenu[] Items;

	void Update () {
		if (Actualiza) {
			foreach (ItemMenu item in Items) {
				item.Etiqueta.text = SumarCadena.ReduceDinero(item.Precio());
			}
			Actualiza = false;
		}
	}
}
