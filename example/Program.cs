// Does the Unity engine's part for src/: builds one scene with every script, then plays each line of
// standard input as one frame: "key K", "click X Y [TEXT typed there]" or an empty line.
using System;
using System.Linq;
using UnityEngine;

// Thing gives each object a 100 by 50 box, so a click hits it when it is within 50 of its x and 25
// of its y. For example, v1 at (150,200) is hit for x 100 to 200 and y 175 to 225.
GameObject Thing(string name, float x, float y)
{
    var g = new GameObject(name);
    g.transform.position = new Vector3(x, y, 0);
    g.AddComponent<BoxCollider>().size = new Vector3(100, 50, 0);
    return g;
}

var main = new GameObject("Main Camera");
var cameras = new[] { main.AddComponent<Camera>(), new GameObject("Camera 1").AddComponent<Camera>(), new GameObject("Camera 2").AddComponent<Camera>() };
main.AddComponent<garage>();
main.AddComponent<camr>().cam = cameras;
for (int i = 1; i <= 4; i++) Thing("v" + i, 150 * i, 200);
var menu = new GameObject("Menu");
var c = menu.AddComponent<connection>();
c.adresse_ip = c.pseudoJoueur = "";
var s = menu.AddComponent<score>();
var joueur = new GameObject("joueur");
// Inactive objects get no broadcast messages, take no raycast hits and are left out of the "shown"
// list.
joueur.SetActive(false);
s.joueur = joueur.transform;
s.Spawn = new GameObject("Spawn");
s.Spawn.transform.position = new Vector3(10, 0, 5);
Thing("Garage", 150, 400).AddComponent<mousw>().chouchou = "garage";
var retour = Thing("Retour", 300, 400).AddComponent<@false>();
retour.chouchou = retour.gameObject;
retour.chouchou2 = Thing("Avions", 450, 400);
// Avions starts hidden, so clicks at (450,400) hit nothing until something activates it.
retour.chouchou2.SetActive(false);

for (string line; (line = Console.ReadLine()) != null;)
{
    // The limit of 4 keeps the rest of a click line, spaces included, as typed text: "click 10 20
    // my name" gives w[3] "my name". An empty line gives no key and no click.
    var w = line.Split(' ', 4);
    Input.key = w[0] == "key" ? w[1] : null;
    Input.click = w[0] == "click";
    if (Input.click) Input.mousePosition = new Vector3(float.Parse(w[1]), float.Parse(w[2]), 0);
    Input.inputString = w.Length > 3 ? w[3] : "";
    // Each frame runs network events first, then Update and OnGUI. It then sends OnMouseUp to the
    // clicked object and prints one status line.
    Network.Poll();
    GameObject.Broadcast("Update");
    GameObject.Broadcast("OnGUI");
    if (Input.click && Physics.Raycast(main.GetComponent<Camera>().ScreenPointToRay(Input.mousePosition), out var hit))
        hit.transform.gameObject.SendMessage("OnMouseUp", null);
    Console.WriteLine($"avion {PlayerPrefs.GetInt("avion")}, level '{Application.loadedLevelName}', cameras on: "
        + string.Join("/", cameras.Where(k => k.enabled).Select(k => k.name)) + ", shown: "
        + string.Join(", ", GameObject.all.Where(g => g.activeSelf).Select(g => g.name + " " + g.transform.position)));
}
