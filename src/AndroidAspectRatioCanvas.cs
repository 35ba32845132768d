using UnityEngine;
using UnityEngine.UI;

//ova skripta modificira kanvasSkalator parametar Canvasa u matchWidthOrHeight kako bi bilo odgovarajuće svim rezolucijama
public class AndroidAspectRatioCanvas : MonoBehaviour
{
    private float trenutniOmjer; //varijabla u koju spremam omjer ekrana

    private CanvasScaler kanvasSkalator; //varijabla u koju spremam CanvasScaler

    //na startanju scene se vrši proračun
    void Start()
    {
        kanvasSkalator = GetComponent<CanvasScaler>(); //spremam CanvasScaler u varijablu
        // Same ratio test as the camera script, so both must keep matching bands or UI and world
        // will scale differently.
        trenutniOmjer = Screen.width * 1.0f / Screen.height; //uzimam omjer Ekrana

        //ove if petlje se izvode ako je rezolucija nekog od najpopularnijih susteva
        if (trenutniOmjer > 1.25f && trenutniOmjer <= 1.33333334f) //4:3
        {
        }
        //3:2
        else if (trenutniOmjer > 1.33333334f && trenutniOmjer <= 1.5f)
        {
            // Lower values of matchWidthOrHeight lean the scaling toward width; on 4:3 the value
            // set on the canvas in the editor is left as it is.
            kanvasSkalator.matchWidthOrHeight = 0.696f;
        }
        //16:10
        else if (trenutniOmjer > 1.5f && trenutniOmjer <= 1.6f)
        {
            kanvasSkalator.matchWidthOrHeight = 0.6f;
        }
        //16:9
        else if (trenutniOmjer > 1.6f && trenutniOmjer <= 1.8777778f)
        {
            // Ratios outside every band leave matchWidthOrHeight unchanged, so very tall or very
            // wide phones get the editor setting.
            kanvasSkalator.matchWidthOrHeight = 0.5f;
        }
    }
}
