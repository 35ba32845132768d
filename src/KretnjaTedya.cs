using UnityEngine;

public class KretnjaTedya : MonoBehaviour {

    Rigidbody2D enemyRB; //enemyRB je rigidBody u varijabli
    public float osnovnaBrzina; //varijabla za brzinu tedija
    public bool dodan;
    public float ubrzanje;
    private float brzina;
    // Use this for initialization
    void Start()
    {
        enemyRB = this.GetComponent<Rigidbody2D>(); //u enemy rb stavljaju se komponente tedija
        // Targets spawned later move faster; with osnovnaBrzina 2, vrijeme 60 and ubrzanje 30 the
        // speed is 4. ubrzanje of zero divides by zero.
        brzina = osnovnaBrzina + GameObject.Find("GM instanciraj Tedije").GetComponent<TedyInstanciranje>().vrijeme / ubrzanje; //brzina raste s proteklim vremenom igre
    }

    // Update is called once per frame
    void Update()
    {
        enemyRB.velocity = new Vector2(-brzina, 0); //tedy se giba konstatnom brzinom na ulijevo

        // The list of targets is filled in entry order, so Tedy[0] is always the oldest target on
        // screen.
        if (transform.position.x < 7.5f && dodan == false) //kad tedy uđe u ekran dodaje se u listu meta
        {
            dodan = true;
            GameObject.Find("GM instanciraj Tedije").GetComponent<TedyInstanciranje>().DodajTedija(this.gameObject);
        }

        // A target that is still in the list when destroyed here leaves a destroyed entry behind.
        if (transform.position.x < -9) //ako tedy ode preko lijevog kraja virtualne kamere
        {
            Destroy(this.gameObject); //tedy uništava sam sebe
        }
    }
}
