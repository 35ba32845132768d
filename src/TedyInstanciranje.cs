using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

//ova skripta instancira tedije i mijenja njihov interval instanciranja

public class TedyInstanciranje : MonoBehaviour {

    public float IntervalInstanciranja; //varijabla koja sadržava interval instanciranja
    Vector3 pozicija; //varijabla u kojoj sadržim poziciju objekta koji je ispod ove skripte
    Quaternion rotacija; //varijabla u kojoj sadrzim rotaciju objekta koji je ispod ove skripte
    public float vrijeme; //varijabla u kojoj se zbraja proteklo vrijeme
	public List<GameObject> tedy = new List<GameObject>(); //lista u kojoj se deklariraju svi prefabi koji se mogu instancirati
    public List<GameObject> Tedy = new List<GameObject>(); //lista u kojoj se spremaju tediji trenutno na ekranu kako se ne bi dogodilo krivo uništavanje Tedija
    public float skratiVrijemeIntervala;
    public float najkraciDopusteniInterval;
    private int randomIzabraniScore;
    private float randomIzabranoVrijemeCekanja;

    // Use this for initialization
    void Start () {
        pozicija = transform.position; //stavlja se pozicija ovog objekta u varijablu pozicija
        rotacija = transform.rotation; //stavlja se rotacija ovog objekta u varijablu rotacija
        StartCoroutine("instanciraj"); //korutina instanciranja koja instancira jedan prefab po intervalu dok se vrti igra
        StartCoroutine(IzgenerirajRandomVrijemeCekanja());
    
    }


	// Update is called once per frame
	void Update () {
        // Game time drives target speed in KretnjaTedya.
        vrijeme += Time.deltaTime; //vremenu se dodaje vrijeme proteklo od prošlog Update poziva
	}



    IEnumerator instanciraj() //korutina za instanciranje Tedya nakon IntervalaInstanciranja
    {
        // Random.Range on ints excludes the top, so only tedy[0] and tedy[1] ever spawn.
        Instantiate(tedy[Random.Range(0, 2)], pozicija, rotacija); //instancira se random tedy iz niza dozvoljenih tedya
        yield return new WaitForSeconds(IntervalInstanciranja);
        // Starts itself again instead of looping, so a new spawn cycle begins after every
        // interval.
        StartCoroutine("instanciraj");
        
    }
    IEnumerator UbrzajInstanciranje()
    {
        // Once the interval reaches the minimum the chain stops and spawning speed stays fixed.
        if (IntervalInstanciranja > najkraciDopusteniInterval)
        {
            yield return new WaitForSeconds(randomIzabranoVrijemeCekanja);
            IntervalInstanciranja = IntervalInstanciranja - skratiVrijemeIntervala;
            StartCoroutine(IzgenerirajRandomVrijemeCekanja());
            yield return null;
        }
    }
    /// <summary>
    /// Together with UbrzajInstanciranje this makes a chain that shortens the interval every 6 to
    /// 12 seconds.
    /// </summary>
    IEnumerator IzgenerirajRandomVrijemeCekanja()
    {
        randomIzabranoVrijemeCekanja = Random.Range(6f, 12f);
        StartCoroutine(UbrzajInstanciranje());
        yield return 0;
    }


    public void DodajTedija(GameObject x)
    {
        Tedy.Add(x);
    }

    public void KillTedy()
    {
        // Removes the front entry, which must be the target that was killed.
        Tedy.RemoveAt(0);
        LaserSpawn.prekid = true;
        GameObject.Find("LasersGlava").GetComponent<RotacijaMehanika3>().naciljao = false;
    }

    public void izlazakIzRangeaLijevo() //tedy je prošao laser, igrač gubi život
    {
        Tedy.RemoveAt(0);
        // Removes one heart icon tagged srce for each life lost.
        Destroy(GameObject.FindGameObjectWithTag("srce"));
        LifeManager.Zivoti--;
        LaserSpawn.prekid = true;
        LaserSpawn.ispucaj = false;
        GameObject.Find("LasersGlava").GetComponent<RotacijaMehanika3>().naciljao = false;
    }
}
