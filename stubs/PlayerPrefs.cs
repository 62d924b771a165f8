// Stand-in for Unity's PlayerPrefs: kept in memory for the run.
using System.Collections.Generic;

namespace UnityEngine;

public static class PlayerPrefs
{
    static readonly Dictionary<string, int> ints = new();

    public static int GetInt(string key, int defaultValue = 0) => ints.GetValueOrDefault(key, defaultValue);

    public static void SetInt(string key, int value) => ints[key] = value;
}
