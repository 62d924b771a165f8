// Stand-in for Unity's Object: a named thing of the scene, cloned by Instantiate and ended by Destroy.
namespace UnityEngine;

public class Object
{
    public string name;
    internal bool destroyed;

    // As in Unity, a destroyed object compares equal to null.
    static Object Live(Object o) => o is null || o.destroyed ? null : o;
    public static bool operator ==(Object a, Object b) => ReferenceEquals(Live(a), Live(b));
    public static bool operator !=(Object a, Object b) => !(a == b);

    public static GameObject Instantiate(GameObject original) => original.Clone();

    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        GameObject clone = original.Clone();
        clone.transform.position = position;
        return clone;
    }

    public static void Destroy(Object obj)
    {
        // Takes effect at once here, while Unity destroys at the end of the frame.
        obj.destroyed = true;
        if (obj is GameObject gameObject)
        {
            Engine.objects.Remove(gameObject);
            gameObject.components.ForEach(c => c.destroyed = true);
        }
    }

    // The stand-in plays one scene at a time and Engine.NewScene begins afresh, so nothing is kept over a load.
    public static void DontDestroyOnLoad(Object target) { }
}
