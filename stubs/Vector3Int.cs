// Stand-in for Unity's Vector3Int: a cell of a Tilemap.
namespace UnityEngine;

public record struct Vector3Int(int x, int y, int z);
