using UnityEngine;

public class FunkcijeGumbiju : MonoBehaviour {

    private RotacijaMehanika3 rotacijaGM; //varijabla za spremanje Skripta Rotacije Mehanike (bool naciljao)
    public string meta; //string koji je ime objekta koji target trenutno cilja

    void Start ()
    {
        // The name must match the clone name of the head prefab exactly, as LaserSpawn compares it
        // with Tedy[0].name.
        meta = "tedy(Clone)"; //defaultna ciljana meta koja pokriva Head
        rotacijaGM = GameObject.Find("LasersGlava").GetComponent<RotacijaMehanika3>(); //spremanje skripta Rotacije Mehanike u varijablu
    }

    public void GadajGlavu() //funkcija koja se aktivira kad se uključi gumb Head
    {
        // Changing visina shifts the computed angle, so the turret reaims at the new height before
        // it can fire again.
        rotacijaGM.visina = -0.3f; //visina se pomiče tako da laser cilja glavu
        meta = "tedy(Clone)"; //meta postaje glava

        // Sets a request flag only; LaserSpawn.Update fires on the next frame if its own checks
        // still pass.
        if (GameObject.Find("LasersGlava").GetComponent<RotacijaMehanika3>().naciljao == true && GameObject.Find("spawn").GetComponent<LaserSpawn>().spreman == true) //ako je izvor lasera naciljao metu, a i ukoliko je laser spreman za ispaljivanje
        {
            LaserSpawn.ispucaj = true; //aktivirana je skripta koja ispaljuje
        }

        //ove naredbe resetiraju nishanjenje da se može pucati samo jedanput
        GameObject.Find("LasersGlava").GetComponent<RotacijaMehanika3>().naciljao = false;
    }

    public void GadajNoge()
    {

        rotacijaGM.visina = 0.5f;
        // A leg shot counts as a hit only when the first target is a tedy1 clone.
        meta = "tedy1(Clone)";

        if (GameObject.Find("LasersGlava").GetComponent<RotacijaMehanika3>().naciljao == true && GameObject.Find("spawn").GetComponent<LaserSpawn>().spreman == true) //ako je izvor lasera naciljao metu, a i ukoliko je laser spreman za ispaljivanje
        {
            LaserSpawn.ispucaj = true; //aktivirana je skripta koja ispaljuje
        }

        //ove naredbe resetiraju nishanjenje da se može pucati samo jedanput
        GameObject.Find("LasersGlava").GetComponent<RotacijaMehanika3>().naciljao = false;
    }

    public void PonovnoPokreni()
    {
        // Reloads scene index 1; static score and lives are reset by the Awake methods of their
        // managers.
        Application.LoadLevel(1);
    }
}
