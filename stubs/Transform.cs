// Stand-in for Unity's Transform: where an object stands, and under which parent.
namespace UnityEngine;

public class Transform : Component
{
    public Vector3 position;
    /// <summary>
    /// Setting it moves nothing here; in Unity, children follow their parent.
    /// </summary>
    public Transform parent;
}
