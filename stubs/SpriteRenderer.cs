// Stand-in for Unity's SpriteRenderer: draws a sprite in a colour.
namespace UnityEngine;

public class SpriteRenderer : Component
{
    public Color color = new Color(1, 1, 1);
    public Sprite sprite;
}
