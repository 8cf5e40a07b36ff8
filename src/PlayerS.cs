/*
 * Controls the player object's hero look and abilities. The sprite comes from the saved hero
 * index, and the hero toggles pick a new one and store it in GameManager. A double-click skill
 * maps the hero index to a skill number handled by Award. A timed shield, a 10-second light beam
 * that destroys Block objects toward the world origin, and a wall-hit sound complete the
 * behaviour.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class PlayerS : MonoBehaviour
{
    public GameObject defence_effect;
    public GameObject lighteffect;
    //保护的时间
    private float theDefenceTime;
    float isbaginDT;
    private float passTime;
    bool lightying;
    public LayerMask groundLayer;
    //判断计数成就并读成就去专门进行一个角色切换
    public Toggle[] hero;
    public Sprite[] sprites;
    int heroIndex;
    void Start()
    {
        defence_effect.SetActive(false);
        isbaginDT = 0;
        lightying = false;
        lighteffect.SetActive(false);
        // Sets the starting hero sprite from the saved index; Skill uses the same index.
        heroIndex = GameManager.currentHero;
        GetComponent<SpriteRenderer>().sprite = sprites[heroIndex];
        
    }
    /// <summary>
    /// 交给inane脚本读取
    /// </summary>
    public void SetHeros()
    {
        UIAnim.current.money0.text = ("陨星数量：" + GameManager.money);
        // Toggles 0 and 1 are never changed here. Toggle i takes unlock flag i-2, so the five
        // saved flags cover toggles 2 to 6.
        for (int i=2;i<hero.Length; i++)
        {
            hero[i].interactable = GameObject.Find("Canvas").GetComponent<UIAnim>().hero1[i-2];

        }
    }
    public void ChooseHero()
    {
        // If no toggle is on, heroIndex equals hero.Length and the sprite lookup below goes out of
        // range.
        for ( heroIndex = 0; heroIndex < hero.Length; heroIndex++)
        {
            if (hero[heroIndex].isOn == true)
                break;
        }
        GetComponent<SpriteRenderer>().sprite = sprites[heroIndex];
        GameManager.currentHero= heroIndex;
    }
    public void Skill()
    {
        AudioManager.SkillAudio();
        int skillnum = 0;
        // Hero indexes map to skill numbers: 2→2, 3→6, 4→5, 5→1, 6→3. Any other index sends 0.
        switch(heroIndex)
        {
            case 2:
                skillnum = 2;                
                break;
            case 3:
                skillnum = 6;
                break;
            case 4:
                skillnum = 5;
                break;
            case 5:
                skillnum = 1;
                break;
            case 6:
                skillnum = 3;
                break;
            default:
                break;
        }             
        GetComponent<Award>().Skill(skillnum);   
    }
    /// <summary>
    /// A call starts the shield. While it is active, Update calls this again every frame with the
    /// same duration and adds deltaTime. Once the accumulated time reaches the duration, the shield
    /// turns off and the counter resets. For example, Define(3) lasts about 3 s.
    /// </summary>
    public void Define(float defenceTime)
    {       
        passTime = defenceTime;
        defence_effect.SetActive(true);
        isbaginDT = 1;
        if (theDefenceTime >= defenceTime)
        {
            theDefenceTime = 0;
            defence_effect.SetActive(false);
            isbaginDT = 0;
        }
    }
    
    private void OnCollisionEnter2D(Collision2D collision)
    {
        // Layer-10 contacts play the wall sound unless they are tagged Block.
        if (collision.gameObject.layer == 10&&collision.gameObject.tag!="Block")
        {
            AudioManager.SetWallAudio();
            
           
        }

    }
    private void Update()
    {
        if (isbaginDT == 1)
        {           
            Define(passTime);                     
            theDefenceTime += Time.deltaTime;
        }
        ///灯泡技能切片
        if (lightying)
        {
            // Casts from the player toward the world origin, exactly as far as the origin, against
            // groundLayer only. Any Block it hits first is destroyed, once per frame.
            RaycastHit2D hit = Physics2D.Raycast(transform.position, -transform.position, Vector2.Distance(Vector2.zero, transform.position), groundLayer);
            Debug.DrawLine(transform.position, Vector2.zero);
            
            if (hit)
            {
                
                if (hit.collider.CompareTag("Block"))
                {
                    hit.collider.GetComponent<Block>().Die();
                   
                }
            }

        }
    }
    public void LightEffect()
    {
        lighteffect.SetActive(true);
        lightying = true;
        // The beam ends after 10 s of scaled time.
        Invoke("LightOver", 10f);

    }
    void LightOver()
    {
        lighteffect.SetActive(false);
        lightying = false;
    }
}
