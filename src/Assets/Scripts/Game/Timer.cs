/*
 * Counts play time for the level, resuming from the time in its save and adding each frame's
 * deltaTime.
 */
using UnityEngine;

public class Timer : MonoBehaviour
{
    public static Timer instance;

    [HideInInspector] public float time;

    private void Awake()
    {
        instance = this;
    }

    private void Start()
    {
        time = SaveLoadSystem.instance.Load(PlayerPrefs.GetInt("level")).time;
    }

    private void Update()
    {
        time += Time.deltaTime;
    }
}
