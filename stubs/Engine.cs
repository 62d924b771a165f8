// Stand-in for the Unity engine's own part: the scene's objects, and what the engine sends them.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public static class Engine
{
    // The scene's objects in the order they were made.
    public static readonly List<GameObject> objects = new();
    // The running coroutines, each with its script and the time at which it goes on.
    internal static readonly Dictionary<IEnumerator, (MonoBehaviour script, double at)> coroutines = new();
    static double time;

    public static void NewScene()
    {
        objects.ToList().ForEach(Object.Destroy);
        coroutines.Clear();
    }

    // Loads the scene: Awake and then Start to every active object.
    public static void Start()
    {
        Send("Awake");
        Send("Start");
    }

    public static void Frame(float deltaTime)
    {
        Time.deltaTime = deltaTime;
        time += deltaTime;
        Send("Update");
        foreach (var (routine, (script, at)) in coroutines.ToList())
        {
            if (script == null)
            {
                coroutines.Remove(routine);
            }
            else if (at <= time && coroutines.ContainsKey(routine))
            {
                Resume(script, routine);
            }
        }
    }

    // Sets a field as a scene file would, [SerializeField] private ones too.
    public static void Set(object target, string field, object value)
    {
        target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(target, value);
    }

    // Runs a coroutine to its next yield; it goes on next frame, or once its WaitForSeconds has run out.
    internal static void Resume(MonoBehaviour script, IEnumerator routine)
    {
        coroutines.Remove(routine);
        if (routine.MoveNext())
        {
            // Any other yield resumes on the next frame; Unity would wait for a yielded
            // IEnumerator to finish.
            coroutines[routine] = (script, time + ((routine.Current as WaitForSeconds)?.seconds ?? 0));
        }
    }

    static void Send(string message)
    {
        foreach (GameObject gameObject in objects.ToList())
        {
            if (gameObject != null && gameObject.activeSelf)
            {
                gameObject.SendMessage(message);
            }
        }
    }
}
