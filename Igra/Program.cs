// Početni program: radi ono što bi Unity radio kao domaćin. Gradi obje scene u kodu iz skripti u src/
// (s praznom zamjenskom grafikom), učitava izbornik i izvodi naredbe sa standardnog ulaza.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Acts as the host. Main or a test calls Pokreni, then Naredba for each command, and each answer
/// is the single line built by Stanje. Izbornik and Igra are registered as scenes 0 and 1, and
/// Engine.Load runs them after it has cleared the previous scene.
/// </summary>
public static class Program
{
    //metode koje pozivaju gumbi scena
    static readonly string[] gumbi = { "ZapocniIgru", "UcitajHighScoreove", "Exit", "GadajGlavu", "GadajNoge", "PonovnoPokreni" };

    /// <summary>
    /// Width and height come from exactly two arguments, otherwise 1920x1080, and int.Parse throws
    /// on a non-numeric argument. The initial state line is printed before any input. After that
    /// one line is printed per command, until a command sets Engine.quit or input ends, so after
    /// Exit the remaining input lines are never read.
    /// </summary>
    public static void Main(string[] args)
    {
        Pokreni(args.Length == 2 ? int.Parse(args[0]) : 1920, args.Length == 2 ? int.Parse(args[1]) : 1080);
        System.Console.WriteLine(Stanje());
        string linija;
        while (!Engine.quit && (linija = System.Console.ReadLine()) != null)
            System.Console.WriteLine(Naredba(linija.Trim()));
    }

    /// <summary>
    /// Screen size is set before loading, so the scene's scripts see it from their first message.
    /// Clearing quit lets a new run start after an earlier Exit, which repeated test runs rely on.
    /// </summary>
    public static void Pokreni(int sirina, int visina)
    {
        Screen.width = sirina;
        Screen.height = visina;
        Engine.quit = false;
        SceneManager.scenes = new List<System.Action> { Izbornik, Igra };
        Application.LoadLevel(0);
    }

    //gumb, klik ili broj sekundi; vraća redak stanja
    public static string Naredba(string naredba)
    {
        // A button name runs on the first live behaviour whose type has a public method of that
        // name, invoked with no arguments. If no behaviour in the current scene has it, for
        // example GadajGlavu while the menu is loaded, gumb stays null and the name ends as an
        // unknown command.
        var gumb = gumbi.Contains(naredba)
            ? UnityEngine.Object.FindObjectsOfType<MonoBehaviour>().FirstOrDefault(b => b.GetType().GetMethod(naredba) != null)
            : null;
        // Otherwise klik marks mouse button 0 down for the next frame. A number is taken as
        // seconds and turned into round(sekunde / 0.02) frames: 0.4 gives 20 frames and 1 gives
        // 50, while 0.01 gives 0.5, which Math.Round takes to the even 0, so no frame runs. A
        // negative number also runs none.
        if (gumb != null)
            gumb.GetType().GetMethod(naredba).Invoke(gumb, null);
        else if (naredba == "klik")
            Engine.Tap();
        else if (float.TryParse(naredba, NumberStyles.Float, CultureInfo.InvariantCulture, out var sekunde))
            for (int i = 0; i < System.Math.Round(sekunde / Time.deltaTime); i++) Engine.Frame();
        else
            return "nepoznata naredba: " + naredba;
        return Stanje();
    }

