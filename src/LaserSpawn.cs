using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

public class LaserSpawn : MonoBehaviour {
    public GameObject laser; //prefab lasera
    public bool spreman;
    public float vrijemePunjenja;
    private float punjenje;
    public float vrijemeUbijanja;
    public float dodanoVrijemeZbogKriveMete;
    public static bool ispucaj;
    public static bool prekid = false;
    private float vrijeme;
    private float izduljenje;
    private bool fulao;
    public float dodavanjeVremenaKlikanjem;



    private TedyInstanciranje kill;
    
    void Start ()
    {
        fulao = false;
        ispucaj = false;
        kill = GameObject.Find("GM instanciraj Tedije").GetComponent<TedyInstanciranje>();
    }
	
	// Update is called once per frame
	void Update () {

        Vector3 pozicija = transform.position; //defaultna pozicija lasera
        Quaternion rotacija = transform.rotation; // - || -

        // All conditions are checked together, so a request made while charging stays pending
        // until spreman is true again.
        if (ispucaj == true && spreman == true && kill.Tedy.Count != 0 && GameObject.Find("LasersGlava").GetComponent<RotacijaMehanika3>().naciljao == true && LifeManager.Zivoti > 0) //ako je ispucaj aktiviran (iz FunkcijeGumbiju), Spreman je na true, meta je naciljana i igrač ima živote
        {
            // Cleared here so a target lost during the kill delay can be told apart from a normal
            // hit.
            prekid = false;
            spreman = false; //postavlja se da laser više nije spreman
            ispucaj = false; //postavlja se da više nema paljenja
            // The beam is spawned at the spawner pose and then turns itself each frame to follow
            // the turret.
            Instantiate(laser, pozicija, rotacija); //instancira se laser

            StartCoroutine("ubijanje"); //pokreće se ubijanje objekta ispred lasera čim se ispali laser
        }

        // Each tap while recharging after a miss moves the charge forward by
        // dodavanjeVremenaKlikanjem.
        if (Input.GetMouseButtonDown(0)) //ako se dogodi klik lijeva tipka miša (tap na ekran za android)
        {
            if(fulao == true)
            {
                vrijeme = vrijeme + dodavanjeVremenaKlikanjem;
            }
        }
    }
   
    /// <summary>
    /// Recharge after a hit; spreman turns true only once vrijeme reaches vrijemePunjenja, measured
    /// in 0.05 second steps.
    /// </summary>
    IEnumerator punjenjeLaseraPogodak() //Korutina za punjenje periodskog laser pogodak
    {
        //svjetlo koje pulsira dok se laser puni
        GameObject lightGameObject = new GameObject("LaserSvjetlo");
        Light lightComp = lightGameObject.AddComponent<Light>();
        lightComp.color = Color.red;
        lightComp.transform.position = new Vector3(-7f, 1.8f, -1f);
        lightComp.range = 0f;
        lightComp.intensity = 1.3f;

        punjenje = vrijemePunjenja;
        vrijeme = 0;

        while (punjenje > vrijeme)
        {
            
            yield return new WaitForSeconds(0.05f);
            vrijeme = vrijeme + 0.05f;

            // Bar width grows to 0.7; at half charge the width is 0.35.
            izduljenje = (vrijeme/punjenje)*0.7f;
            if (izduljenje < 0.7f)
            {
                GameObject.Find("NapunjenostLasera").transform.localScale = new Vector3(izduljenje, 7.5f, 1f);
                lightComp.range = Mathf.PingPong(Time.time, 5f);
            }
            else if(izduljenje >= 0.7f)
            {
                GameObject.Find("NapunjenostLasera").transform.localScale = new Vector3(0.7f, 7.5f, 1f);
                lightComp.range = Mathf.PingPong(Time.time + 5f, 10f);
            }
        }
        Destroy(lightGameObject);
        spreman = true;
        yield return null;
    }

    IEnumerator punjenjeLaseraFulao() //Korutina za punjenje fulao laser
    {
        //svjetlo koje pulsira dok se laser puni
        GameObject lightGameObject = new GameObject("LaserSvjetlo");
        Light lightComp = lightGameObject.AddComponent<Light>();
        lightComp.color = Color.red;
        lightComp.transform.position = new Vector3(-7f, 1.8f, -1f);
        lightComp.range = 0f;
        lightComp.intensity = 1.3f;

        // A miss makes the charge longer; with 2 and 1 seconds the bar fills over 3 seconds unless
        // taps speed it up.
        punjenje = vrijemePunjenja + dodanoVrijemeZbogKriveMete;
        vrijeme = 0;

        fulao = true;
        while (punjenje > vrijeme)
        {
            
            yield return new WaitForSeconds(0.05f);
            vrijeme = vrijeme + 0.05f;

            izduljenje = (vrijeme / punjenje) * 0.7f;
            if (izduljenje < 0.7f)
            {
                GameObject.Find("NapunjenostLasera").transform.localScale = new Vector3(izduljenje, 7.5f, 1f);
                lightComp.range = Mathf.PingPong(Time.time, 5f);
            }
            else if (izduljenje >= 0.7f)
            {
                GameObject.Find("NapunjenostLasera").transform.localScale = new Vector3(0.7f, 7.5f, 1f);
                lightComp.range = Mathf.PingPong(Time.time + 5f, 10f);
            }
        }
        fulao = false;
        Destroy(lightGameObject);
        spreman = true;
        yield return null;
    }

    IEnumerator ubijanje() //korutina za ubijanje objekta pogođenog od strane lasera
    {
        // The hit is resolved after this delay, matching the lifetime of the beam.
        yield return new WaitForSeconds(vrijemeUbijanja);

        // If the target escaped or was removed during the delay, nothing is killed and a normal
        // charge starts.
        if (prekid == true)
        {
            ispucaj = false;
            StartCoroutine("punjenjeLaseraPogodak");
            yield break;
        }

        // A hit on the wrong part still kills the target, and only the recharge gets longer.
        if (kill.Tedy[0].name == GameObject.Find("GUI_funkcije").GetComponent<FunkcijeGumbiju>().meta)
        {
            StartCoroutine("punjenjeLaseraPogodak");
        }

        if (kill.Tedy[0].name != GameObject.Find("GUI_funkcije").GetComponent<FunkcijeGumbiju>().meta)
        {
            StartCoroutine("punjenjeLaseraFulao");
        }

        // Destroys the object before KillTedy drops it from the list; KillTedy then sets prekid,
        // which ends the beam.
        Destroy(kill.Tedy[0]); //kill Tedya
        kill.KillTedy(); //kill referenca u listi
        ScoreManager.score++;
    }
}
