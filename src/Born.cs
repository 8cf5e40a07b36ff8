/*
 * Spawner that launches random block prefabs from its own position and now and then drops an
 * award. Update spawns a block when the timer reaches setBornTime or when fewer blocks remain than
 * a floor that grows with game time, and it shrinks setBornTime as game time grows. Every spawned
 * block goes into the shared static list.
 */
using System.Collections.Generic;
using UnityEngine;

public class Born : MonoBehaviour
{
    /// <summary>
    /// Static; each scene's Born clears it at Start, and Block removes the blocks it destroys.
    /// </summary>
    public static List<GameObject> blicksList = new List<GameObject>();
    public GameObject[] block;
    public GameObject award;
    public Transform parentTrans;
    float bornTime;
    float setBornTime;
    float awardTime;
    float setawardTime;
    // Start is called before the first frame update
    void Start()
    {
        setBornTime = 8;
        awardTime = 20;
        setawardTime = 0;
        blicksList.Clear();

        BuildBlock();

    }

    // Update is called once per frame
    void Update()
    {
        // At gameTime 100, for example, a block spawns every frame while 20 or fewer are listed.
        if (bornTime >= setBornTime|| blicksList.Count <= 10+ UIAnim.current.gameTime/10)
        {
            BuildBlock();
            bornTime = 0;
        }
        bornTime += Time.deltaTime;


        setawardTime += Time.deltaTime;
        if(setawardTime >= awardTime)
        {
            // While an award still exists the timer keeps running, so a new award appears in the
            // first frame after the old one is gone.
            if (GameObject.FindGameObjectWithTag("Award") == null)
            {
                GameObject instAward = Instantiate(award, transform.position, Quaternion.identity);
                instAward.GetComponent<Rigidbody2D>().velocity = new Vector2(Random.Range(-3, 3), Random.Range(-3, 3));
                setawardTime = 0;
                awardTime = Random.Range(20, 30);
            }
            
            
        }

        // Once the value falls below 3 this stops updating it; at gameTime 600 it is 6.
        if(setBornTime<= 8 && setBornTime >= 3)
        {
            setBornTime = 8 - UIAnim.current.gameTime / 300;
        }
    }
    void BuildBlock()
    {
        int i = Random.Range(0, 5);

        int ix;
        // Range(1,11) yields 1 to 10, so each sign is picked half the time; the speed on each axis
        // is 3 to 4.
        if (Random.Range(1,11)>5){
            ix = 1;
        }else{
            ix = -1;
        }

        int iz;
        if( Random.Range(1,11)>5){
            iz=1;
        }else{
            iz=-1;
        }

        GameObject createBlock =  Instantiate(block[i], transform.position , Quaternion.identity );
        createBlock.transform.SetParent(parentTrans);

        createBlock.GetComponent<Rigidbody2D>().velocity = new Vector2(ix* Random.Range(3f, 4),iz* Random.Range(3f, 4));

        blicksList.Add(createBlock);
    }
}
