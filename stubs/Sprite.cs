// Stand-in for Unity's Sprite: a picture; the art itself is not here.
namespace UnityEngine;

public class Sprite : Object
{
}
