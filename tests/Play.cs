using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The tests share the engine's scene and the scripts' static instances, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the example's small level in a new scene, by default with no save yet.
static class Play
{
    public static SmallLevel Start(int level = 1, bool easy = false, bool keepSaves = false)
    {
        // A fresh folder on each start, so no test reads another test's save files.
        if (!keepSaves)
        {
            Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;
        }
        PlayerPrefs.SetInt("level", level);
        // Both are set before the scene is built, because the scripts read them on Start.
        PlayerPrefs.SetInt("easyMode", easy ? 1 : 0);
        SmallLevel scene = new SmallLevel();
        Engine.Start();
        return scene;
    }

    // Saves the level's record, then starts the level again.
    public static SmallLevel Resume(Level saved, int level = 1)
    {
        // The first start makes the SaveLoadSystem that writes the file; the second keeps the
        // folder and loads the record.
        Start(level);
        SaveLoadSystem.instance.Save(level, saved);
        return Start(level, keepSaves: true);
    }

    public static void Frames(int count, float deltaTime = 0.1f)
    {
        for (int i = 0; i < count; i++)
        {
            Engine.Frame(deltaTime);
        }
    }

    public static GameObject[] Named(string name) => Engine.objects.Where(o => o.name == name).ToArray();

    /// <summary>
    /// Compares x and y to two decimal places and ignores z.
    /// </summary>
    public static void Near(Vector3 expected, Vector3 actual)
    {
        Assert.Equal(expected.x, actual.x, 2);
        Assert.Equal(expected.y, actual.y, 2);
    }
}
