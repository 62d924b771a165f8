// Stand-in for Unity's Mathf.
namespace UnityEngine;

public static class Mathf
{
    public static int RoundToInt(float f) => (int)System.Math.Round(f);

    public static float Lerp(float a, float b, float t) => a + (b - a) * Clamp(t, 0, 1);

    public static float Clamp(float value, float min, float max) => value < min ? min : value > max ? max : value;
}
