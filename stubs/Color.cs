// Stand-in for Unity's Color.
namespace UnityEngine;

public record struct Color(float r, float g, float b, float a = 1)
{
    public static Color Lerp(Color a, Color b, float t) => new Color(Mathf.Lerp(a.r, b.r, t), Mathf.Lerp(a.g, b.g, t), Mathf.Lerp(a.b, b.b, t), Mathf.Lerp(a.a, b.a, t));
}
