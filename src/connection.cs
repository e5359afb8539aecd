using UnityEngine;

/// <summary>
/// Draws the host/join menu only while disconnected; once connected or hosting, OnGUI draws
/// nothing.
/// </summary>
public class connection : MonoBehaviour
{
    public string adresse_ip;
    public int port = 25565;
    public string pseudoJoueur;
    /// <summary>
    /// Passed as the server's connection limit when hosting.
    /// </summary>
    public int nombre_joueurs = 15;
    void OnGUI()
    {
        //si je suis un client non connecté...
        if (Network.peerType == NetworkPeerType.Disconnected)
        {
            //Affiche du texte qui informe qu'il faut compléter le champs'ci-dessous
            GUI.Label(new Rect(5, 10, 200, 20), "Adresse ip du serveur:");

            //Affiche la zone pour le texte ouais
            adresse_ip = GUI.TextField(new Rect(150, 10, 100, 20), adresse_ip);

            //Affiche du texte qui informe qu'il faut compléter le champs'ci-dessous
            GUI.Label(new Rect(260, 10, 200, 20), "Pseudo :");

            //Affiche la zone pour le texte ouais
            pseudoJoueur = GUI.TextField(new Rect(370, 10, 100, 20), pseudoJoueur);
            //Affiches un bouton connexion
            if (GUI.Button(new Rect(50, 40, 100, 25), "Se connecter"))
            {
                //Si mon champ de texte ne contient pas rien alors...
                if (adresse_ip.Length != 0 && pseudoJoueur != string.Empty)
                {
                    //tentative de connexion au serveur
                    Network.Connect(adresse_ip, port);
                }
            }
            // Hosting needs only a nickname, not an address; joining needs both fields non-empty.
            if (GUI.Button(new Rect(250, 40, 150, 25), "Créer un serveur") && pseudoJoueur != string.Empty)
            {
                // The false argument turns NAT punchthrough off, so only directly reachable
                // clients can join.
                Network.InitializeServer(nombre_joueurs, port, false);
            }
        }
    }

    void OnServerInitialized()
    {
        print("Serveur Créé");
    }

    void OnFailedToConnect()
    {
        print("Connexion impossible à : " + adresse_ip);
    }

    void OnPlayerConnected()
    {
        print("Un joueur est connecté");
    }
    void OnConnectedToServer()
    {
        print("Connexion réussie à : " + adresse_ip);
    }
    /// <summary>
    /// Runs on the server; removing buffered RPCs first stops late joiners from replaying calls
    /// from the departed player.
    /// </summary>
    void OnPlayerDisconnected(NetworkPlayer joueur)
    {
        //Supprime le joueur RPC
        Network.RemoveRPCs(joueur);

        //Supprime le joueur du jeu.
        Network.DestroyPlayerObjects(joueur);
    }

}
