/*
 * Copies the pointer's rotation, subtracting moto_Rot's y angle so the heading becomes relative.
 */
using UnityEngine;

public class Pointer1 : MonoBehaviour {

    public Transform pointer;
    public Transform moto_Rot;

    void Update()
    {
        transform.eulerAngles = new Vector3(pointer.eulerAngles.x, (pointer.eulerAngles.y - moto_Rot.eulerAngles.y), pointer.eulerAngles.z);
    }
}