    //ono što bi ekran pokazivao
    public static string Stanje()
    {
        var stanje = new List<string> { "scena " + Application.loadedLevel };
        if (GameObject.Find("score") != null)
        {
            var rotacija = GameObject.Find("LasersGlava").GetComponent<RotacijaMehanika3>();
            var laser = GameObject.Find("spawn").GetComponent<LaserSpawn>();
            // Each digit is the name of its Image's sprite, and Igra names the sprites 0 to 9, so
            // a score of 47 reads 047; a digit with no sprite shows as -.
            stanje.Add("bodovi " + string.Concat(new[] { "stotice", "desetice", "jedinice" }
                .Select(ime => GameObject.Find(ime).GetComponent<Image>().sprite?.name ?? "-")));
            stanje.Add("srca " + GameObject.FindGameObjectsWithTag("srce").Length);
            stanje.Add("mete " + string.Join(" ", GameObject.Find("GM instanciraj Tedije").GetComponent<TedyInstanciranje>().Tedy
                .Select(t => t.name + "@" + Zapis(t.transform.position.x))));
            stanje.Add("naciljao " + (rotacija.naciljao ? "da" : "ne"));
            // The charge is read from the x scale of NapunjenostLasera, which Igra starts at 0.70.
            stanje.Add("spreman " + (laser.spreman ? "da" : "ne") + " punjenje " + Zapis(GameObject.Find("NapunjenostLasera").transform.localScale.x));
            stanje.Add("tekst '" + GameObject.Find("GameOverTekst").GetComponent<Text>().text + "' '"
                + GameObject.Find("GameOverTekstFinalniScore").GetComponent<Text>().text + "'");
        }
        stanje.Add("kamera " + Zapis(GameObject.Find("Main Camera").GetComponent<Camera>().orthographicSize)
            + " platno " + Zapis(GameObject.Find("Canvas").GetComponent<CanvasScaler>().matchWidthOrHeight));
        // fejd is the alpha that the last GUI.DrawTexture call recorded from GUI.color.
        stanje.Add("fejd " + Zapis(GUI.drawnColor.a));
        return string.Join(" | ", stanje);
    }

    /// <summary>
    /// Invariant culture with two decimals keeps the line the same in every locale: 4.4 becomes
    /// 4.40, never 4,40.
    /// </summary>
    static string Zapis(float broj) => broj.ToString("0.00", CultureInfo.InvariantCulture);

    //kamera, platno i fejd koje imaju obje scene
    static void Zajednicko()
    {
        var kamera = new GameObject("Main Camera");
        kamera.AddComponent<Camera>();
        kamera.AddComponent<AndroidAspectRatio>();
        var platno = new GameObject("Canvas");
        platno.AddComponent<CanvasScaler>();
        platno.AddComponent<AndroidAspectRatioCanvas>();
        new GameObject("Fejd").AddComponent<FadeInOut>().fadeOutTexture = new Texture2D { name = "crna" };
    }

    static void Izbornik()
    {
        Zajednicko();
        new GameObject("Izbornik").AddComponent<GUI_FunkcijeMenu>();
    }

    static GameObject Novi(string ime, float x, float y)
    {
        var objekt = new GameObject(ime);
        objekt.transform.position = new Vector3(x, y, 0f);
        return objekt;
    }

    /// <summary>
    /// Engine.Prefab keeps the template out of the live scene, so it is neither a target nor
    /// updated. Instantiate copies its components with their field values, so each clone starts
    /// with osnovnaBrzina 2 and ubrzanje 30.
    /// </summary>
    static GameObject Tedy(string ime)
    {
        var tedy = Engine.Prefab(ime);
        tedy.AddComponent<Rigidbody2D>();
        var kretnja = tedy.AddComponent<KretnjaTedya>();
        kretnja.osnovnaBrzina = 2f;
        kretnja.ubrzanje = 30f;
        return tedy;
    }

