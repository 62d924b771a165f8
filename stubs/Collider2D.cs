// Stand-in for Unity's Collider2D: the shape whose touches the Engine's messages stand for.
namespace UnityEngine;

public class Collider2D : Component
{
}
