/*
 * Each frame, picks one score digit's sprite from ScoreManager's Brojevi list.
 */
using UnityEngine;
using UnityEngine.UI;

public class Broj : MonoBehaviour {

    public int multiplikator;
    public int broj;
    private string prijasnjiBroj;

    void Update()
    {
        // Score 347, multiplikator 10: 347 % 100 is 47, and 47 / 10 gives 4.
        broj = ScoreManager.score % (multiplikator * 10) / multiplikator;
        GetComponent<Image>().sprite = GameObject.Find("score").GetComponent<ScoreManager>().Brojevi[broj];
    }
}
