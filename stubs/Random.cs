// Stand-in for Unity's Random.
namespace UnityEngine;

public static class Random
{
    static readonly System.Random random = new System.Random();

    /// <summary>
    /// Never returns max exactly here, unlike Unity, whose float Range includes max.
    /// </summary>
    public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
}
