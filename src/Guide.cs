/*
 * Runs a slide-through tutorial of panels and destroys itself when a best score is already loaded.
 * Right and Left slide the current panel 1400 units off to one side over 0.3 s and move the
 * neighbouring panel to local x 0. Then the buttons are reset: Done appears on the last panel and
 * Left is hidden on the first.
 */
using UnityEngine;
using DG.Tweening;

public class Guide : MonoBehaviour
{
   
    public GameObject[] guid;
    private int index;
    public GameObject rightbutton;
    public GameObject leftButon;
    public GameObject doneButton;
   
    // Start is called before the first frame update
    void Start()
    {
        // A nonzero best score means a run has been saved before, so the tutorial is skipped.
        if (GameManager.maxCorse != 0)
            Destroy(gameObject);
        index = 0;
    }
    public void Right()
    {

        MoveFunction(true);
           
    }
    public void Left()
    {
        MoveFunction(false);
    
    }
    private void MoveFunction(bool right)
    {
        if (right)
        {
            // Going forward pushes the current panel left to -1400. Going back pushes it right to
            // +1400.
            guid[index].transform.DOLocalMoveX(-1400,0.3f);
            index++;
            guid[index].transform.DOLocalMoveX(0, 0.3f);
        }
        else
        {
            guid[index].transform.DOLocalMoveX(1400, 0.3f);
            index--;
            guid[index].transform.DOLocalMoveX(0, 0.3f);
        }
        // Done is only ever activated here. Stepping back from the last panel shows Right again
        // but leaves Done visible.
        if (index == guid.Length - 1)
        {
            doneButton.SetActive(true);
            rightbutton.SetActive(false);
        }
        else
        {
            rightbutton.SetActive(true);
        }
        if (index == 0)
        {
            leftButon.SetActive(false);
        }
        else
        {
            leftButon.SetActive(true);
        }
    }
    // Update is called once per frame
    void Update()
    {
        print(index);    
    }
}
