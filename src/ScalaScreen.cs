/*
 * Fits a plane or text object to the main camera's view every frame. It sizes the object to the
 * full visible width at distancia from the camera, then pushes it up or down from the center by a
 * computed offset. When ads are on outside a game, the shared publi offset leaves room for the
 * banner.
 */
using UnityEngine;

public class ScalaScreen : MonoBehaviour {

    public float distancia;
    public float tamx;
    public float tamy;
    public float posx;
    public float posy;
	
	public static bool Act;	
	
	public bool Estxt;

    public bool EsBanner;
    private float Altura;

    public bool Statico;

    public float plusAltura;

	void Start () {
		
		if(!Estxt)
		{
            Altura = transform.localScale.z;
		}
		else
		{
			//Asignar Altura a texts
            Altura = 0.238f + plusAltura;
		}
        CalculaPos();
	}
    /// <summary>
    /// Static, so the last instance to run CalculaPos sets the value every instance sees.
    /// </summary>
    public static float publi = 0;
	
	void Update () { 
       CalculaPos();
	}
    
	
    void CalculaPos()
    {

        // Visible height at distancia; a 60-degree field of view at distance 10 gives 2 * 0.577 *
        // 10 = 11.55, and the width follows from the screen's aspect ratio.
        float frustumHeight = 2 * Mathf.Tan(0.5f * Camera.main.fieldOfView * Mathf.Deg2Rad) * distancia;
		float WidthObj = frustumHeight * Screen.width/Screen.height;
        // Half of the height left over once the object's own height is taken out, which places it
        // against the edge of the view.
        float HeightObj = (frustumHeight - WidthObj * Altura) / 2;


        transform.position = Camera.main.transform.position;
		
		
		if(scroll.Publicidad=="ON" && !GameManager.Ingame)
		{
			publi= WidthObj * Altura * 0.65f; 
		}
		else
		{
			publi=0;
		}

        if(Statico)
        {
          publi = 0;  
        }
        
		
        if (EsBanner)
        {
            // Set after HeightObj is computed, so the banner height applies from the next call.
            Altura = 0.1406f;
        }
		
		////Hacemos que el plano mida la pantalla y tenga la misma anchura que la pantalla entera
		
        if (!Estxt)
        {
			
			if(tag=="swipeflecha")
			{
				WidthObj=WidthObj/1.4f;
			}

			// Translate works in the object's local space, starting from the camera position set
			// above.
			transform.Translate(posx, distancia, HeightObj - publi);
			transform.localScale = new Vector3(WidthObj, 0, WidthObj * Altura);
        }
		else		
		{
			////Es Textos
			
			transform.Translate(posx, -(HeightObj- publi), distancia-0.04f);
		}
    }
}
