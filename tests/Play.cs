using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Loads scene 0 as the example does, on a fresh save folder, with the game's static state reset.</summary>
static class Play
{
    public static string Save => Path.Combine(Application.persistentDataPath, "Bybin.txt");

    public static void Start(string save = null)
    {
        Application.persistentDataPath = Application.dataPath = Directory.CreateTempSubdirectory().FullName;
        if (save != null)
            File.WriteAllText(Save, save);
        GameManager.gamenotBegin = false;
        GameManager.maxCorse = GameManager.money = GameManager.currentHero = 0;
        Born.blicksList.Clear();
        Host.SceneBuilder = GameScene.Build;
        Host.Load(0);
        Frames(1);
    }

    public static void Frames(int n, float dt = 1 / 60f)
    {
        for (int i = 0; i < n; i++)
            Host.Frame(dt);
    }

    public static T Find<T>(string name) => GameObject.Find(name).GetComponent<T>();
}
