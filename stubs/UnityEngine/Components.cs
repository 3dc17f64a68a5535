// Stand-in for the Unity engine's audio, rendering and physics components (UnityEngine): only the
// members that src/ calls. Nothing plays or moves by itself: sounds are logged, and what the physics
// engine would compute (rpm, slip, velocity, positions, contacts) is set by the host.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float pitch = 1;
        public bool isPlaying;

        void Say(string what, AudioClip sound)
        {
            Engine.Log("sound " + name + ": " + what + (sound ? " " + sound.name : ""));
        }

        public void Play()
        {
            isPlaying = true;
            Say("Play", clip);
        }

        public void Stop()
        {
            isPlaying = false;
            Say("Stop", null);
        }

        public void PlayOneShot(AudioClip sound)
        {
            Say("PlayOneShot", sound);
        }

        public void PlayDelayed(float delay)
        {
            isPlaying = true;
            Say("PlayDelayed " + delay, clip);
        }
    }

    public enum AndroidActivityIndicatorStyle
    {
        Large
    }

    public static class Handheld
    {
        public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style)
        {
            Engine.Log("activity indicator: style " + style);
        }

        public static void StartActivityIndicator()
        {
            Engine.Log("activity indicator: started");
        }
    }

    public class Material
    {
        readonly Dictionary<string, float> floats = new Dictionary<string, float>();

        public void SetFloat(string propertyName, float value)
        {
            floats[propertyName] = value;
        }

        public float GetFloat(string propertyName)
        {
            float value;
            return floats.TryGetValue(propertyName, out value) ? value : 0;
        }

        public override string ToString()
        {
            return string.Join(" ", floats.Select(f => f.Key + "=" + f.Value));
        }
    }

    public class Renderer : Component
    {
        public Material material = new Material();
    }

    public class Camera : Behaviour
    {
    }

    public class Rigidbody : Component
    {
        public Vector3 centerOfMass;
        public Vector3 velocity;
        public float drag;
        public bool isKinematic;

        public void Sleep()
        {
            velocity = new Vector3(0, 0, 0);
        }
    }

    public class Collider : Component
    {
        public bool isTrigger;
        public bool enabled = true;
    }

    public struct WheelHit
    {
        public Vector3 point;
        public float sidewaysSlip;
    }

    public class WheelCollider : Component
    {
        public Vector3 center;
        public float radius;
        public float suspensionDistance;
        public float steerAngle;
        public float motorTorque;
        public float brakeTorque;
        public float rpm;
        /// <summary>
        /// Set by the host: the sideways slip that the physics engine would compute.
        /// </summary>
        public float sidewaysSlip;

        /// <summary>
        /// On the ground when a floor lies within the suspension travel plus the radius below the
        /// wheel's center.
        /// </summary>
        public bool GetGroundHit(out WheelHit hit)
        {
            RaycastHit ground;
            bool grounded = Physics.Raycast(transform.TransformPoint(center), -transform.up, out ground, suspensionDistance + radius);
            hit = new WheelHit { point = ground.point, sidewaysSlip = grounded ? sidewaysSlip : 0 };
            return grounded;
        }
    }

    public struct ContactPoint
    {
        public Collider otherCollider;
    }

    public class Collision
    {
        public GameObject gameObject;
        public ContactPoint[] contacts;
    }

    public struct RaycastHit
    {
        public Vector3 point;
    }

    public static class Physics
    {
        /// <summary>
        /// Hits the nearest enabled, non-trigger collider within distance, each taken as a level
        /// floor at its position's height, past the ray's origin.
        /// </summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance)
        {
            hitInfo = new RaycastHit();
            Vector3 unit = direction / direction.magnitude;
            float nearest = float.MaxValue;
            foreach (GameObject o in Engine.Objects)
            {
                Collider c = o.GetComponent<Collider>();
                if (!o.activeSelf || !c || !c.enabled || c.isTrigger || unit.y == 0)
                    continue;
                float along = (o.transform.position.y - origin.y) / unit.y;
                if (along > 0 && along <= distance && along < nearest)
                    nearest = along;
            }
            if (nearest == float.MaxValue)
                return false;
            hitInfo.point = origin + unit * nearest;
            return true;
        }
    }
}
