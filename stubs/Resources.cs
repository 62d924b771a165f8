// Stand-in for Unity's Resources: the prefabs are art that is not here, so each loads as a blank object named after it, outside the scene.
namespace UnityEngine;

public static class Resources
{
    public static GameObject Load(string path)
    {
        // Any path gives an object here; Unity gives null when nothing is at that path.
        GameObject asset = new GameObject(path.Substring(path.LastIndexOf('/') + 1));
        Engine.objects.Remove(asset);
        return asset;
    }
}
