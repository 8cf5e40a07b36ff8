/*
 * Turns mouse drags into slingshot launches of the player. A press starts charging and slows time
 * toward zero. The drag from the press point gives the direction, and release sets the velocity
 * from the charge. Each launch spends "power", which regenerates over time. Two sliders show
 * charge and power. A double click within 0.2 s fires the hero skill, with a 60 s cooldown.
 * GameOver freezes the player and shows the loss panel. Retry saves and reloads the scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using DG.Tweening;

public class PlayerMove : MonoBehaviour
{
    public GameObject Player;
    public GameObject player_vfx;
    //滑动开始的坐标
    //滑动结束的坐标
    //滑动方向
    //计时器
    private float pressedTime;
    public Slider sliderForce;
    public Slider sliderPower;
    public float force;
    private Vector2 firstPos;
    private Vector2 endPos;
    private Vector2 diration;
    private bool isPressed;
    private float realTime;
    public bool awardPower;
    public float redusPower;
    private float getDoubletime;
    public float CDtime;

    // Start is called before the first frame update
    private void Awake()
    {
        getDoubletime = 0;
        CDtime = 0;
    }
    void Start()
    {
  
        // Scales the UI against a 1080-pixel-high reference. A 720-pixel screen gives about 0.67.
        GetComponent<CanvasScaler>().scaleFactor = Screen.height/1080f;
        awardPower = false;
        sliderForce = GameObject.Find("Slider_Force").GetComponent<Slider>();
        sliderPower= GameObject.Find("Slider_Power").GetComponent<Slider>();
        realTime = 1;
        sliderPower.value = 1;
        redusPower = 60;
    }

   public void GameOver()
    {
        Player.GetComponent<Rigidbody2D>().bodyType= RigidbodyType2D.Static;
        Player.layer = 10;
        GameObject go= GameObject.Find("Panel_loss");
        go.transform.DOLocalMove(Vector3.zero,1);
        go.GetComponent<Image>().DOColor(new Color(0.5f,0.2f,0.7f,0.5f), 2);
        GameManager.GameOver();
    }
    // Update is called once per frame

    void Update()
    {
        if (Input.GetMouseButtonDown(0)){
            // Time.time is scaled, so the double-click window and the cooldown both shrink in real
            // time while launches slow the game.
            if (Time.time - getDoubletime < 0.2f&&CDtime<=0)
            {
                CDtime = 60;
                Player.GetComponent<PlayerS>().Skill();
            }
            getDoubletime = Time.time;
        }
        if (CDtime > 0)
            CDtime -= Time.deltaTime;
        Player.transform.rotation = Quaternion.Euler(new Vector3(0, 0, Mathf.Atan2(diration.y, diration.x) * Mathf.Rad2Deg));
        if (isPressed)
        {
            // The charge grows by 2 each frame, so the force slider fills at 60, after 30 frames.
            pressedTime += 2f;         
        }
        sliderForce.value = pressedTime/ 60;
        ///核动量显示条
        sliderPower.value =redusPower/60;
        if (redusPower<=60)
        {            
            redusPower += Time.deltaTime*8;
        }        ///飞行音频
        // Fly sound volume follows speed, reaching full at a speed of 60.
        AudioManager.SetflyAudioVolum(Vector2.Distance(Vector2.zero, Player.GetComponent<Rigidbody2D>().velocity)/60);
    }
    void OnGUI()
    {
        // Input is handled only before game over and while UIAnim reports its pause button flag as
        // true.
        if (!GameManager.gamenotBegin&&UIAnim.current.pauseButton)
        {
            // Charging can start at zero power. Only negative power blocks it and shows the "not
            // enough energy" notice.
            if (Input.GetMouseButtonDown(0) && redusPower>=0)
            {
                //缓存鼠标按下的坐标
                firstPos = Input.mousePosition;
                isPressed = true;
            } 
            else if (Input.GetMouseButtonDown(0) && redusPower < 0)
            {
                UIAnim.SetRemain("核能不足");
            }
            if (isPressed)
            {
                AudioManager.SetmoveAudio(true);
                //缓存鼠标抬起时的坐标
                endPos = Input.mousePosition;
                diration = (endPos - firstPos).normalized;
                player_vfx.SetActive(true);
                // Each OnGUI pass moves the time scale 10% toward 0 while charging, and 10% back
                // toward 1 otherwise.
                realTime = Mathf.Lerp(realTime, 0, 0.1f);         
            }
            else          
            {
                // While not charging, every pass schedules waitTime one frame later to clear the
                // charge, so the slider empties after a launch.
                Invoke("waitTime", Time.deltaTime);
                player_vfx.SetActive(false);
                realTime = Mathf.Lerp(realTime, 1, 0.1f);
            }
              // A charge reaching 100 launches by itself even while the button is held.
              if ((Input.GetMouseButtonUp(0)&&isPressed)||(pressedTime>=100))
            {
                AudioManager.SetflyAudio();
                isPressed = false;
                if (pressedTime >= 60)
                    pressedTime = 60;
                // Clamps the charge to 60 and maps it to 0 to 20. A charge of 45 becomes 15, which
                // costs 4·√15 ≈ 15.5 power.
                pressedTime = 20f * pressedTime / 60f;
                if (!awardPower)
                {
                    redusPower -= 4f*Mathf.Sqrt(pressedTime);                  
                }
                // Only a Dynamic body is launched. GameOver makes it Static, so launches do
                // nothing afterwards.
                if (Player.GetComponent<Rigidbody2D>().bodyType == RigidbodyType2D.Dynamic)
                   Player.GetComponent<Rigidbody2D>().velocity = diration * force * pressedTime;
                //移动音效
                AudioManager.SetmoveAudio(false);              
            }
            // While an Award object has dely set, this code leaves the time scale and music volume
            // to it.
            if (!(GameObject.Find("Award") != null && GameObject.Find("Award").GetComponent<Award>().dely))
            {
                Time.timeScale = realTime;
                AudioManager.setbgmVolun(realTime);
            }
                
        }
    }
    
    /// <summary>
    /// 减少动量函数,用来控制飞行时间
    /// </summary>
    /// <param name="power"></param>
    public void ReducePower(float power)
    {
        // Drain grows with play time: each 10 units of UIAnim gameTime add 1 to every reduction.
        // Nothing is drained while the award is active.
        if (!awardPower)
            redusPower -= power+UIAnim.current.gameTime/10;
    }
    //增幅动量
    public void AwardPower()
    {
        UIAnim.SetBoder(new Color(0.1f, 0.6f, 0.0f, 0.7f), 1, 10);
        awardPower = true;
        // The award lasts 10 s of scaled time, then _AwardPower clears it.
        Invoke("_AwardPower", 10);
    }
    void _AwardPower()
    {
        awardPower = false;
    }
    /// <summary>
    /// 必需的
    /// </summary>
    private void waitTime()
    {
        pressedTime = 0;
    }
    public void Retry()
    {
        // Saving through GameOver before the reload keeps the run's score and money.
        GameManager.GameOver();
        UIAnim.SetRemain("场景加载");
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
    }
}
