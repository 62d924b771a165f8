/*
 * Hands out one shared Settings object through a static instance set in Awake.
 */
using UnityEngine;

public class SettingsManager : MonoBehaviour
{
    public static SettingsManager instance;

    private Settings settings = new Settings();

    private void Awake()
    {
        instance = this;
    }

    public Settings GetSettings()
    {
        return settings;
    }
}
