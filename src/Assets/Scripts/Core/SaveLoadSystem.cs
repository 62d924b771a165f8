/*
 * Keeps one JSON file per level number under Application.persistentDataPath, written and read
 * whole. A level with no file loads as a blank record with no medal, checkpoint [0, 0] and time 0.
 * Easy mode comes from PlayerPrefs instead.
 */
using System.IO;
using UnityEngine;

public class SaveLoadSystem : MonoBehaviour
{
    public static SaveLoadSystem instance;

    private void Awake()
    {
        instance = this;
    }

    public Level Load(int level)
    {
        string path = GetPath(level);
        if (!File.Exists(path))
        {
            return new Level(false, Medals.None, new int[2], false, 0);
        }
        return JsonUtility.FromJson<Level>(File.ReadAllText(path));
    }

    public void Save(int level, Level data)
    {
        File.WriteAllText(GetPath(level), JsonUtility.ToJson(data));
    }

    public bool IsEasyMode()
    {
        return PlayerPrefs.GetInt("easyMode") == 1;
    }

    private string GetPath(int level)
    {
        return Path.Combine(Application.persistentDataPath, "level" + level + ".json");
    }
}
