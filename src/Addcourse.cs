using UnityEngine;

/// <summary>
/// Floating score popup whose sprite is chosen by the caller.
/// </summary>
public class Addcourse : MonoBehaviour
{
    public Sprite[] sprites;
    // Start is called before the first frame update
    void Start()
    {

    }
    /// <summary>
    /// Callers use 0 for a block broken by other blocks, 1 for one broken by the player and 2 for
    /// an award pickup.
    /// </summary>
    public void SetSprite( int index)
    {
        GetComponent<SpriteRenderer>().sprite = sprites[index];
    }
    public void DistoryThis()
    {
        // Destroys the whole GameObject, not just this component.
        Destroy(gameObject);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
