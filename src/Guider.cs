/*
 * Shows the lines of a text asset one at a time in a UI Text. Each line types out over 2 s through
 * a DOTween tween, a new line starts every 5 s, and the object is destroyed after the last line.
 */
using DG.Tweening;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Guider : MonoBehaviour
{
    //文本导入文件
    [Header("文本")]
    public TextAsset textAsset;
    //文字框
    public Text guideText;
    private List<string> textList = new List<string>();
    private int index;
    private float settime;
    
    private void Start()
    {
        getTextFromFile(textAsset);
        index = 0;
        // Starting the timer at 5 makes the first line appear on the first Update.
        settime = 5;
    }
    private void Update()
    {
        settime += Time.deltaTime;
        if (settime>=5&&index<textList.Count)
        {
            // Clearing the text first makes the tween type the new line from empty.
            guideText.text = "";
            settime = 0;
            SetGuideText();
        }
        else if (index == textList.Count)
            Destroy(this.gameObject);
    }
    void SetGuideText()
    {
        guideText.DOText(textList[index], 2);
        index++;
    }
    ///<summary>
    ///读取文件
    ///<para>记录每行</para>
    void getTextFromFile(TextAsset asset)
    {
        textList.Clear();
        index = 0;
        // Every piece between '\n' characters becomes one entry, empty ones included.
        var linedata = asset.text.Split('\n');
        foreach (var line in linedata)
            textList.Add(line);
    }
}
