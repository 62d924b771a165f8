// Stand-in for Unity's TileBase: what a Tilemap cell holds.
namespace UnityEngine.Tilemaps;

public class TileBase : Object
{
}
