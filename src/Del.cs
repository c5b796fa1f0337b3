/*
 * Destroys its object once the counter passes 100, on the 101st fixed step after Start.
 */
using UnityEngine;

public class Del : MonoBehaviour
{
    int t;
    void Start()
    {
        t = 0;
    }

    void FixedUpdate()
    {
        t++;

        if (t > 100)
        {

            Destroy(gameObject);

        }

    }
}
