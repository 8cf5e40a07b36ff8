using DG.Tweening;
using System.IO;
using UnityEngine;

public class TestWeituo : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // File.Exists is false for a directory, so this branch runs every time.
        if (!File.Exists(Application.dataPath+"/Save"))
        {
            Directory.CreateDirectory(Application.dataPath+"/Save");
            print("make");
           
        }
        print(File.Exists(Application.dataPath + "/Save/"));
    }
}
