using UnityEngine;
using DG.Tweening;

public class Moon : MonoBehaviour
{
    Transform player;
    Rigidbody2D playerRb;
    public float guility;
    public bool each;

    // Start is called before the first frame update
    void Start()
    {
        player = GameObject.FindGameObjectWithTag("Player").transform;
        playerRb = player.GetComponent<Rigidbody2D>();
    }

    // FixedUpdate is called once per physics step, where forces belong
    void FixedUpdate()
    {
        // The player is pulled toward this body only when each is set; this body is always pulled
        // toward the player with the same strength.
        if (each)
        playerRb.AddForce((transform.position - player.position).normalized*guility);
        GetComponent<Rigidbody2D>().AddForce((-transform.position + player.position).normalized * guility);
    }

}
