/*
 * Hides one object and shows the other when the mouse is released over this object.
 */
using UnityEngine;

public class @false : MonoBehaviour
{
    public GameObject chouchou;
    public GameObject chouchou2;
    void OnMouseUp()
    {
        chouchou.SetActive(false);
        chouchou2.SetActive(true);
    }

}
