using System.IO;
using System.Linq;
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
        Host.SceneBuilder = GameScene.Build;
        Host.Load(0);
        Frames(12);
    }

    public static void Frames(int n, float dt = 1 / 60f)
    {
        for (int i = 0; i < n; i++)
            Host.Frame(dt);
    }

    public static T Find<T>(string name) => GameObject.Find(name).GetComponent<T>();

    /// <summary>The blocks that have started, with their state set as the test needs.</summary>
    public static Block[] Blocks(bool safe, int blood = 0)
    {
        var blocks = Born.blicksList.Where(o => o != null && o.layer != 0).Select(o => o.GetComponent<Block>()).ToArray();
        foreach (var b in blocks)
            (b.isSafe, b.blood) = (safe, blood);
        return blocks;
    }

    /// <summary>A mouse press, a drag of held frames, and a release.</summary>
    public static void Drag(float dx, float dy, int held)
    {
        Host.Press(100, 100);
        Frames(1);
        Host.Move(100 + dx, 100 + dy);
        Frames(held);
        Host.Release();
        Frames(1);
    }
}
