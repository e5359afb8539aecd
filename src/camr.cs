/*
 * Cycles the view between three cameras on each Q press, keeping one of them enabled, with cam1
 * holding the state that says which camera is shown.
 */
using UnityEngine;

public class camr : MonoBehaviour
{
    public Camera[] cam;
    public int cam1 = 100;

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown("q"))
        {
            // State 100, the starting value, switches to camera 0; the cam array needs at least
            // three entries or the indexing throws.
            if (cam1 == 100)
            {
                Debug.Log("Q");
                cam[0].enabled = true;
                cam[1].enabled = false;
                cam[2].enabled = false;
                cam1 = 0;
            }
            else
            {
                if (cam1 == 0)
                {
                    cam[0].enabled = false;
                    cam[1].enabled = true;
                    cam[2].enabled = false;
                    cam1 = 50;
                    Debug.Log("Q");
                }
                else
                {
                    // Any value other than 100 or 0, such as 50, lands here, shows camera 2 and
                    // wraps the state back to 100.
                    cam[0].enabled = false;
                    cam[1].enabled = false;
                    cam[2].enabled = true;
                    cam1 = 100;
                    Debug.Log("Q");
                }
            }
            Debug.Log("helo");
         
        }
 
    }
}
