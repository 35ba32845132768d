/*
 * Holds the shared static score, reset on Awake, and the digit sprite list.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ScoreManager : MonoBehaviour {

    public static int score;
    
    public List<Sprite> Brojevi = new List<Sprite>();
    // Use this for initialization
    void Awake () {
        score = 0;
    }
}
