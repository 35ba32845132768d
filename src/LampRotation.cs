using System.Collections;
using System.Collections.Generic;
using UnityEngine;

//ova skripta rotira objekt lijevo-desno kako bi se lampa lagano njihala

public class LampRotation : MonoBehaviour {

    public GameObject lampa; //referenca na asset koji se animira

    public float limit_roatation; //maksimalna razina animacije

    private int rng_flag;

    void Start () {
        
	}

    IEnumerator Wait(float duration)
    {
        yield return new WaitForSeconds(duration);
    }

    void Update ()
    {
        if (rng_flag == 0)
        {
        // Calling an iterator without StartCoroutine runs nothing, so this line causes no delay.
        Wait(Random.value);
        rng_flag = 1; //trigger do not repeat on the next frame update call
        }

        // The added rotation runs from -0.1 to 0.1 degrees per frame, so the amount of swing
        // depends on frame rate.
        lampa.transform.Rotate(0, 0, (Mathf.PingPong(Time.time, 1.0f) - 0.5f) / 5); //animacija rotation in order to make it "swing"

	}
}
