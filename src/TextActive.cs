using UnityEngine;

public class TextActive : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }
    /// <summary>
    /// 隐藏方法
    /// </summary>
    public void desit()
    {
        // Only hides the object; it stays in the scene and can be shown again.
        gameObject.SetActive(false);       
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
