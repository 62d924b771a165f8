// Stand-in for Unity's Time: the length of the frame that Engine.Frame runs.
namespace UnityEngine;

public static class Time
{
    public static float deltaTime { get; internal set; }
}
