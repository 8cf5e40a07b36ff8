using UnityEngine;

public class MoonBorn : MonoBehaviour
{
    public GameObject diffPlayer;
    public int scoreBorn;
    public int bornnum;
    // Start is called before the first frame update
    void Start()
    {
        bornnum = 0;
    }

    // Update is called once per frame
    void Update()
    {
        // Spawns up to five extra bodies at the origin, one at each 200 points past the starting
        // threshold.
        if (GameManager.corse>=scoreBorn&&bornnum<5)
        {
            bornnum++;
            Instantiate(diffPlayer,Vector3.zero,Quaternion.identity).GetComponent<SpriteRenderer>().color = Color.green;
           
            
            scoreBorn += 200;
        }
        

    }
}
