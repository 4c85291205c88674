/*
 * Draws lon vertical digit reels, odometer style, each as a GUI scroll view. Ira sets a reel's
 * target digit and starts it. Update then scrolls the reel down, wrapping at zero, until it
 * settles on the target offset. Rapid reels (rp above zero) spin without stopping and show the
 * Rapid texture.
 */
using UnityEngine;
using System.Globalization;

public class Guicont : MonoBehaviour
{
	public GUISkin migui;
	Vector2[] scrollPosition = new Vector2[10];
	public int lon;
	public  Texture2D Rapid;
	int[] num = new int[10];
	int[] Oldnum = new int[10];
	bool[] mover=new bool[10];
	int tamx=30,tam=50;
	int nm=9;
	int[] vueltas=new int[10];
	int[] Targetnum = new int[10];
	float[] vel= new float[10];
	int[] rp = new int[10];
	
		public string TipoCantidad=string.Empty;

	void  Start (){
for (int n=0;n < scrollPosition.Length;n++){scrollPosition[n].y=(tam*nm)+tam;
}
}
	
	void  Update (){
	for (int j=0;j<lon;j++){
		if (rp[j]==0){
		if (mover[j]==true){
			float ds=(50*vel[j])*Time.deltaTime;
			scrollPosition[j].y-=ds;
		if (scrollPosition[j].y<=0){
		scrollPosition[j].y=(tam*nm)+tam;
		vueltas[j]--;
		}
		// Snaps to the target once within 3 units, since one frame's step can overshoot it.
		if (scrollPosition[j].y<Targetnum[j]+3 && vueltas[j]<=0){
		mover[j]=false;
		scrollPosition[j].y=Targetnum[j];
		}
		}
		}else{
			//Rapid
			float ds=(300/rp[j])*Time.deltaTime;
			scrollPosition[j].y-=ds;
		if (scrollPosition[j].y<=0){
		scrollPosition[j].y=(tam*nm)+tam;
			}

			}

	}
}
	
	public void Ira(int p,int dg,int v, int g){
	if (rp[p]>0 && g==0)mover[p]=false;
	
	if (mover[p]==false){
	Oldnum[p]=num[p];
	num[p]=dg;
	if (num[p]>9)num[p]=0;
	mover[p]=true;
	// Offset 500 shows 0 and each higher digit is 50 lower, so digit 3 gives 500-150=350.
	Targetnum[p]=(tam*nm)+tam-(num[p]*tam);
	vueltas[p]=0;
	rp[p]=g;
	// The reel is already past the target, so it must wrap once first.
	if (scrollPosition[p].y<Targetnum[p]){
	vueltas[p]=1;
	}
	vel[p]=10-p;
	}
}
	
	void OnGUI (){
	GUI.skin=migui;
	int reposi=300;
	int re=0;
	if (TipoCantidad!="1"){
	int rd=0;
	if (lon>3)rd=5;
	if (lon>6)rd=10;
	if (lon>9)rd=15;
	GUI.Box(new Rect(reposi-(tamx*lon)-rd,10,tamx,tam),string.Empty+CultureInfo.CurrentCulture.NumberFormat.CurrencySymbol);
	for(int j=0;j<lon;j++){
	
	if (j==3) re=5;
	if (j==6) re=10;
	if (j==9) re=15;
	
	scrollPosition[j]=GUI.BeginScrollView(new Rect(reposi-re,10,tamx,tam),scrollPosition[j],new Rect(0,10,0,(tam*nm)+tam+tam),GUIStyle.none,GUIStyle.none);
	
	// An extra 0 box at offset 0 makes the wrap back to 500 seamless.
	if (rp[j]>0)GUI.DrawTexture(new Rect(0,10,tamx,tam),Rapid);
	else GUI.Box(new Rect(0,10,tamx,tam),"0");
	for (int n=nm;n>=0;n--){
		if (rp[j]>0)GUI.DrawTexture(new Rect(0,10+(n*tam)+tam,tamx,tam),Rapid);
		else GUI.Box(new Rect(0,10+(n*tam)+tam,tamx,tam),string.Empty+(nm-n));
	}
	GUI.EndScrollView();
	reposi=300-(tamx*(j+1));
	}
		
	}
}
}
