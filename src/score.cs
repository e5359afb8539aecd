/*
 * Once this peer is a server or client, a spawn button is shown, and pressing it instantiates one
 * networked player at the Spawn point.
 */
using UnityEngine;

public class score : MonoBehaviour
{
    public Transform joueur;
    public bool estMort = true;
    public GameObject Spawn;
    public bool init;
    
	void OnGUI ()
	{
        if (Network.peerType == NetworkPeerType.Server || Network.peerType == NetworkPeerType.Client)
        {
            // Nothing here clears init again, so it stays true after a disconnect.
            init = true;
        }
        if (estMort == true && init == true)
        {
            if (GUI.Button(new Rect(Screen.width / 2 + 25, Screen.height / 2 - 15, 75, 30), "Apparaître"))
            {
                //ont instancie le joueur sur le réseau
                Network.Instantiate(joueur, Spawn.transform.position, Spawn.transform.rotation, 0);
                // Clearing estMort hides the button, so each click spawns only one player.
                estMort = false;
            }
        }
    }
}
