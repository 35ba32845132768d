using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class IzduljiMeh3 : MonoBehaviour {

    //varijable koje su opisane u funkcijama

    private float kut; //varijabla za spremanje kuta od skripta RotacijaMehanika3
    private RotacijaMehanika3 skripta; //varijabla za spremanje skripta RotacijaMehanika3
    private float duljina; //varijabla za spremanje duljine od skripta RotacijaMehanika3
    private float multiplikator; //varijabla za spremanja zbog prilagodbe veličine . (1 je normalna veličina, multiplikator uzima duljinu i diljini laserske linije prilagođava multiplikatoru tako da se linija nastavlja sve do objekta od target.

    private AudioSource ZvukIspaljivanja;


    private void Awake()
    {
        ZvukIspaljivanja = GetComponent<AudioSource>();
        ZvukIspaljivanja.Play();
        // Empties the charge bar the moment a shot appears.
        GameObject.Find("NapunjenostLasera").transform.localScale = new Vector3(0.02f, 7.5f, 1f);

    }


    void Start()
    {
        StartCoroutine("pauza");
    }

    // Update is called once per frame
    void Update ()
    {
        if (LaserSpawn.prekid == true)
        {
            // prekid means the current target is gone, so the beam removes itself instead of
            // pointing at the next one.
            Destroy(this.gameObject);
        }

        duljina = GameObject.Find("LasersGlava").GetComponent<RotacijaMehanika3>().duljina;
        // Scaling x by length over collider width makes the beam reach the target; a collider
        // width of 2 and length 6 gives scale 3.
        multiplikator = duljina / GetComponent<BoxCollider2D>().size.x;
        transform.localScale = new Vector3(multiplikator, transform.localScale.y, transform.localScale.z); //prilagodba veličine linije tako da multiplikator mijenja x os laserske linije

        kut = GameObject.Find("LasersGlava").GetComponent<RotacijaMehanika3>().kut; //pamti kut od skripta rotacijemehanika3 (kut između izvora lasera i targeta)

        // Uses the raw angle, while the turret adds 270, so the beam sprite must be laid along a
        // different axis than the turret.
        transform.rotation = Quaternion.Euler(0f, 0f, kut); //rotira liniju lasera u kut koji je dobiven

    }
      


    IEnumerator pauza()
    {

        // The beam lives as long as the kill delay, so it vanishes when the hit is resolved.
        yield return new WaitForSeconds(GameObject.Find("spawn").GetComponent<LaserSpawn>().vrijemeUbijanja);

        Destroy(this.gameObject);
    }

}
