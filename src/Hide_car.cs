/*
 * Every frame it activates each car within 100 units of this object and deactivates those farther
 * away. SetActive is called only when the state actually changes.
 */
using UnityEngine;

public class Hide_car : MonoBehaviour
{
    
    public GameObject[] car;
    
    
    void Update()
    {
        for (int i = 0; i < car.Length; i++)
        {
            var dir = car[i].transform.position - transform.position;
            var d = dir.magnitude;
            // Same 100-unit straight-line range as City_district.
            if (d < 100)
            {
                if (!car[i].activeSelf)
                {
                    car[i].SetActive(true);
                }
            }
            else
            {
                if (car[i].activeSelf)
                {
                    car[i].SetActive(false);
                }

            }
        }
    }
}
