using UnityEngine;

//dužina jednog tila tepiha je 6, u odnosu na centar tepiha i zato je odmak 6 jer se mora napraviti petlja gdje se ispred objekta koji je ispod ove skripte postavlja novi tračni element u dužini od 6

public class TrackLooping : MonoBehaviour {

    public float odmak; //odmak je razlika između velicine tilea i centra jednog tilea

    private void OnTriggerExit2D(Collider2D kolajder) //OnTriggerExit za kolajder ove skripte
    {
        // Each tile that leaves the trigger jumps forward by odmak, so the belt repeats without
        // end.
        kolajder.transform.position = new Vector2(kolajder.transform.position.x + odmak, kolajder.transform.position.y); //nakon izlaska objekta preko kolajdera objektu se pozicija pomiče za odmak
    }


}
