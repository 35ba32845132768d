using UnityEngine;
using UnityEngine.UI;

public class LifeManager : MonoBehaviour {

    public static int Zivoti; //javna static varijabla ŽIVOTI

    private bool izvedeno;
    // Use this for initialization
    void Awake()
    {
        izvedeno = false;
        // Lives are static and reset here on each scene load; LightSustavLampa expects a start
        // value of 3.
        Zivoti = 3; //ZIVOTI su 3 na početku
    }

    // Update is called once per frame
    void Update ()
    {
        // izvedeno makes the game-over screen set up only once, while Zivoti stays at 0.
        if (Zivoti == 0 && izvedeno == false) //ako su ŽIVOTI jednaki 0, uključuje se Game Over ekran
        {
            GameObject.Find("GameOverTekst").GetComponent<Text>().text = "Game over";
            GameObject.Find("GameOverTekstFinalniScore").GetComponent<Text>().text = ("Score: "+ScoreManager.score.ToString());
            GameObject.Find("GameOverPolovicniFejd").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0.3f);
            GameObject.Find("PonovnoPokreni").GetComponent<Animation>().Play();
            izvedeno = true; //triger


        }
	}
}
