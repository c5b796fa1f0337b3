/*
 * Each frame, local rotation takes the pointer's world rotation.
 */
using UnityEngine;

public class Pointer2 : MonoBehaviour {

    public Transform pointer;

    void Update()
    {
        transform.localRotation = pointer.rotation;
    }
}
