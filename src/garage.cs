/*
 * Each frame, a ray is cast from this object's camera through the mouse position; a left click on
 * an object named v1 to v4 saves that number under the "avion" key in PlayerPrefs.
 */
using UnityEngine;

public class garage : MonoBehaviour
{
    public Ray rayMouse;
    public RaycastHit hit;
    void Update()
    {
        rayMouse = GetComponent<Camera>().ScreenPointToRay(Input.mousePosition);
        // Because of the &&, the raycast runs only on the click frame, and hit is filled only when
        // it succeeds.
        if(Input.GetMouseButtonDown(0) && Physics.Raycast(rayMouse,out hit))
        {
            // Objects with any other name leave the stored value unchanged.
            if (hit.transform.name == "v1")
            {
                PlayerPrefs.SetInt("avion", 1);
               
            }
            if (hit.transform.name == "v2")
            {
                PlayerPrefs.SetInt("avion", 2);
               
            }
            if (hit.transform.name == "v3")
            {
                PlayerPrefs.SetInt("avion", 3);
               
            }
            if (hit.transform.name == "v4")
            {
                PlayerPrefs.SetInt("avion", 4);
            }
        }
        
    }

}
