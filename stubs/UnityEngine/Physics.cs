// A stand-in for the Unity engine's physics, input, devices and UI, not the engine: triggers are
// spheres, the ray picks the nearest one it crosses, and the host sets the input. Devices are plain.
using System;
using System.Collections.Generic;
using System.Linq;
using N = System.Numerics;

namespace UnityEngine
{
    public class Collider : Component
    {
        public float radius = 0.5f;
    }

    public class CharacterController : Collider
    {
        public void Move(Vector3 motion)
        {
            transform.position += motion;
        }
    }

    public struct Ray
    {
        public Vector3 origin, direction;

        public Ray(Vector3 origin, Vector3 direction)
        {
            this.origin = origin;
            this.direction = N.Vector3.Normalize(direction);
        }
    }

    public struct RaycastHit
    {
        public Collider collider;
        public Vector3 point;
    }

    public class Camera : Behaviour
    {
        /// <summary>Casts from the camera's position moved by the point's x and y, along its facing.</summary>
        public Ray ScreenPointToRay(Vector3 position) => new Ray(transform.position + new Vector3(position.x, position.y, 0), transform.forward);
    }

    public static class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hit)
        {
            hit = default;
            var nearest = float.MaxValue;
            foreach (var c in Host.Live().OfType<Collider>())
            {
                var to = c.transform.position - ray.origin;
                float along = N.Vector3.Dot(to, ray.direction), miss = to.magnitude * to.magnitude - along * along;
                float enter = along - (float)Math.Sqrt(c.radius * c.radius - miss);
                if (enter >= 0 && enter < nearest)
                {
                    nearest = enter;
                    hit = new RaycastHit { collider = c, point = ray.origin + ray.direction * enter };
                }
            }
            return hit.collider != null;
        }
    }

    public static class Input
    {
        // Set by the host: the pointer, whether the left button is held, the touches of this frame.
        public static Vector3 mousePosition;
        public static bool mouseHeld;
        public static Touch[] touches = new Touch[0];

        public static bool GetMouseButton(int button) => button == 0 && mouseHeld;
    }

    public struct Touch
    {
        public TouchPhase phase;
        public Vector2 position;
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public class Renderer : Component
    {
        public bool enabled = true;
    }

    public class Animator : Behaviour
    {
        Dictionary<string, int> integers;

        public void SetInteger(string name, int value)
        {
            (integers ??= new Dictionary<string, int>())[name] = value;
        }

        public int GetInteger(string name) => integers?.GetValueOrDefault(name) ?? 0;
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        /// <summary>Plays nothing: keeps the clip it was given last.</summary>
        public AudioClip clip;

        public void PlayOneShot(AudioClip clip)
        {
            this.clip = clip;
        }
    }
}

namespace UnityEngine.UI
{
    public class Image : MonoBehaviour
    {
        public Color color = new Color(1, 1, 1, 1);
    }
}
