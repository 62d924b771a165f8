// Stand-in for Unity's Component: a part of a GameObject.
namespace UnityEngine;

public class Component : Object
{
    public GameObject gameObject { get; internal set; }
    public Transform transform => gameObject.transform;

    public T GetComponent<T>() => gameObject.GetComponent<T>();

    // What Instantiate gives the clone: a copy of the fields, as Unity copies what it serializes.
    internal virtual Component Copy() => (Component)MemberwiseClone();
}
