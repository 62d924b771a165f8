// Stand-in for Unity's Vector2Int.
namespace UnityEngine;

public record struct Vector2Int(int x, int y);
