using UnityEngine.SceneManagement;
using UnityEngine;

public class KretnjaTrake : MonoBehaviour {

    //gura objekt u smjeru određenim Vectorom brzina

    public Vector2 brzina; //varijabla koja određuje smjer i brzinu

    // Use this for initialization
    void Start()
    {
        // Applied once, so the body keeps moving only through its own physics settings.
        GetComponent<Rigidbody2D>().AddForce(brzina); //dodaje se sila u smjeru određenom varijablom
    }
   
}
