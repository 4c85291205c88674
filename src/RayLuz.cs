/*
 * Simulates day and night from the orientation of this object. Its Euler angles set the shared Col
 * brightness, which drives the ambient light unless a minigame is running. A forward raycast picks
 * day or night from the tag of what it hits, switching the skybox and GameManager.EsDeNoche. The
 * lights under farolas are faded in or out a little each frame.
 */
using UnityEngine;

public class RayLuz : MonoBehaviour {



    public GameObject Gm;
    public GameObject farolas;
    public GameObject Nubes;

    public Material MatDia;
    public Material MatNoche;
    
    bool encender;
    Light[] luces;
    bool encendidas;
   float a;
   float b;

    /// <summary>
    /// Static brightness on a 0-255 style scale, starting at 255 and read as Col / 411 for the
    /// ambient color.
    /// </summary>
    public static float Col;


    /// <summary>
    /// Set by minigames, for example PersecucionManager, so they can keep their own ambient light.
    /// </summary>
    public static bool estoyEnUnMiniJuego=false;



    void Start()
    {
        Enciende();
        Col = 255;
    }

	void Update () 
	{
        Vector3 angles = transform.rotation.eulerAngles;

        
        // The two angle windows map rotation to brightness: with z > 90 and x = 30, 255 - 10 *
        // 10.725 gives 147.75; with z < 90 and x = 25, -30 + 25 * 9.75 gives 213.75.
        if(angles.z>90 && angles.x<40 && angles.x>20)
        {
           a = 40-angles.x;
           b = 255-(a * 9.75f*1.1f);
           Col=b;
            
        }

        if (angles.z < 90 && angles.x > 20 && angles.x < 30)
        {
            a = angles.x;
            b = -30 + (a * 9.75f);

            Col = b;

        }

        
        float cP = Col / 411;
        if (!estoyEnUnMiniJuego)
        {
            RenderSettings.ambientLight = new Color(cP, cP, cP, 1.0F);
        }
        RaycastHit hit;

        // When the ray hits nothing, the day or night state from the previous frame stays as it
        // was.
        if (Physics.Raycast(transform.position, transform.forward, out hit, Mathf.Infinity))
            {



                if (hit.transform.tag == "Suelosol")
                {

                    Debug.DrawLine(transform.position, hit.point);
                    encender = false;
                    Gm.GetComponent<GameManager>().EsDeNoche = false;
                    RenderSettings.skybox = MatDia;

                }
                else
                {
                    farolas.SetActive(true);
                    Gm.GetComponent<GameManager>().EsDeNoche = true;
                    RenderSettings.skybox = MatNoche;
                    encender = true;

                }


            }



        // Raises the lights by a fixed step each frame, not scaled by time: point lights by 0.2
        // and spot lights by 0.05, until a light reaches 7.25 and sets encendidas.
        if (encender && !encendidas)
        {
            foreach (Light l in luces)
            {
                if (l.type == LightType.Point || l.type == LightType.Spot)
                {
                    if (l.intensity < 7.25f)
                    {
                      
                        if (l.type == LightType.Point)
                        {
                          l.intensity += 0.2f;
                        }

                        if (l.type == LightType.Spot)
                        {
                            l.intensity += 0.05f;
                        }

                    }
                    else
                    {
                        encendidas = true;
                    }
                }
            }
        }

        // Mirrors the fade-in downward; when a light reaches 0 the streetlight group is
        // deactivated.
        if (!encender && encendidas)
        {
            foreach (Light l in luces)
            {
            
                if (l.type == LightType.Point || l.type == LightType.Spot)
                {
                    if (l.intensity > 0)
                    {

                        if (l.type == LightType.Point)
                        {
                            l.intensity -= 0.2f;
                        }
                        if (l.type == LightType.Spot)
                        {
                            l.intensity -= 0.05f;
                        }
                        
                    }
                    else
                    {
                        encendidas = false;
                        farolas.SetActive(false);
                    }
                }

            }
        }
    }


    /// <summary>
    /// Caches the lights once and starts them dark, so the first night fades them in from 0.
    /// </summary>
    void Enciende()
    {
        luces = farolas.GetComponentsInChildren<Light>();
        foreach (Light l in luces)
        {
            if (l.type == LightType.Point || l.type == LightType.Spot)
            {
                l.intensity = 0f;
                
            }
        }

    }
}
