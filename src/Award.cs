/*
 * Power-up pickup that picks a random effect when it appears and applies it when the player
 * touches it. Start draws one index that chooses both the sprite and, later, the case in Skill, so
 * the look tells which effect fires. On contact it adds 30 score, spawns score and effect prefabs,
 * plays the award sound, runs Skill and destroys itself. Skill acts on the shared Born.blicksList,
 * the player's components and UIAnim's border. Start, the collision handler, OntDely and Update
 * act only on objects tagged Award.
 */
using UnityEngine;

public class Award : MonoBehaviour
{
    public Sprite[] sprites;
    public GameObject[] gameObjectsPrifab;
    int index;
    public bool dely;

    private void Start()
    {
        if(gameObject.tag == "Award")
        {
            dely = false;
            // The integer Range excludes its upper bound, so with seven sprites the index runs
            // from 0 to 6, matching the cases in Skill.
            index = Random.Range(0, sprites.Length);
            GetComponent<SpriteRenderer>().sprite = sprites[index];
        }
    }
    private void OnCollisionEnter2D(Collision2D collision)
    {
        if(collision.gameObject.CompareTag("Player") && gameObject.tag == "Award")
        {
            GameManager.corse += 30;
            GameObject corse = Instantiate(gameObjectsPrifab[2], transform.position, Quaternion.identity);
            corse.GetComponent<Addcourse>().SetSprite(2);

            AudioManager.SetAwardAudio();
            Skill(index);
            Instantiate(gameObjectsPrifab[1], transform.position, Quaternion.identity);
            Destroy(gameObject);
            
        }
    }

    public void Skill(int p)
    {
        Instantiate(gameObjectsPrifab[3], transform.position, Quaternion.identity);
        // Each index picks one effect; an index past 6 only spawns the effect prefab above.
        switch (p)
        {
            case 0:
                dely = true;
                Invoke("OntDely", 2);
                break;
            case 1:
                // For types 1, 2 and 4 the second argument has no effect; only type 3 reads it, as
                // a count.
                ChangeList(1, 10);
                break;
            case 2:
                ChangeList(2, 10);
                break;
            case 3:
                ChangeList(3, 5);
                break;
            case 4:
                ChangeList(4, 1);
                break;
            case 5:
                GameObject.Find("Canvas").GetComponent<PlayerMove>().AwardPower();
                GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerS>().Define(10);
                break;
            case 6:
                GameObject.Find("player").GetComponent<PlayerS>().LightEffect();
                AudioManager.SetEleAudio();
                break;
            default:
                break;
        }
        
    }

    void ChangeList(int type,int backtime)
    {
        //  type 1: frozn the block 2: balck block back to safe block 3: add back  ,4:reverse block state
        switch (type)
        {
            case 3:
                break;
            default:
                for (int i = 0; i < Born.blicksList.Count; i++)
                {
                    // Skips a destroyed block, for which Unity's null check is true.
                    if(Born.blicksList[i] != null)
                    {
                        if(type == 1)
                        {
                            Born.blicksList[i].GetComponent<Rigidbody2D>().bodyType = RigidbodyType2D.Static;
                            // This runs once per live block, so the border call repeats as many
                            // times as there are blocks.
                            UIAnim.SetBoder(new Color(0,1,1,0.5f), 2, 10);
                        }
                        else if (type == 2) {
                            Born.blicksList[i].GetComponent<Block>().isSafe = true;
                            print("safe");
                        }
                        else if (type == 4)
                        {
                            Born.blicksList[i].GetComponent<Block>().isSafe = !Born.blicksList[i].GetComponent<Block>().isSafe;
                        }
                    }
                }
                break;
        }
        if (type == 3)
        {
            // Case 3 passes 5, so five copies of prefab 0 appear here, each destroyed 20 seconds
            // later.
            for (int i = 0; i < backtime; i++)
            {
                Destroy(Instantiate(gameObjectsPrifab[0], transform.position, Quaternion.identity), 20);
            }
        }
    }

    void OntDely()
    {
        if (gameObject.tag == "Award")
        {
            dely = false;
        }
    }

    private void Update()
    {
        if (gameObject.tag == "Award" && dely) {
            // Time.timeScale is global, so while dely holds, every scaled timer and the physics
            // step run at 0.3 speed.
            Time.timeScale = 0.3f;
            print("TimeScel:" + Time.timeScale);
        }
        
    }
}
