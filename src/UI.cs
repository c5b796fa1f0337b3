/*
 * Holds global, static pick state for screen buttons, filled by ButtonPick with a raycast from the
 * given GUI camera. In mode 0, a press stores the hit collider's name in button and sets Click to
 * 1. The first release after that sets butt to 1 and Click to 0, and the next release call clears
 * button and butt, so butt reads 1 for only one call. The mouse branch also records the hit point
 * in x, y and the collider's position in x1, y1.
 */
using UnityEngine;
using UnityEngine.UI;

public class UI:MonoBehaviour
{
    /// <summary>
    /// Name of the last collider picked, or null after a release with no pending click.
    /// </summary>
    public static string button = null;

    public static int Click = 0;
    /// <summary>
    /// Set to 1 for one call after a release, signalling a completed click on button.
    /// </summary>
    public static int butt = 0;
    public static float x;
    public static float y;
    public static float x1;
    public static float y1;

    public static bool TouchPad;

    void Awake()
    {
        // Touch input stays off unless other code sets TouchPad after Awake.
        TouchPad = false;
    }

    /// <summary>
    /// Static pick state shared by all callers. mode 0 runs the press/release cycle; any other
    /// value only refreshes x and y from the mouse.
    /// </summary>
    public static void ButtonPick(Camera GUICam, int mode)
    {
        if (TouchPad)
        {
            if (mode == 0)
            {
                // Each touch is handled in turn, so with several touches the last one processed
                // decides button, Click and butt.
                foreach (Touch touch in Input.touches)
                {
                    if (touch.phase != TouchPhase.Ended && touch.phase != TouchPhase.Canceled)
                    {
                        // The touch branch records button as the mouse branch does, but never
                        // writes x or y.
                        Ray ray = GUICam.ScreenPointToRay(new Vector3(touch.position.x, touch.position.y, -100));
                        RaycastHit hit;
                        Physics.Raycast(ray, out hit);
                        if (hit.collider != null)
                        {
                            button = hit.collider.name;
                            if (Click == 0)
                            {
                                Click = 1;
                            }
                        }

                    }

                    else
                    {
                        // Every touch that is neither ended nor cancelled took the branch above,
                        // so only ended or cancelled touches reach this release path.
                        if (Click == 1)
                        {
                            butt = 1;
                            Click = 0;
                        }
                        else
                        {
                            button = null;
                            butt = 0;
                        }
                    }

                }
            }
            else
            {
            }
        }
        else
        {

            if (mode == 0)
            {
                if (Input.GetMouseButton(0))
                {

                    Ray ray = GUICam.ScreenPointToRay(new Vector3(Input.mousePosition.x, Input.mousePosition.y, -100));
                    RaycastHit hit;
                    Physics.Raycast(ray, out hit);
                    if (hit.collider != null)
                    {
                        x = hit.point.x;
                        y = hit.point.y;
                        // x1 and y1 give the centre of the hit button, while x and y give the
                        // exact point hit on it.
                        x1 = hit.collider.transform.position.x;
                        y1 = hit.collider.transform.position.y;

                        button = hit.collider.name;
                        if (Click == 0)
                        {
                            Click = 1;
                        }
                    }

                }
                else
                {
                    // The first call without the button held turns the stored press into butt = 1.
                    // The following call resets the state.
                    if (Click == 1)
                    {
                        butt = 1;
                        Click = 0;
                    }
                    else
                    {
                        button = null;
                        butt = 0;
                    }
                }
            }
            else
            {
                // In any mode other than 0, only x and y are refreshed, with no button or click
                // bookkeeping and no check that the ray hit anything.
                Ray ray = GUICam.ScreenPointToRay(new Vector3(Input.mousePosition.x, Input.mousePosition.y, -100));
                RaycastHit hit;
                Physics.Raycast(ray, out hit);
                x = hit.point.x;
                y = hit.point.y;
            }



        }


    }



}
