/*
 * Loads the scene named in chouchou when the mouse is released over this object.
 */
using UnityEngine;

public class mousw : MonoBehaviour
{
    public string chouchou = "";
    void OnMouseUp()
    {
        Application.LoadLevel(chouchou);
    }
}
