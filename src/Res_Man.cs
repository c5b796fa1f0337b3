/*
 * Spawns character prefabs near a trigger named point_man when it is farther than lifeDistance,
 * only when the timer fires, filling at most one free slot per call. The man array holds spawn
 * slots, zero free and one taken; each clone receives this component and its slot index.
 */
using UnityEngine;

public class Res_Man : MonoBehaviour {

    public int[] man;

    private int timer;
    private float lifeDistance = 10;

	void Start () {

        lifeDistance = 10;
        timer = 0;

        for (int i = 0; i < man.Length; i++)
        { 
            man[i] = 0;
        }
	}

    /// <summary>
    /// Counts 0 to 11 and then resets, so timer &gt; 10 holds for one physics step in twelve.
    /// </summary>
    void FixedUpdate()
    {
        if (timer > 10)
        {
            timer = 0;
        }
        else
        {
            timer++;
        }
    }

    void OnTriggerStay(Collider other) 
    {
        if (timer > 10 && other.name == "point_man")
        {
            Vector3 pos = other.transform.position - transform.position;
            float distance = pos.magnitude;

            if (distance > lifeDistance)
            {
                for (int i = 0; i < man.Length; i++)
                {
                    if (man[i] == 0)
                    {
                        // The integer Random.Range excludes its maximum, so number is 1 to 7.
                        int number = Random.Range(1, 8);

                        GameObject clone = (GameObject)Instantiate(Resources.Load("Man/Ai" + number, typeof(GameObject)));
                        clone.name = "ai_man";
                        // Scattered within one unit of the point on x and z, at this object's
                        // height.
                        clone.transform.position = new Vector3(Random.Range(other.transform.position.x - 1, other.transform.position.x + 1), transform.position.y, Random.Range(other.transform.position.z - 1, other.transform.position.z + 1));
                        clone.transform.eulerAngles = new Vector3(0, Random.Range(0f, 360f), 0);

                        Ai_Man script = clone.GetComponent<Ai_Man>();

                        script.res_Man = GetComponent<Res_Man>();
                        script.i = i;

                        man[i] = 1;

                        break;
                    }
                }
            }
        }
    }
}
