using UnityEngine;

/// <summary>
/// Waypoint link: next is the following waypoint object, not a coordinate.
/// </summary>
public class Point_car : MonoBehaviour {

    //coordinates of the next point
    public GameObject next;
}
