/*
 * Every tenth of a second, raises Puntos and sends its ones and tens digits to the first two Rueda
 * wheels.
 */
using UnityEngine;

public class ContManager : MonoBehaviour
{
    public GameObject[] Cant;
	public int Puntos=124;
	
	float Tm;
	
	int R1,R2,R3;
	int R1old=-1,R2old=-1,R3old=-1;
	
	void  Start (){
}
	
	// Update is called once per frame
	void  Update (){
Tm+=1*Time.deltaTime;
if (Tm>0.1f){
Puntos++;
Tm=0.0f;
Envia();
	}
}

	void Envia()
	{
	R1old=R1;
	R2old=R2;
	R3old=R3;
	string s = Puntos.ToString("0000000000000000");
	R1=int.Parse(s.Substring(s.Length-1,1));
	R2=int.Parse(s.Substring(s.Length-2,1));
	R3=int.Parse(s.Substring(s.Length-3,1));

		// Turns are 1 plus the next digit's change, so 129 to 130 gives ira(0, 2).
		if (R1old!=R1)
	Cant[0].GetComponent<Rueda>().ira(R1, 1+(R2-R2old));

		Cant[1].GetComponent<Rueda>().ira(R2, 1+(R3-R3old));

	
	
	}
}
