/*
 * Medal limits in time and deaths for the level, set in the scene and reached through a static
 * instance from Awake.
 */
using UnityEngine;

public class LevelData : MonoBehaviour
{
    public static LevelData instance;

    public float goldTime;
    public float silverTime;
    public float bronzeTime;
    public int goldDeaths;
    public int silverDeaths;
    public int bronzeDeaths;

    private void Awake()
    {
        instance = this;
    }
}
