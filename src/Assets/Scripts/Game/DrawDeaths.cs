/*
 * Paints a heat map of player deaths. Each death position is rounded to the nearest cell and the
 * deaths in each cell are counted. Each cell then gets a white tile tinted by the gradient at its
 * share of all deaths.
 */
using UnityEngine;
using UnityEngine.Tilemaps;
using System.Collections.Generic;

public class DrawDeaths : MonoBehaviour
{
    public static DrawDeaths instance;

    [SerializeField] Tilemap tilemap;
    [SerializeField] Tile whiteTile;
    [SerializeField] Gradient gradient;

    private void Awake()
    {
        // This is assigned unconditionally, so the last instance to wake is the one other code
        // reaches.
        instance = this;
    }

    public void Draw()
    {
        Vector2[] deaths = PlayerMovement.Instance.deathPositions.ToArray();
        List<Vector2Int> deathPositions = new();
        List<DeathPosition> countedPositions = new();

        foreach (Vector2 pos in deaths)
        {
            deathPositions.Add(new Vector2Int(Mathf.RoundToInt(pos.x), Mathf.RoundToInt(pos.y)));
        }

        foreach (Vector2Int pos in deathPositions)
        {
            bool found = false;
            Vector3Int newPos = new Vector3Int(pos.x, pos.y, 0);
            // This is a linear search of the cells seen so far, comparing whole-number cells, so
            // (2.4, 5.6) and (1.6, 6.2) both count toward cell (2, 6).
            foreach (DeathPosition deathPosition in countedPositions)
            {
                if (deathPosition.position == newPos)
                {
                    deathPosition.deathCount++;
                    found = true;
                }
            }
            if (!found)
            {
                countedPositions.Add(new DeathPosition(newPos, 1));
            }
        }

        foreach (DeathPosition pos in countedPositions)
        {
            tilemap.SetTile(pos.position, whiteTile);
            // Tiles lock their color by default; clearing the flags lets SetColor take effect.
            tilemap.SetTileFlags(pos.position, TileFlags.None);
            // deathCount is a float, so this divides in floating point: 3 of 4 deaths in one cell
            // gives 0.75.
            tilemap.SetColor(pos.position, gradient.Evaluate(pos.deathCount / deaths.Length));
        }
    }

    private class DeathPosition
    {
        public Vector3Int position;
        public float deathCount;


        public DeathPosition(Vector3Int position, float deathCount)
        {
            this.position = position;
            this.deathCount = deathCount;
        }
    }
}
