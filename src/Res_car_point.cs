using UnityEngine;

public class Res_car_point : MonoBehaviour {

    public bool activ;
    public float t;

	// Use this for initialization
	void Start () {

        // Integer Range gives 0 to 49, staggering when each point first activates.
        t = Random.Range(0, 50);
        activ = false;

	}
	
	// Update is called once per frame
	void Update () {

        if (!activ)
        {

            if (t > 100)
            {
                activ = true;

                t = 0;
            }
            else
            {
                // Hundredths of a second with their fractions, so that short frames still add up.
                t = t + Time.deltaTime * 100;
            }

        }

	}

    /// <summary>
    /// While the player stays inside, the point stays off and its timer keeps restarting.
    /// </summary>
    void OnTriggerStay(Collider other)
    {
        if (other.name == "Car_player1")
        {
            activ = false;
            t = 0;
        }
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.name == "Car_player1")
        {
            activ = false;
            t = 0;
        }
    }
}
