/*
 * Every frame it activates each district within 100 units of this object and deactivates the rest.
 * SetActive is called only when the state actually changes.
 */
using UnityEngine;

public class City_district : MonoBehaviour
{

    public GameObject[] district;


    void Update()
    {
        for (int i = 0; i < district.Length; i++)
        {
            var dir = district[i].transform.position - this.transform.position;
            var d = dir.magnitude;
            // The 100 is a straight-line distance in world units between the two transforms.
            if (d < 100)
            {
                if (!district[i].activeSelf)
                {
                    district[i].SetActive(true);
                }
            }
            else
            {
                if (district[i].activeSelf)
                {
                    district[i].SetActive(false);
                }

            }
        }
    }
}
