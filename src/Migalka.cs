using UnityEngine;

public class Migalka : MonoBehaviour {

    public GameObject migalka_red;
    public GameObject migalka_blue;

    /// <summary>
    /// Counts physics steps, not rendered frames.
    /// </summary>
    private int migalka_t;

    void Start()
    {
        migalka_t = 0;
    }

    //timer for a blinking
    void FixedUpdate()
    {
        migalka_t++;
    }

	//blinking siren
    void Update()
    {
        // Red from step 10, blue at 20, then the count restarts, a 20-step cycle; several steps may
        // pass between two frames.
        if (migalka_t >= 10 && migalka_t < 20)
        {
            migalka_red.SetActive(true);
            migalka_blue.SetActive(false);
        }
        else if (migalka_t >= 20)
        {
            migalka_red.SetActive(false);
            migalka_blue.SetActive(true);
            migalka_t = 0;
        }
    }
}
