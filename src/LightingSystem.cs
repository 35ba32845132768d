/*
 * Creates a light at the inspector-given coordinates on start, then each frame pulses its range
 * between half and full Lrange.
 */
using UnityEngine;

//ova skripta stvara svjetlo čiji domet pulsira

public class LightingSystem : MonoBehaviour {

    public float xaxis;
    public float yaxis;
    public float zaxis;
    public float Lrange;
    public float Lintensity;
    public Color Lcolor;
    public float AnimDuration;

    private GameObject lightGameObject;
    private Light lightComp;

    void Start ()
    {
        lightGameObject = new GameObject("The Light");
        lightComp = lightGameObject.AddComponent<Light>();
        lightComp.color = Lcolor;
        lightComp.transform.position = new Vector3(xaxis, yaxis, zaxis);
        // Range starts at zero until the first Update sets it.
        lightComp.range = 0f;
        lightComp.intensity = Lintensity;
    }

    void Update ()
    {
        float faktor = Mathf.PingPong(Time.time, AnimDuration);
        // At time 3 with AnimDuration 2, PingPong gives 1, so faktor is 0.75.
        faktor = faktor / AnimDuration * 0.5f + 0.5f; //faktor se kreće između 0.5 i 1
        lightComp.range = Lrange * faktor;
    }
}
