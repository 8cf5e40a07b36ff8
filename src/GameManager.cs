/*
 * Keeps one game manager alive across scene loads and holds run-wide state in static fields: the
 * current score, the best score, the selected hero and money. Awake locks the screen to landscape,
 * resets the score, keeps the first instance and destroys later ones, and binds the Canvas UIAnim.
 * Start and Setmax read the JSON save into these fields and into the UIAnim hero flags. GameOver
 * writes them back and stops scoring. The static methods reach instance data through current, so
 * Awake must run first.
 */
using System;
using System.IO;
using UnityEngine;

/// <summary>
/// 游戏初始化
/// </summary>
public class GameManager : MonoBehaviour
{

    //游戏初始状态
    public static bool gamenotBegin = false;
    //游戏开始计数
    public static float corse;
    //游戏最大计算
    public static GameManager current;
    public static float maxCorse;
    //可使用的角色
    public static int currentHero = 0;
    public static int money = 0;
    UIAnim UIgo;

    //游戏范围设置
    void Awake()
    {
        Screen.orientation = ScreenOrientation.AutoRotation;
        Screen.autorotateToLandscapeLeft = true;
        Screen.autorotateToLandscapeRight = true;
        Screen.autorotateToPortrait = false;
        Screen.autorotateToPortraitUpsideDown = false;
        corse = 0.0f;
        gamenotBegin = false;
        //获取当前场景对象
        if (current != null)
            Destroy(gameObject);
        else
        {
            current = this;


            DontDestroyOnLoad(gameObject);
        }
       
        // This runs even on a duplicate that is about to be destroyed, because Destroy is
        // deferred. It points the surviving instance at the Canvas UIAnim of the newly loaded
        // scene.
        current.UIgo = GameObject.Find("Canvas").GetComponent<UIAnim>();
    }

    //加载时，获取存货，写入最大值
    void Start()
    {
        Getsave();
    }
    public static void Setmax()
    {
        current.Getsave();
    }

    /// <summary>
    /// 计数
    /// </summary>
    /// <param name="theCorse"></param>
    public static void AddCorse(int theCorse)
    {
        // Once GameOver sets the flag, points are ignored until a later Awake resets it.
        if (!gamenotBegin)
            corse += theCorse;
    }
    public static void GameOver()
    {
        SaveByBin();
        gamenotBegin = true;
    }
    /// <summary>
    /// 时间管理
    /// </summary>
    /// <param name="timeScle"></param>
    public static void TimeManager(float timeScle)
    {
        Time.timeScale = timeScle;
    }
  
    public static Save SetSave()
    {
        Save save = new Save();
        // The saved best score is the larger of the run score and the loaded best. For example, a
        // run of 350 against a best of 300 saves 350.
        if (corse > maxCorse)
            save.bastcourse = corse;
        else
            save.bastcourse =maxCorse;
        // The cast applies before the division, so a score of 357 adds 35. Each SaveByBin call
        // adds this amount again.
        money += (int)corse / 10;
        for (int i = 0; i < current.UIgo.hero1.Length; i++)
        {
            // save.hero holds five flags, copied index for index from the UIAnim unlock array.
            save.hero[i] = current.UIgo.hero1[i];
           
            
        }
        save.money = money;
        save.currentHero = currentHero;
        return save;
    }
    public static void SaveByBin()
    {

        Save save = SetSave();
        
        //判断文件目录是否存在，如果不存在则创建
        if (!File.Exists(Application.persistentDataPath)) 
        {
            Directory.CreateDirectory(Application.persistentDataPath);
        }
        //将数据以JSON格式写入文件
        File.WriteAllText(Application.persistentDataPath + "/Bybin.txt", JsonUtility.ToJson(save));
    }
    private void Getsave()
    {
        if (File.Exists(Application.persistentDataPath + "/Bybin.txt"))
        {
            Save save;
            try
            {
                save = JsonUtility.FromJson<Save>(File.ReadAllText(Application.persistentDataPath + "/Bybin.txt"));
            }
            catch (ArgumentException)
            {
                return;
            }
            if (save != null)
                ReadSave(save);

        }
    }

    public void ReadSave(Save save)
    {
        maxCorse = save.bastcourse;
        currentHero = save.currentHero;
        for (int i = 0; i < current.UIgo.hero1.Length; i++)
        {
            current.UIgo.hero1[i] = save.hero[i];

            // This writes the same flag into the UIAnim now on the Canvas as well as the stored
            // UIgo.
            GameObject.Find("Canvas").GetComponent<UIAnim>().hero1[i] = UIgo.hero1[i];
        }
        money = save.money;
    }
}
