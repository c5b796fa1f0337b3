using UnityEngine;

/// <summary>
/// Hidden only in Start, so the waypoint object still exists but is never drawn.
/// </summary>
public class Point : MonoBehaviour {

	// Use this for initialization
	void Start () {
        //make the point inviable
	    renderer.enabled = false;
	}
}
