// Stand-in for Unity's Tile: a plain tile; its sprite is art that is not here.
namespace UnityEngine.Tilemaps;

public class Tile : TileBase
{
}
