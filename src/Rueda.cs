using UnityEngine;

public class Rueda : MonoBehaviour
{
    public float friccion=5.0f;
	public float limite_fuerza=1.0f;

	/// <summary>
	/// There are 36 degrees per slice, ten slices per turn.
	/// </summary>
	int Cortes=36;

	float Vel;

	bool Lanzar=false;

	float Npos;
	
	Vector3 rot;

	float ang;

	int num;
	int vueltas;
	bool enCorte;

	void  Start (){

}
	
	// Update is called once per frame
	void  Update (){
		if (Lanzar==true){
			if (Resultado(transform.eulerAngles.z)==num){
				if (vueltas<=0){
			FinResultado(transform.eulerAngles.z);
			return;
				}else if (!enCorte)
			Vueltas(num);
			enCorte=true;
}else enCorte=false;
		// Spin speed scales with remaining turns, at least that of one turn, so at zero turns it
		// still reaches the slice.
		ang=(100*Mathf.Max(vueltas,1))*Time.deltaTime;
		transform.Rotate(0,0,-ang);
}
}
	void Vueltas(int nm){
	Lanzar=true;
	vueltas--;
	Npos=-Cortes*nm;
	
	}
	
	public void ira(int nm,int rond){
		if (rond<0)rond=Mathf.Abs(rond);
	Lanzar=true;
	vueltas=rond;
	enCorte=false;
	num=nm;
	Npos=-Cortes*num;
	}	
	
	int Resultado(float angulo){
	// Integer division maps the angle to a slice, e.g. 342 gives 36 / 36 = 1.
	int o=(int)Mathf.Round(378-angulo)/Cortes % (360/Cortes);
	return o;
}
	void FinResultado(float angulo){
	rot=transform.eulerAngles;
	rot.z=Npos;
	transform.eulerAngles=rot;
	Lanzar=false;
	
	}
}
