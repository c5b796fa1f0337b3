/*
 * Tracks a car's health, which starts at 100. It shows that health on control.life_bar and ends
 * the game when health drops below zero. Every trigger it enters, except those named in the listed
 * set, takes away one point and plays the hit sound. Entering "Water" ends the game directly.
 */
using UnityEngine;

public class Damage_car : MonoBehaviour
{

    public int health;
    public Control control;
    public Cameras cameras;
    public AudioClip hit;
    public AudioSource damage_audio;

    void Start()
    {
        health = 100;
    }

    void Update()
    {

        // The bar and the game-over check run only when control.name_car matches this car's
        // cameras.name_car.
        if (control.name_car == cameras.name_car)
        {
            // The bar's x scale is health times 2.24 / 100, so 100 gives 2.24 and 50 gives 1.12.
            control.life_bar.transform.localScale = new Vector3((health * 2.24f) / 100, 0.5f, 1f);

            if (health < 0)
            {


                // Because end_menu is already active after the first pass, the explosion and pause
                // happen only once, not every frame while health stays negative.
                if (!control.Replay && !control.Quit && !control.end_menu.activeSelf)
                {
                    var explosion = (GameObject)Instantiate(Resources.Load("Explosion", typeof(GameObject)));
                    explosion.transform.position = transform.position;

                    control.Pause = true;
                    Time.timeScale = 0;
                    control.end_menu.SetActive(true);

                }

            }
        }

    }

    void OnTriggerEnter(Collider other)
    {

        if (other.name == "Water")
        {
            // "Water" is not in the name list below, so the same call also subtracts one point.
            // Health goes from 0 to -1, and Update then finds end_menu already active and does
            // nothing more.
            health = 0;

            var explosion = (GameObject)Instantiate(Resources.Load("Explosion", typeof(GameObject)));
            explosion.transform.position = transform.position;


            control.Pause = true;
            Time.timeScale = 0;
            control.end_menu.SetActive(true);
        }

        // Roads, terrain, spawn points, detectors, pedestrians and objects named "1" to "30" do no
        // damage.
        if (other.name != "road" && other.name != "Terrain_land" && other.name != "point_man" && other.name != "point_car" && other.name != "res_man" &&
            other.name != "res_car" && other.name != "Car_detected" && other.name != "point" && other.name != "1" && other.name != "2" && other.name != "3" &&
            other.name != "4" && other.name != "5" && other.name != "6" && other.name != "7" && other.name != "8" && other.name != "9" && other.name != "10"
            && other.name != "11" && other.name != "12" && other.name != "13" && other.name != "14" && other.name != "15" && other.name != "16" &&
            other.name != "17" && other.name != "18" && other.name != "19" && other.name != "20" && other.name != "21" && other.name != "22" && other.name != "23"
            && other.name != "24" && other.name != "25" && other.name != "26" && other.name != "27" && other.name != "28" && other.name != "29" && other.name != "30"
            && other.name != "ai_man")
        {

            health -= 1;
            damage_audio.PlayOneShot(hit);
        }

    }
}
