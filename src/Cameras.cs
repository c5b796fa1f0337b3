/*
 * Gives name_car a random numeric string.
 */
using UnityEngine;

public class Cameras : MonoBehaviour
{

    public GameObject[] View;
    public string name_car;
    public GameObject car_body;
    public GameObject car_salon;

    void Start()
    {
        // A draw of 0 to 100, times 100 and rounded, gives a value from 0 to 10000.
        name_car = string.Empty + (int)Mathf.Round(Random.Range(0f, 100f) * 100f);
    }
}
