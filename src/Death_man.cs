/*
 * Kills a pedestrian when it is hit by a trigger named "Car_player1" or "collider". It spawns the
 * woman or man blood prefab 0.8 units above this object, clears the pedestrian's slot in
 * res_Man.man and destroys the man object.
 */
using UnityEngine;

public class Death_man : MonoBehaviour
{

    public Ai_Man ai_Man;
    public GameObject man;
    public bool woman;

    void OnTriggerEnter(Collider other)
    {
        //////////////////////////////////////////////////////////// Blood Man
        if (other.name == "Car_player1" || other.name == "collider")
        {
            GameObject blood;
            if (woman)
            {
                blood = (GameObject)Instantiate(Resources.Load("Blood_woman", typeof(GameObject)));
            }
            else
            {
                blood = (GameObject)Instantiate(Resources.Load("Blood_man", typeof(GameObject)));

            }

            blood.transform.position = new Vector3(transform.position.x, transform.position.y + 0.8f, transform.position.z);
            // The slot is cleared here the same way Ai_Man clears it when it leaves range.
            ai_Man.res_Man.man[ai_Man.i] = 0;
            Destroy(man);
        }
    }
}
