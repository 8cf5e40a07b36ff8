/*
 * A physics block that is pulled toward the world origin and is either safe or harmful, with its
 * colour and layer kept in step with that state. Start gives it a random size factor k, a heavier
 * mass and, if safe, zero to two extra hits. Contact with a layer 8 object either hurts the player
 * and removes the block, spends one hit, or ends it through Die, which scores and spawns effects.
 * Touching layer 9 or 10 flips safety, and ChangeColor reapplies layer and colour after every
 * collision and every frame.
 */
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;


public class Block : MonoBehaviour
{
    public GameObject explore_partical;
    public GameObject notSafeExp;
    public GameObject bloodExp;
    public GameObject addsourcePrifab;
    public bool isSafe;
    public bool isAlive;
    public int score;
    public int blood;
    float k;
    bool playerColl;
    PlayerMove playerMove;
    
    // Start is called before the first frame update
    void Start()
    {
        playerMove = GameObject.Find("Canvas").GetComponent<PlayerMove>();
        if (isSafe)
        {
           
            blood = Random.Range(0,3);
        }
        
        // Integer arguments make k a whole number from 3 to 7; the same k later scales the
        // explosion effects so they match the block's size.
        k = Random.Range(3, 8);
        transform.localScale *= k;

        // At k = 3 the prefab's own mass stays; k = 5 gives mass 7.5.
        if(k!= 3)
        {
            GetComponent<Rigidbody2D>().mass = 1.5f * k;
        }

        ChangeColor();
        playerColl = false;
        

    }
    public void Die()
    {
        // playerColl is cleared only here, so a block the player touched once still scores 20 even
        // if something else lands the last hit; otherwise it scores 5.
        if (playerColl)
        {
            playerColl = false;
            GameManager.AddCorse(20);
            GameObject corse = Instantiate(addsourcePrifab, transform.position, Quaternion.identity);
            corse.GetComponent<Addcourse>().SetSprite(1);
        }
        else
        {
            GameManager.AddCorse(5);
            GameObject corse = Instantiate(addsourcePrifab, transform.position, Quaternion.identity);
            corse.GetComponent<Addcourse>().SetSprite(0);
        }
        AudioManager.Safeclash();

        // Removing it at once lowers the count Born uses to decide on new spawns.
        Born.blicksList.Remove(gameObject);
        GameObject boom = Instantiate(explore_partical, transform.position, Quaternion.identity);
        boom.transform.localScale *=k;
        Destroy(boom,1f);
        Destroy(gameObject);
    }
    void SetScale(GameObject gameObject){
        gameObject.transform.localScale *=k;
    }

    void  PlayerTouch(){
        Camera cam = GameObject.Find("Main Camera").GetComponent<Camera>();
        // The fade back to black starts once the red flash has run.
        cam.DOColor(Color.red,0.1f);
        cam.DOColor(Color.black,3).SetDelay(0.1f);
    }

    private void OnCollisionEnter2D(Collision2D collision)
    {
        //bloodexp
        if (collision.gameObject.layer == 8)
        {
            

            if (collision.gameObject.CompareTag("Player"))
            {
                playerColl = true;
            }
            //born not safe
            if (!isSafe && collision.gameObject.CompareTag("Player"))
            {
                AudioManager.SetharmAudio();
                playerMove.ReducePower(30);
                // With the award power active, a harmful hit gives 30 score instead of the red
                // flash and border; the power loss above still applies.
                if (!playerMove.awardPower)
                {
                    PlayerTouch();
                    UIAnim.SetBoder(new Color(1,0,0,0.5f),0.3f, 1);
                }
                else
                {
                    GameManager.AddCorse(30);
                }
               

                if (playerMove.redusPower <= 0)
                    playerMove.gameObject.SendMessage("GameOver");
               
                SetScale(Instantiate(notSafeExp, transform.position, Quaternion.identity));

                Born.blicksList.Remove(gameObject);
                Destroy(gameObject);
            }
            else if (blood > 0)
            {
                AudioManager.Safeyin();
                blood--;
                SetScale(Instantiate(bloodExp, transform.position, Quaternion.identity));
                

            }
            else if (blood <= 0)
            {
                Die();
            }
           
        }
        // Blocks themselves sit on layer 9 or 10, so when two blocks collide each one flips its
        // safety.
        if(collision.gameObject.layer == 10 ||collision.gameObject.layer ==9)
        {
            isSafe = !isSafe; 
        }
        ChangeColor();
       
    }
    private void OnCollisionExit2D(Collision2D collision)
    {
        if(collision.gameObject.layer == 10)
        {
            isAlive = true;
        }


    }

    // Update is called once per frame
    void Update()
    {
        // The force points from the block toward the world origin with a fixed strength of 2,
        // whatever the distance.
        GetComponent<Rigidbody2D>().AddForce(-transform.position.normalized * 2);

        ChangeColor();
    }
    void ChangeColor()
    {
        if (isSafe)
        {
            gameObject.layer = 10;
            // Blood picks the colour: 0 green, 1 blue, 2 white. Any other value makes the block
            // unsafe, and the next call paints it red on layer 9.
            switch (blood)
            {
                case 0:
                    GetComponent<SpriteRenderer>().color = new Color(0.3f, 0.9f, 0.15f, 1);
                    break;
                case 1:
                    GetComponent<SpriteRenderer>().color = new Color(0.25f, 0.7f, 1);
                    break;
                case 2:
                    GetComponent<SpriteRenderer>().color = Color.white;
                    break;
                default:
                    GetComponent<SpriteRenderer>().color = Color.red;
                    isSafe = false;
                    break;
            }
           
        }
        else
        {
            gameObject.layer = 9;
            GetComponent<SpriteRenderer>().color = Color.red;
        }
    }
    
}
