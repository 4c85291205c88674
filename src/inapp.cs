/*
 * Applies purchases to GameManager: five more Condonaciones with a message, doubled Dinero, or
 * DineroAlDeslizar set to 100.
 */
using UnityEngine;

public class inapp : MonoBehaviour {

	public void CompradoCondonaciones()
	{
		GameManager.Condonaciones += 5;
		scroll.noTienesNingunaCondonacion = false;
		scroll.scrollScript.MostrarMensaje("Condonaciones_x5");
	}

	public void CompradoDoblaDinero()
	{
		GameManager.Dinero = SumarCadena.Multiplica(GameManager.Dinero, 2);
	}

	public void CompradoDineroATope()
	{
		GameManager.DineroAlDeslizar = 100;
	}
}
