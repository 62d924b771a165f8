// Stand-in for Unity's Tilemap: a grid of tiles, each with its flags and colour; a clone gets its own copy.
using System.Collections.Generic;

namespace UnityEngine.Tilemaps;

public class Tilemap : Component
{
    Dictionary<Vector3Int, TileBase> tiles = new();
    Dictionary<Vector3Int, TileFlags> flags = new();
    Dictionary<Vector3Int, Color> colors = new();

    public TileBase GetTile(Vector3Int position) => tiles.GetValueOrDefault(position);

    // A tile set anew is white and, as a Tile is by default, locks its colour.
    public void SetTile(Vector3Int position, TileBase tile)
    {
        tiles.Remove(position);
        colors.Remove(position);
        flags[position] = TileFlags.LockColor;
        if (tile != null)
        {
            tiles[position] = tile;
        }
    }

    public void SetTileFlags(Vector3Int position, TileFlags tileFlags) => flags[position] = tileFlags;

    public void SetColor(Vector3Int position, Color color)
    {
        if (!flags.GetValueOrDefault(position).HasFlag(TileFlags.LockColor))
        {
            colors[position] = color;
        }
    }

    public Color GetColor(Vector3Int position) => colors.GetValueOrDefault(position, new Color(1, 1, 1));

    internal override Component Copy()
    {
        Tilemap copy = (Tilemap)base.Copy();
        copy.tiles = new(tiles);
        copy.flags = new(flags);
        copy.colors = new(colors);
        return copy;
    }
}
