/*
 * When the player touches "Water" or "Car_player1", it spawns blood 0.8 units above them and hides
 * the player's renderer. It then pauses the game with timeScale 0, shows end_menu and destroys
 * this object.
 */
using UnityEngine;

public class Death_player : MonoBehaviour
{

    public Control control;
    public GameObject player;

    void OnTriggerEnter(Collider other)
    {
        if (other.name == "Water" || other.name == "Car_player1")
        {

            GameObject blood = (GameObject)Instantiate(Resources.Load("Blood_man", typeof(GameObject)));
            blood.transform.position = new Vector3(transform.position.x, transform.position.y + 0.8f, transform.position.z);
            player.renderer.enabled = false;


            control.Pause = true;
            Time.timeScale = 0;
            control.end_menu.SetActive(true);
            Destroy(gameObject);
        }
    }
}
