// A plain stand-in for the Unity engine, with only the members that src/ and example/ call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;

namespace UnityEngine
{
    public record struct Vector3(float x, float y, float z);
    public record struct Rect(float x, float y, float width, float height);
    public record struct NetworkPlayer(int id);
    public struct Quaternion { }
    public struct Ray { public Vector3 origin; }
    public struct RaycastHit { public Transform transform; }
    public enum NetworkPeerType { Disconnected, Server, Client }

    public class Object
    {
        public string name;
    }

    public class GameObject : Object
    {
        public static List<GameObject> all = new();
        List<Component> components = new();
        public Transform transform;
        public bool activeSelf = true;

        public GameObject(string name)
        {
            this.name = name;
            all.Add(this);
            transform = AddComponent<Transform>();
        }

        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this, name = name };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public void SendMessage(string methodName, object value)
        {
            foreach (var component in components)
            {
                // Only non-public instance methods are found, and a missing receiver is skipped
                // silently. Unity's SendMessage also calls public methods and, by default, reports
                // an error when no component has the method.
                var method = component.GetType().GetMethod(methodName, BindingFlags.NonPublic | BindingFlags.Instance);
                method?.Invoke(component, method.GetParameters().Length > 0 ? new[] { value } : null);
            }
        }

        public static void Broadcast(string methodName, object value = null)
        {
            foreach (var g in all.ToList())
                if (g.activeSelf) g.SendMessage(methodName, value);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation;
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        public static void print(object message) => Debug.Log(message);
    }

    public class BoxCollider : Component
    {
        public Vector3 size;
    }

    public class Camera : Behaviour
    {
        /// <summary>
        /// The ray origin is the screen point unchanged, unlike Unity, which projects it through
        /// the camera.
        /// </summary>
        public Ray ScreenPointToRay(Vector3 position) => new Ray { origin = position };
    }

    public static class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            // Ray direction and z are ignored, and the first active box whose x,y overlap the
            // point wins. Unity casts in 3D and returns the nearest hit.
            var hit = GameObject.all.FirstOrDefault(g => g.activeSelf && g.GetComponent<BoxCollider>() is BoxCollider box
                && Math.Abs(ray.origin.x - g.transform.position.x) * 2 <= box.size.x
                && Math.Abs(ray.origin.y - g.transform.position.y) * 2 <= box.size.y);
            hitInfo = new RaycastHit { transform = hit?.transform };
            return hit != null;
        }
    }

    public static class Input
    {
        public static string key, inputString;
        public static bool click;
        public static Vector3 mousePosition;
        public static bool GetKeyDown(string name) => name == key;
        /// <summary>
        /// The button number is ignored here, unlike Unity, which reports each mouse button
        /// separately.
        /// </summary>
        public static bool GetMouseButtonDown(int button) => click;
    }

    public static class Screen
    {
        public static int width = 800, height = 600;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class GUI
    {
        static bool Clicked(Rect r) => Input.click && Input.mousePosition.x >= r.x && Input.mousePosition.x <= r.x + r.width
            && Input.mousePosition.y >= r.y && Input.mousePosition.y <= r.y + r.height;

        public static void Label(Rect position, string text) => Console.WriteLine($"[{text}] {position}");

        public static string TextField(Rect position, string text)
        {
            if (Clicked(position)) text += Input.inputString;
            Console.WriteLine($"[{text}_] {position}");
            return text;
        }

        public static bool Button(Rect position, string text)
        {
            Console.WriteLine($"[ {text} ] {position}");
            return Clicked(position);
        }
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, int> values = new();
        /// <summary>
        /// Values live only in memory, unlike Unity, which keeps them between runs.
        /// </summary>
        public static void SetInt(string key, int value) => values[key] = value;
        public static int GetInt(string key) => values.GetValueOrDefault(key);
    }

    public static class Application
    {
        public static string loadedLevelName;
        /// <summary>
        /// Only the name is recorded. Unity would also load that scene.
        /// </summary>
        public static void LoadLevel(string name) => loadedLevelName = name;
    }

    public static class Network
    {
        public static NetworkPeerType peerType;
        static TcpListener server;
        static Socket client;
        static int joined;
        static Dictionary<Socket, NetworkPlayer> players = new();
        static Dictionary<GameObject, NetworkPlayer> owners = new();

        public static void InitializeServer(int connections, int listenPort, bool useNat)
        {
            server = new TcpListener(IPAddress.Loopback, listenPort);
            server.Start(connections);
            peerType = NetworkPeerType.Server;
            GameObject.Broadcast("OnServerInitialized");
        }

        public static void Connect(string IP, int remotePort)
        {
            try
            {
                client = new TcpClient(IP, remotePort).Client;
            }
            catch (SocketException)
            {
                GameObject.Broadcast("OnFailedToConnect");
                return;
            }
            peerType = NetworkPeerType.Client;
            GameObject.Broadcast("OnConnectedToServer");
        }

        public static void Instantiate(Object prefab, Vector3 position, Quaternion rotation, int group)
        {
            Clone(prefab.name, position);
            if (peerType == NetworkPeerType.Client)
                client.Send(Encoding.UTF8.GetBytes($"{prefab.name} {position.x} {position.y} {position.z}\n"));
        }

        static GameObject Clone(string name, Vector3 position)
        {
            var g = new GameObject(name + "(Clone)");
            g.transform.position = position;
            return g;
        }

        public static void Poll()
        {
            while (server != null && server.Pending())
            {
                players[server.AcceptSocket()] = new NetworkPlayer(++joined);
                GameObject.Broadcast("OnPlayerConnected");
            }
            foreach (var (socket, player) in players.ToList())
            {
                if (!socket.Poll(0, SelectMode.SelectRead)) continue;
                var data = new byte[4096];
                int n = socket.Receive(data);
                if (n == 0)
                {
                    players.Remove(socket);
                    GameObject.Broadcast("OnPlayerDisconnected", player);
                }
                foreach (var line in Encoding.UTF8.GetString(data, 0, n).Split('\n', StringSplitOptions.RemoveEmptyEntries))
                {
                    var w = line.Split(' ');
                    owners[Clone(w[0], new Vector3(float.Parse(w[1]), float.Parse(w[2]), float.Parse(w[3])))] = player;
                }
            }
        }

        public static void DestroyPlayerObjects(NetworkPlayer playerToDestroy) =>
            GameObject.all.RemoveAll(g => owners.TryGetValue(g, out var player) && player == playerToDestroy);

        // Nothing to remove: no call is kept for later joiners.
        public static void RemoveRPCs(NetworkPlayer player) { }
    }
}
