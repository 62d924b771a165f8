// Stand-in for Unity's Vector2.
namespace UnityEngine;

/// <summary>
/// Here == is exact, unlike Unity's Vector2, which counts nearly equal vectors as equal.
/// </summary>
public record struct Vector2(float x, float y)
{
    public static Vector2 zero => new Vector2(0, 0);

    public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
    public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
}
