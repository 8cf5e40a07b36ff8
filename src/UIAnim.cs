/*
 * Keeps the round's clock, a pause toggle, a flashing border and a self-clearing reminder, all
 * counted on scaled time in Update. current points at the last instance to wake, so the static
 * SetBoder and SetRemain act on it.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 界面：游戏时间、暂停、陨星数量、边框闪烁和提示文字
/// </summary>
public class UIAnim : MonoBehaviour
{
    public static UIAnim current;
    //本局游戏时间
    public float gameTime;
    //游戏进行中为true
    public bool pauseButton = true;
    public Text money0;
    //角色2-6的解锁
    public bool[] hero1 = new bool[5];
    public Image border;
    public Text reminder;
    Color boderColor;
    float boderTime;
    float boderLeft;
    float remainLeft;

    void Awake()
    {
        current = this;
    }
    void Start()
    {
        GameManager.Setmax();
        GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerS>().SetHeros();
        AudioManager.SetBGM(true);
    }
    void Update()
    {
        gameTime += Time.deltaTime;
        if (boderLeft > 0)
        {
            boderLeft -= Time.deltaTime;
            // 每次闪烁前半段显示颜色，后半段透明
            border.color = boderLeft > 0 && boderLeft % boderTime > boderTime / 2 ? boderColor : Color.clear;
        }
        // The subtraction sits inside the test, so the text is cleared once, on the frame the two
        // seconds run out, while the reminder object stays active.
        if (remainLeft > 0 && (remainLeft -= Time.deltaTime) <= 0)
            reminder.text = "";
    }
    /// <summary>
    /// 暂停按钮
    /// </summary>
    public void Pause()
    {
        pauseButton = !pauseButton;
        GameManager.TimeManager(pauseButton ? 1 : 0);
        AudioManager.SetBGM(pauseButton);
    }
    /// <summary>
    /// 边框闪烁times次，每次time秒
    /// </summary>
    public static void SetBoder(Color color, float time, int times)
    {
        current.boderColor = color;
        current.boderTime = time;
        current.boderLeft = time * times;
    }
    /// <summary>
    /// 提示文字，2秒后清除
    /// </summary>
    public static void SetRemain(string text)
    {
        current.reminder.gameObject.SetActive(true);
        current.reminder.text = text;
        current.remainLeft = 2;
    }
}
