using UnityEngine;

public class Pointer : MonoBehaviour {
    //next points
    public Transform next_point;

    //pointer, to make the horizontal rotate the pointer
    public GameObject pointer_LookAt;

    void Update()
    {
        // The helper object snaps to the target instantly every frame.
        pointer_LookAt.transform.LookAt(next_point);
    }

    //the adjustment of the pointer is separately from the pointer, that eave everything very smoothly
    void FixedUpdate()
    {
        // Each physics step turns 10% of the remaining angle toward the helper, easing the visible
        // arrow.
        transform.rotation = Quaternion.Slerp(transform.rotation, pointer_LookAt.transform.rotation, 0.1f);
    }
}
