// Stand-in for Unity's Camera: the view's background colour and field of view.
namespace UnityEngine;

public class Camera : Component
{
    public Color backgroundColor;
    public float fieldOfView = 60;
}
