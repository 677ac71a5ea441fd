/*
 * Drives the game from console text: Main boots the engine with the three scene builders, then
 * handles one line at a time until input ends or Application.Quit clears Engine.running, printing
 * a state line after each. Menu, Match and End are scenes 0, 1 and 2 for SceneManager.LoadScene,
 * and they wire components together through Add.
 */
using System;
using System.Linq;
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

// The start: builds the scenes and plays them from lines of keys held, buttons and frames.
public static class Program
{
    public static void Main(string[] args)
    {
        Engine.Boot(Menu, Match, End);
        string line;
        while (Engine.running && (line = Console.ReadLine()) != null)
        {
            Play(line.Split(' ', StringSplitOptions.RemoveEmptyEntries));
            // Components print in the order their objects were created; types other than text,
            // button and body give null and are dropped.
            Console.WriteLine(string.Join(" | ", UnityEngine.Object.FindObjectsOfType<Component>().Select(Show).Where(s => s != null)));
        }
    }

    static void Play(string[] words)
    {
        int frames = 1;
        // Keys stay held only through the frames of the line that names them.
        Input.held.Clear();
        foreach (string word in words)
        {
            // The last number on a line wins; without one the line runs a single frame.
            if (int.TryParse(word, out int count))
            {
                frames = count;
            }
            else if (Enum.TryParse(word, out KeyCode key))
            {
                Input.held.Add(key);
            }
            else
            {
                // Unknown names and objects without a Button are ignored; clicks come before the
                // frames, so a scene load they request happens at the end of the first frame.
                GameObject.Find(word)?.GetComponent<Button>()?.onClick();
            }
        }
        for (int i = 0; i < frames; i++)
        {
            Engine.Frame();
        }
    }

    static string Show(Component c)
    {
        string name = c.gameObject.name;
        Vector3 p = c.transform.position;
        return c switch
        {
            TextMeshProUGUI text => name + " " + text.text,
            Button => "[" + name + "]",
            Rigidbody2D => $"{name} {p.x:0.0},{p.y:0.0}",
            _ => null
        };
    }

    static void Menu()
    {
        SampleSceneControler menu = new GameObject("Menu").AddComponent<SampleSceneControler>();
        AddButton("Play", menu.StartGame);
        AddButton("Quit", menu.Quitgame);
    }

    static void Match()
    {
        GameObject points = new GameObject("Points") { tag = "PointsManager" };
        Add<PointsControler>(points, "LeftPointsText", Text("LeftPoints"), "RightPointsText", Text("RightPoints"));
        Add<NewBehaviourScript>(Body("Player1", -6), "speed", 250f, "isplayer1", true);
        Add<NewBehaviourScript>(Body("Player2", 6), "speed", 250f, "isplayer1", false);
        Add<BallMove>(Body("Ball", 0), "speed", 5f, "PointsControler", points.GetComponent<PointsControler>());
        Trigger("LeftSideTrigger", -8);
        Trigger("RightSideTrigger", 8);
    }

    static void End()
    {
        EndGameController end = Add<EndGameController>(new GameObject("End"), "WinText", Text("WinText"));
        AddButton("Restart", end.StarOver);
        AddButton("Quit", end.QuitApplication);
    }

    static T Add<T>(GameObject go, params object[] fields) where T : Component, new()
    {
        T component = go.AddComponent<T>();
        for (int i = 0; i < fields.Length; i += 2)
        {
            // Arguments pair a field name with its value; each name must be a non-public instance
            // field of T.
            typeof(T).GetField((string)fields[i], BindingFlags.Instance | BindingFlags.NonPublic).SetValue(component, fields[i + 1]);
        }
        return component;
    }

    static GameObject Place(string name, float x, string tag = null)
    {
        GameObject go = new GameObject(name) { tag = tag };
        go.transform.position = new Vector3(x, 0, 0);
        return go;
    }

    static GameObject Body(string name, float x) => Place(name, x).AddComponent<Rigidbody2D>().gameObject;

    /// <summary>
    /// Name and tag are equal; the 2 by 100 box reaches 1 to each side in x and 50 in y, so the
    /// right trigger spans x 7 to 9.
    /// </summary>
    static void Trigger(string tag, float x) => Place(tag, x, tag).AddComponent<Collider2D>().size = new Vector2(2, 100);

    static TextMeshProUGUI Text(string name) => new GameObject(name).AddComponent<TextMeshProUGUI>();

    static void AddButton(string name, Action click) => new GameObject(name).AddComponent<Button>().onClick = click;
}
