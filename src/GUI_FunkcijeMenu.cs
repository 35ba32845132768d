using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GUI_FunkcijeMenu : MonoBehaviour {

    //funkcije koje pokreću gumbi izbornika
    public void ZapocniIgru()
    {
        //loada Igru

        Application.LoadLevel(1);
    }

    /// <summary>
    /// Called by a menu button; it does nothing.
    /// </summary>
    public void UcitajHighScoreove()
    {
    }

    public void Exit()
    {
        //runtime quit
        Application.Quit();
    }
}
