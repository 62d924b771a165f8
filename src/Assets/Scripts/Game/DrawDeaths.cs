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
        instance = this;
    }

    public void Draw()
    {
        Vector2[] deaths = PlayerMovement.Instance.deathPositions.ToArray();
        List<Vector2Int> deathPositions = new();
        List<DeathPosition> deathPositions2 = new();

        foreach (Vector2 pos in deaths)
        {
            deathPositions.Add(new Vector2Int(Mathf.RoundToInt(pos.x), Mathf.RoundToInt(pos.y)));
        }

        foreach (Vector2Int pos in deathPositions)
        {
            bool found = false;
            Vector3Int newPos = new Vector3Int(pos.x, pos.y, 0);
            foreach (DeathPosition deathPosition in deathPositions2)
            {
                if (deathPosition.position == newPos)
                {
                    deathPosition.currentIndex++;
                    found = true;
                }
            }
            if (!found)
            {
                deathPositions2.Add(new DeathPosition(newPos, 1));
            }
        }

        foreach (DeathPosition pos in deathPositions2)
        {
            tilemap.SetTile(pos.position, whiteTile);
            tilemap.SetTileFlags(pos.position, TileFlags.None);
            tilemap.SetColor(pos.position, gradient.Evaluate(pos.currentIndex / deaths.Length));
        }
    }

    private class DeathPosition
    {
        public Vector3Int position;
        public float currentIndex;


        public DeathPosition(Vector3Int position, float currentIndex)
        {
            this.position = position;
            this.currentIndex = currentIndex;
        }
    }
}
