using UnityEngine;
using UnityEngine.UI;

//ova skripta modificira ortographicSize kamere kako bi bilo odgovarajuće svim rezolucijama
public class AndroidAspectRatio : MonoBehaviour
{
    private float trenutniOmjer; //varijabla u koju spremam omjer ekrana

    Camera kamera; //spremam si u varijablu Main Kameru

    //na startanju scene se vrši proračun
    void Start()
    {
        kamera = GetComponent<Camera>(); //spremam main kameru u varijablu
        // Multiplying by 1.0f forces float division; with plain ints 1920 / 1080 would give 1 and
        // every branch below would be missed.
        trenutniOmjer = Screen.width * 1.0f / Screen.height; //uzimam omjer Ekrana

        //ove if petlje se izvode ako je rezolucija nekog od najpopularnijih susteva
        if (trenutniOmjer > 1.25f && trenutniOmjer <= 1.33333334f) //4:3
        {
        }
        //3:2
        else if (trenutniOmjer > 1.33333334f && trenutniOmjer <= 1.5f)
        {
            // Ratios above 1.8777778 or at most 1.25 match no branch and keep the size set on the
            // camera in the scene.
            kamera.orthographicSize = 5.23f;
        }
        //16:10
        else if (trenutniOmjer > 1.5f && trenutniOmjer <= 1.6f)
        {
            kamera.orthographicSize = 4.95f;
        }
        //16:9
        else if (trenutniOmjer > 1.6f && trenutniOmjer <= 1.8777778f)
        {
            // Smaller orthographic size on wider screens keeps the same world height visible as
            // the view widens; for example 1920x1080 gives 1.777 and lands here.
            kamera.orthographicSize = 4.4f;
        }
    }
}
