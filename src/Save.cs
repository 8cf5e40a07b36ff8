/*
 * Serializable data that GameManager writes and reads as JSON.
 */
using UnityEngine;


[System.Serializable]
public class Save
{
    public float bastcourse;
    public int currentHero;
    public int money;
    public bool[] hero = new bool[5];
    
}
