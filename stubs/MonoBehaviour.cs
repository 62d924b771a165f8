// Stand-in for Unity's MonoBehaviour: a script, whose coroutines the Engine runs frame by frame.
using System;
using System.Collections;

namespace UnityEngine;

public class MonoBehaviour : Component
{
    /// <summary>
    /// Returns nothing here; Unity's gives a Coroutine.
    /// </summary>
    public void StartCoroutine(IEnumerator routine) => Engine.Resume(this, routine);

    public void StopCoroutine(IEnumerator routine) => Engine.coroutines.Remove(routine);

    public static void print(object message) => Console.WriteLine(message);
}
