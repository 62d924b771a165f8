// Stand-in for Unity's Application: the folder where the game keeps its files.
namespace UnityEngine;

public static class Application
{
    public static string persistentDataPath = System.IO.Directory.CreateDirectory(System.IO.Path.Combine(System.IO.Path.GetTempPath(), "Program")).FullName;
}
