using UnityEngine;

//ova skripta rotira objekt oko Z osi

public class RotacijaOkoZOsi : MonoBehaviour {

    public int rotationspeed;

    void Update ()
    {
        // Space.World turns around the world Z axis whatever the parent rotation is.
        transform.Rotate(0f, 0f, rotationspeed * Time.deltaTime, Space.World);
    }
}
