using System.Collections;
using System.Collections.Generic;
using UnityEngine;

//ova skripta stvara svjetlo lampe i gasi lampe kako igrač gubi živote

public class LightSustavLampa : MonoBehaviour {

    public GameObject lampa; //lampa iznad koje se stvara svjetlo
    public float Lrange;
    public float Lintensity;
    public Color Lcolor;
    public string Lname;

    private int flag;
    private GameObject lightGameObject;
    private Light lightComp;

    void Start ()
    {
        lightGameObject = new GameObject(Lname);
        lightComp = lightGameObject.AddComponent<Light>();
        lightComp.color = Lcolor;
        lightComp.transform.position = lampa.transform.position;
        lightComp.range = Lrange;
        lightComp.intensity = Lintensity;
        lightComp.type = LightType.Spot;
        lightComp.spotAngle = 100f;
        lightComp.transform.Rotate(90f, 0f, 0f);
    }

    IEnumerator Wait(float duration)
    {
        yield return new WaitForSeconds(duration);
    }

    void Light_Kill_Anim(GameObject obj)
    {
        DestroyObject(obj);
    }

    void Update ()
    {
        try
        {
            // The try keeps a missing lampa from stopping the rest of Update; the light points down
            // and swings with the lamp around z.
            lightComp.transform.rotation = Quaternion.Euler(0f, 0f, lampa.transform.rotation.eulerAngles.z) * Quaternion.Euler(90f, 0f, 0f);
        }
        catch
        {

        }

        //za svaki izgubljeni život gasi se jedna lampa
        if (LifeManager.Zivoti == 2 && flag == 0)
        {
            Light_Kill_Anim(GameObject.Find("LLampa3"));
            flag = 1;
        }
        else if (LifeManager.Zivoti == 1 && flag == 1)
        {
            Light_Kill_Anim(GameObject.Find("LLampa2"));
            flag = 2;
        }
        else if (LifeManager.Zivoti == 0 && flag == 2)
        {
            // flag stays at 2, so this runs every frame; Find returns null once the lamp is gone.
            Light_Kill_Anim(GameObject.Find("LLampa1"));
        }
    }
}
