/*
 * Drives the game end to end through Program, as the console host does. Each test starts from a
 * rebuilt scene via Pokreni, sends buttons, clicks and seconds through Naredba, and checks the
 * returned state line or the scripts' fields. Igra goes straight to the game scene, Sekunde
 * advances time in 0.02 s frames, and Pucaj waits for aim before shooting. Engine state and
 * several script fields are static, so tests run one at a time.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

//stanje stroja je statično, pa se testovi izvode jedan po jedan
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class IgraTestovi
{
    static void Igra()
    {
        Program.Pokreni(1920, 1080);
        Program.Naredba("ZapocniIgru");
    }

    static string Sekunde(float sekunde) => Program.Naredba(sekunde.ToString(CultureInfo.InvariantCulture));

    static T Na<T>(string ime) => GameObject.Find(ime).GetComponent<T>();

    static List<GameObject> Mete => Na<TedyInstanciranje>("GM instanciraj Tedije").Tedy;
    static RotacijaMehanika3 Glava => Na<RotacijaMehanika3>("LasersGlava");
    static LaserSpawn Laser => Na<LaserSpawn>("spawn");

    /// <summary>
    /// Waits up to 500 frames (10 s) for naciljao, then picks the button from the oldest target.
    /// With tocno true, tedy(Clone) gets GadajGlavu and tedy1(Clone) gets GadajNoge. With tocno
    /// false the buttons swap, so a tedy(Clone) is shot at the legs.
    /// </summary>
    static void Pucaj(bool tocno)
    {
        for (int i = 0; i < 500 && !Glava.naciljao; i++) Sekunde(0.02f);
        Assert.True(Glava.naciljao);
        Program.Naredba((Mete[0].name == "tedy(Clone)") == tocno ? "GadajGlavu" : "GadajNoge");
    }

    /// <summary>
    /// Each click gets its own frame because the engine clears the press at the end of a frame; six
    /// clicks take 0.12 s.
    /// </summary>
    static void Klikovi(int broj)
    {
        for (int i = 0; i < broj; i++)
        {
            Program.Naredba("klik");
            Sekunde(0.02f);
        }
    }

    [Fact]
    public void IzbornikPokreceIgru()
    {
        Program.Pokreni(1920, 1080);
        Assert.StartsWith("scena 0", Program.Stanje());
        Program.Naredba("ZapocniIgru");
        var stanje = Sekunde(0.02f);
        Assert.StartsWith("scena 1 | bodovi 000 | srca 3", stanje);
        Assert.Equal(3, LifeManager.Zivoti);
    }

    [Fact]
    public void ExitZavrsavaProgram()
    {
        var izlaz = new StringWriter();
        Console.SetOut(izlaz);
        Console.SetIn(new StringReader("Exit\nZapocniIgru\n"));
        Program.Main(new string[0]);
        Assert.Equal(2, izlaz.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries).Length);
        Assert.Equal(0, UnityEngine.Application.loadedLevel);
    }

    [Fact]
    public void TedijiDolazeIzObaPrefabaAIntervalSeSkracujeDoDna()
    {
        Igra();
        Sekunde(1f);
        var prvi = Mete.Single();
        float x = prvi.transform.position.x;
        Assert.True(x < 7.5f);
        Sekunde(0.5f);
        Assert.True(prvi.transform.position.x < x);
        var imena = new HashSet<string>();
        for (int i = 0; i < 40; i++)
        {
            Sekunde(1f);
            imena.UnionWith(Mete.Select(t => t.name));
        }
        Assert.Equal(new[] { "tedy(Clone)", "tedy1(Clone)" }, imena.OrderBy(i => i));
        Assert.Equal(2f, Na<TedyInstanciranje>("GM instanciraj Tedije").IntervalInstanciranja);
    }

    [Fact]
    public void LaserCiljaNajstarijuMetu()
    {
        Igra();
        Sekunde(4f);
        Assert.Equal(2, Mete.Count);
        Assert.True(Glava.naciljao);
        var meta = Mete[0].transform.position;
        var glava = Glava.transform.position;
        float kut = MathF.Atan((glava.y - meta.y) / (glava.x - meta.x)) * 180f / MathF.PI;
        // kut is the angle of the line from the head to the oldest target; the head's z angle must
        // be 270 plus kut, within 2 degrees.
        Assert.InRange(Glava.transform.rotation.eulerAngles.z, 268f + kut, 272f + kut);
    }

    [Fact]
    public void TocanPogodakUbijaIBrzoPuni()
    {
        Igra();
        Pucaj(true);
        Assert.Contains("bodovi 001", Sekunde(0.4f));
        Assert.Empty(Mete);
        Assert.False(Laser.spreman);
        // After a correct hit the laser is still not ready 1.3 s after the shot, but it is ready
        // by 1.7 s.
        Sekunde(0.9f);
        Assert.False(Laser.spreman);
        Sekunde(0.4f);
        Assert.True(Laser.spreman);
    }

    [Fact]
    public void KrivPogodakUbijaAliSporoPuni()
    {
        Igra();
        Pucaj(false);
        Sekunde(0.4f);
        Assert.Equal(1, ScoreManager.score);
        Assert.Empty(Mete);
        // After a wrong hit it is not ready at 2.4 s but is ready by 4.2 s, about 2 s later than
        // after a correct hit.
        Sekunde(2f);
        Assert.False(Laser.spreman);
        Sekunde(1.8f);
        Assert.True(Laser.spreman);
    }

    [Fact]
    public void KlikoviSkracujuSamoPunjenjeNakonPromasaja()
    {
        Igra();
        Pucaj(true);
        Sekunde(0.4f);
        // Six clicks after a correct hit leave the laser unready at 1.12 s, while after a wrong
        // hit the same clicks make it ready by 0.72 s.
        Klikovi(6);
        Sekunde(0.6f);
        Assert.False(Laser.spreman);
        Pucaj(false);
        Sekunde(0.4f);
        Klikovi(6);
        Sekunde(0.2f);
        Assert.True(Laser.spreman);
        Pucaj(true);
        Sekunde(0.4f);
        Klikovi(6);
        Sekunde(0.6f);
        Assert.False(Laser.spreman);
    }

    [Fact]
    public void MetaKojaUmakneZaVrijemeUbijanjaNeDonosiBod()
    {
        Igra();
        Sekunde(1f);
        while (Mete[0].transform.position.x > -5.6f) Sekunde(0.02f);
        Pucaj(true);
        Sekunde(0.5f);
        Assert.False(Laser.spreman);
        Assert.Equal(0, ScoreManager.score);
        Assert.Equal(2, LifeManager.Zivoti);
        Sekunde(1.2f);
        Assert.True(Laser.spreman);
    }

    [Fact]
    public void ProlazKostaZivotSrceILampuATreciDonosiKraj()
    {
        Igra();
        for (int i = 0; i < 4; i++)
        {
            Sekunde(0.02f);
            var q = GameObject.Find("LLampa1").transform.rotation;
            // 2(yz - wx) is the y part of the rotated local z axis, so a value below -0.99 means
            // the light points almost straight down.
            Assert.True(2f * (q.y * q.z - q.w * q.x) < -0.99f); //svjetlo lampe gleda prema dolje
        }
        // Within 8 s the first target has passed, and one heart and LLampa3 are gone.
        Assert.Contains("srca 2", Sekunde(8f));
        Assert.Equal(2, LifeManager.Zivoti);
        Assert.Null(GameObject.Find("LLampa3"));
        Assert.NotNull(GameObject.Find("LLampa2"));
        var stanje = Sekunde(6f);
        Assert.Contains("srca 0", stanje);
        Assert.Contains("tekst 'Game over' 'Score: 0'", stanje);
        Assert.Null(GameObject.Find("LLampa2"));
        Assert.Null(GameObject.Find("LLampa1"));
        Assert.True(Na<Animation>("PonovnoPokreni").isPlaying);
        Pucaj(true);
        Sekunde(0.5f);
        Assert.True(LaserSpawn.ispucaj);
        Assert.True(Laser.spreman);
        Assert.Null(GameObject.Find("laser(Clone)"));
    }

    [Fact]
    public void PonovnoPokreniVracaNaPocetak()
    {
        Igra();
        Sekunde(14f);
        Pucaj(true);
        ScoreManager.score = 5;
        Program.Naredba("PonovnoPokreni");
        Assert.StartsWith("scena 1 | bodovi 000 | srca 3", Sekunde(0.02f));
        Assert.Equal(3, LifeManager.Zivoti);
        Assert.Equal("", Na<Text>("GameOverTekst").text);
        Sekunde(4f);
        Assert.True(Glava.naciljao);
        Assert.Equal(0, ScoreManager.score);
    }

    [Fact]
    public void ZnamenkePokazujuBodove()
    {
        Igra();
        ScoreManager.score = 47;
        Assert.Contains("bodovi 047", Sekunde(0.02f));
    }

    [Theory]
    [InlineData(1920, 1080, 4.4f, 0.5f)]
    [InlineData(1280, 800, 4.95f, 0.6f)]
    [InlineData(1440, 960, 5.23f, 0.696f)]
    [InlineData(1024, 768, 5f, 0f)]
    [InlineData(2560, 1700, 4.95f, 0.6f)]
    public void KameraIPlatnoPratiOmjerEkrana(int sirina, int visina, float velicina, float omjer)
    {
        Program.Pokreni(sirina, visina);
        Sekunde(0.02f);
        // Expected camera size and canvas match per screen size: for example, 1920x1080 gives 4.4
        // and 0.5, and 1024x768 gives 5 and 0.
        Assert.Equal(velicina, Na<Camera>("Main Camera").orthographicSize);
        Assert.Equal(omjer, Na<CanvasScaler>("Canvas").matchWidthOrHeight);
    }

    [Fact]
    public void ScenaSePojavljujeIzTame()
    {
        Igra();
        Assert.Contains("fejd 0.98", Sekunde(0.02f));
        Assert.Contains("fejd 0.00", Sekunde(1.3f));
    }

    [Fact]
    public void TrakaSeMiceATileSkaceNaprijed()
    {
        Igra();
        var tile = GameObject.Find("Traka0").transform;
        Sekunde(1f);
        // The tile moves left about 2 per second, from -9 to near -11 in 1 s. By 1.6 s it has
        // passed -12, left the trigger and jumped 24 ahead to about 12.
        Assert.InRange(tile.position.x, -11.1f, -10.9f);
        Sekunde(0.6f);
        Assert.InRange(tile.position.x, 11f, 12.5f);
    }
}
