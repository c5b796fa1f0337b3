/*
 * Drives one pedestrian with a CharacterController on every physics step. While move is false it
 * walks straight ahead at speedMove and plays the walk animation. Touching a trigger named
 * "point_man" can give it a target to walk to; it stops and switches the animator to 0 once within
 * targetDistance. It destroys itself when more than lifeDistance from res_Man, and first clears
 * its slot man[i].
 */
using UnityEngine;

public class Ai_Man : MonoBehaviour
{

    public Res_Man res_Man;
    public int i;
    private CharacterController controller;
    private Animator animator;
    public float speedMove = 0.1f;
    /// <summary>
    /// True only while heading to a picked point. When false the walker still moves forward every
    /// step.
    /// </summary>
    private bool move;
    private Vector3 target;
    private float targetDistance = 2;
    private float lifeDistance = 40;


    void Start()
    {

        target = Vector3.zero;
        move = false;

        animator = GetComponent<Animator>();

        controller = GetComponent<CharacterController>();

        speedMove = Random.Range(0.02f, 0.05f);

        targetDistance = 2;
        lifeDistance = 40;

    }

    void FixedUpdate()
    {
        Vector3 dir;
        float d;

        if (move)
        {
            dir = target - transform.position;
            d = dir.magnitude;
            // Within 3 units the step drops to 0.01; farther out a new random step from 0.02 to
            // 0.05 is drawn every physics step. With targetDistance 2, the slow pace covers the
            // final unit.
            if (d < 3)
            {
                speedMove = 0.01f;
            }
            else
            {
                speedMove = Random.Range(0.02f, 0.05f);
            }

            if (d < targetDistance)
            {
                move = false;
                animator.SetInteger("switch", 0);

            }
            else
            {
                transform.LookAt(target);
                controller.Move(transform.forward * speedMove);
                animator.SetInteger("switch", 1);

            }

        }

        else
        {



            controller.Move(transform.forward * speedMove);


            animator.SetInteger("switch", 1);

        }




        dir = res_Man.transform.position - transform.position;
        d = dir.magnitude;
        if (d > lifeDistance)
        {
            res_Man.man[i] = 0;
            Destroy(gameObject);
        }
    }
    void OnTriggerStay(Collider other)
    {
        Vector3 dir;
        float d;

        if (!move)
        {
            if (other.name == "point_man")
            {
                dir = other.transform.position - transform.position;
                d = dir.magnitude;
                // Only points more than targetDistance + 1 (3 units) away are accepted, so a point
                // just reached, now under 2 units away, is not picked again at once.
                if (d > targetDistance + 1)
                {
                    // Truncating a 0 to 10 draw gives about one chance in ten per call. The target
                    // keeps the walker's own y so LookAt stays level.
                    if ((int)Random.Range(0.0f, 10.0f) == 5)
                    {
                        target = new Vector3(other.transform.position.x, transform.position.y, other.transform.position.z);
                        move = true;
                    }
                }
            }
        }
    }
}
