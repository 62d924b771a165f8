// Stand-in for Unity's TileFlags.
namespace UnityEngine.Tilemaps;

[System.Flags]
public enum TileFlags
{
    None = 0,
    LockColor = 1
}
