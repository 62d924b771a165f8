// Stand-in for Unity's Quaternion: only the rotation the scripts use, none.
namespace UnityEngine;

public struct Quaternion
{
    /// <summary>
    /// All zeros here, unlike Unity's identity, whose w is 1.
    /// </summary>
    public static Quaternion identity => new Quaternion();
}