    static void Igra()
    {
        Zajednicko();
        //tediji se stvaraju desno i voze se po traci ulijevo
        var instanciranje = Novi("GM instanciraj Tedije", 9f, -2f).AddComponent<TedyInstanciranje>();
        // The tests expect IntervalInstanciranja to go from 3 down to najkraciDopusteniInterval,
        // 2, within about 40 s of play.
        instanciranje.IntervalInstanciranja = 3f;
        instanciranje.skratiVrijemeIntervala = 0.5f;
        instanciranje.najkraciDopusteniInterval = 2f;
        instanciranje.tedy.Add(Tedy("tedy"));
        instanciranje.tedy.Add(Tedy("tedy1"));

        //laser stoji lijevo i gleda vodoravno
        var glava = Novi("LasersGlava", -7f, 1.8f);
        glava.transform.rotation = Quaternion.Euler(0f, 0f, 270f);
        glava.AddComponent<RotacijaMehanika3>().brzinaRotacije = 100f;
        var laser = Engine.Prefab("laser");
        laser.AddComponent<AudioSource>();
        laser.AddComponent<BoxCollider2D>().size = new Vector2(1f, 0.1f);
        laser.AddComponent<IzduljiMeh3>();
        var spawn = Novi("spawn", -7f, 1.8f).AddComponent<LaserSpawn>();
        spawn.laser = laser;
        spawn.spreman = true;
        spawn.vrijemePunjenja = 1f;
        spawn.vrijemeUbijanja = 0.3f;
        spawn.dodanoVrijemeZbogKriveMete = 2f;
        spawn.dodavanjeVremenaKlikanjem = 0.5f;
        new GameObject("GUI_funkcije").AddComponent<FunkcijeGumbiju>();
        new GameObject("NapunjenostLasera").transform.localScale = new Vector3(0.7f, 7.5f, 1f);

        var score = new GameObject("score").AddComponent<ScoreManager>();
        for (int i = 0; i < 10; i++) score.Brojevi.Add(new Sprite { name = i.ToString() });
        foreach (var (ime, multiplikator) in new[] { ("stotice", 100), ("desetice", 10), ("jedinice", 1) })
        {
            var znamenka = new GameObject(ime);
            znamenka.AddComponent<Image>();
            znamenka.AddComponent<Broj>().multiplikator = multiplikator;
        }

        new GameObject("Zivoti").AddComponent<LifeManager>();
        for (int i = 1; i <= 3; i++) new GameObject("srce" + i) { tag = "srce" };
        new GameObject("GameOverTekst").AddComponent<Text>();
        new GameObject("GameOverTekstFinalniScore").AddComponent<Text>();
        new GameObject("GameOverPolovicniFejd").AddComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
        new GameObject("PonovnoPokreni").AddComponent<Animation>();

        for (int i = 1; i <= 3; i++)
        {
            var lampa = Novi("Lampa" + i, 4f * i - 8f, 4f);
            lampa.AddComponent<LampRotation>().lampa = lampa;
            var svjetlo = lampa.AddComponent<LightSustavLampa>();
            svjetlo.lampa = lampa;
            svjetlo.Lname = "LLampa" + i;
            svjetlo.Lrange = 5f;
            svjetlo.Lintensity = 1f;
            svjetlo.Lcolor = new Color(1f, 0.9f, 0.7f, 1f);
        }
        var rasvjeta = new GameObject("Rasvjeta").AddComponent<LightingSystem>();
        rasvjeta.zaxis = -2f;
        rasvjeta.Lrange = 10f;
        rasvjeta.Lintensity = 1f;
        rasvjeta.Lcolor = new Color(1f, 1f, 1f, 1f);
        rasvjeta.AnimDuration = 2f;
        new GameObject("Zupcanik").AddComponent<RotacijaOkoZOsi>().rotationspeed = 90;

        //četiri tilea trake duljine 6; tile koji izađe iz okidača skače naprijed za 24
        for (int i = 0; i < 4; i++)
        {
            var tile = Novi("Traka" + i, 6f * i - 9f, -2.6f);
            tile.AddComponent<Rigidbody2D>();
            tile.AddComponent<BoxCollider2D>().size = new Vector2(6f, 0.5f);
            tile.AddComponent<KretnjaTrake>().brzina = new Vector2(-100f, 0f);
        }
        // Boxes overlap while their centres are less than half the summed widths apart, here (6 +
        // 18) / 2 = 12. Tiles start at x = -9, -3, 3 and 9, so a tile leaves this trigger when its
        // centre reaches -12 and, moved 24 ahead, comes back at 12.
        var okidac = Novi("TrakaOkidac", 0f, -2.6f).AddComponent<BoxCollider2D>();
        okidac.isTrigger = true;
        okidac.size = new Vector2(18f, 0.5f);
        okidac.gameObject.AddComponent<TrackLooping>().odmak = 24f;
    }
}
