using UnityEngine;

public class FadeInOut : MonoBehaviour {
    //kreirali se varijable (neke se mogu mijenjati kroz editor)
    public Texture2D fadeOutTexture;
    public float fadeSpeed = 0.8f;

    private int drawDepth = -1000;
    private float alpha = 1.0f;
    private int fadeDir = -1;

    void OnGUI()
    {
        // With fadeDir -1 and fadeSpeed 0.8 a full overlay goes from alpha 1 to 0 in 1.25 seconds.
        alpha += fadeDir * fadeSpeed * Time.deltaTime; //alpha parametar se mijenja u odnosu na odabrani fadeDir (gore-dolje) * brzina * vrijeme
        alpha = Mathf.Clamp01(alpha); //clamp drži vrijednost unutar odabranog raspona (0,1)
        GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, alpha); //parametri koji se mijenjaju od boji se primjenjuju preko GUI-a
        // GUI.depth must be set on every OnGUI pass, so the overlay is drawn over other GUI.
        GUI.depth = drawDepth; //dubina na kojoj se slika crta na ekran, -1000 je na vrhu
        GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), fadeOutTexture); //dodaje se textura
    }


    /// <summary>
    /// Returns how long a full fade takes, so a caller can wait that long before loading the next scene.
    /// </summary>
    public float BeginFade (int direction)
    {
        fadeDir = direction;
        return (1f / fadeSpeed);
    }

    void OnLevelWasLoaded ()
    {
        // Each newly loaded level starts covered and fades in.
        BeginFade (-1);
    }
}
