using UnityEngine;

//Ova skripta sadrži mehaniku za rotaciju objekta koji je postavljen u scripti u odnosu na koordinate targeta
//ova skripta sadrži varijable koje dopuštaju modifikacije duljine lasera te visine iz koje se rotacija događa

public class RotacijaMehanika3 : MonoBehaviour {
    public float duljina; //duljina lasera (varijabla se dinamično mijenja u ovoj skripti, a koristi je IzduljiMeh3)
    public float visina; //visina u koju laser cilja (mijenja se kako bi laser ciljao različite visine)
    public float kut; //kut rotacije
    private TedyInstanciranje tedy; //varijabla za tedija uzeta iz scripte Instanciranja
    public float brzinaRotacije;
    public bool naciljao;
    
    // Update is called once per frame
    void Update ()
    {
        tedy = GameObject.Find("GM instanciraj Tedije").GetComponent<TedyInstanciranje>();

        try
        {
            // A target within one unit of the turret on x has got past, which costs a life.
            if(Mathf.Abs(transform.position.x - tedy.Tedy[0].transform.position.x) < 1f)
            {
                tedy.izlazakIzRangeaLijevo();
            }

            // Atan alone gives angles from -90 to 90 degrees, which is enough while targets stay
            // to one side of the turret.
            kut = Mathf.Atan((transform.position.y - tedy.Tedy[0].transform.position.y + visina)/(transform.position.x - tedy.Tedy[0].transform.position.x)) * 180 / Mathf.PI;  //kut je arkus tangens omjera razlika u y i x osi prebačen u stupnjeve

            if (naciljao == true) //nakon što se targetira target kut se zbraja s 270 stupnjeva kako bi se dobio isti kut u odnosu na koordinatni sustav
            {
                // Once aimed, the turret snaps to the angle and follows the target every frame.
                transform.rotation = Quaternion.Euler(0f, 0f, 270f + kut); //kut postavljen u odnosu na target, koji se konstantno mijenja
                duljina = Mathf.Sqrt(Mathf.Pow(transform.position.y - tedy.Tedy[0].transform.position.y + visina, 2) + Mathf.Pow(transform.position.x - tedy.Tedy[0].transform.position.x, 2)); //duljina se računa pitagorinim poučkom

            }

            // eulerAngles.z is always 0 to 360, so the comparison with 270 plus kut works only
            // while that sum stays in the same range.
            if (naciljao == false && tedy.Tedy.Count != 0) //dok target nije naciljan rotacija se postupno približava kutu prema targetu
            {
                

                //rotira se postupno dok se ne izjednače tako da je razlika između njih u rasponu -2 do 2
                if (transform.rotation.eulerAngles.z - 270f - kut > 2)
                {
                    
                    transform.Rotate(0, 0, -brzinaRotacije * Time.deltaTime);
                }
                else if (transform.rotation.eulerAngles.z - 270f - kut < -2)
                {
                    transform.Rotate(0, 0, brzinaRotacije * Time.deltaTime);
                }
                else if (transform.rotation.eulerAngles.z - 270f - kut > -2)
                {
                    // Inside the plus or minus 2 degree band the turret is marked as aimed, which
                    // is the condition for firing.
                    if (transform.rotation.eulerAngles.z - 270f - kut < 2)
                    {
                        naciljao = true;
                    }
                }
            }
        }
        catch
        {

        }
    }
}
