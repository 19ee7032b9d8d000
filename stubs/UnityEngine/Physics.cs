// A stand-in for the Unity engine's physics: boxes for colliders, a ray cast, wheels and a rigid body
// that adds up what it is given. Only the members that src/ and example/ call.
using System;

namespace UnityEngine
{
    public struct Ray
    {
        public Vector3 origin;
        public Vector3 direction;

        public Ray(Vector3 origin, Vector3 direction)
        {
            this.origin = origin;
            this.direction = direction;
        }
    }

    public struct RaycastHit
    {
        public Vector3 point;
        public Collider collider;
    }

    // A box around its object, of the given size, turned with the world axes.
    public class Collider : Component
    {
        public Vector3 size = new Vector3(1, 1, 1);
    }

    public struct WheelHit
    {
        public Vector3 point;
        public float sidewaysSlip;
    }

    public class WheelCollider : Collider
    {
        public float radius = 0.5f;
        public float suspensionDistance = 0.3f;
        public Vector3 center;
        public float steerAngle;
        public float rpm;
        // Stands in for the engine's tyre model: what a grounded wheel reports.
        public float sidewaysSlip;

        public bool GetGroundHit(out WheelHit hit)
        {
            hit = new WheelHit();
            RaycastHit ground;
            if (!Physics.Raycast(transform.TransformPoint(center), -transform.up, out ground, suspensionDistance + radius))
                return false;
            hit.point = ground.point;
            hit.sidewaysSlip = sidewaysSlip;
            return true;
        }
    }

    // Adds up the force and the torque about its object.
    public class Rigidbody : Component
    {
        public Vector3 force;
        public Vector3 torque;

        public void AddForceAtPosition(Vector3 force, Vector3 position)
        {
            this.force = this.force + force;
            torque = torque + Vector3.Cross(position - transform.position, force);
        }
    }

    public static class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance)
        {
            return Raycast(ray.origin, ray.direction, out hitInfo, distance);
        }

        // The nearest box that the ray enters within the distance, among active objects; wheels are not hit.
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance)
        {
            hitInfo = new RaycastHit();
            float length = (float)Math.Sqrt(direction.x * direction.x + direction.y * direction.y + direction.z * direction.z);
            Vector3 step = direction * (1 / length);
            float nearest = distance;
            foreach (GameObject obj in GameObject.scene)
            {
                Collider box = obj.GetComponent<Collider>();
                if (!obj.active || box == null || box is WheelCollider)
                    continue;
                Vector3 low = obj.transform.position - box.size * 0.5f;
                Vector3 high = obj.transform.position + box.size * 0.5f;
                float enter = float.NegativeInfinity;
                float leave = float.PositiveInfinity;
                Slab(origin.x, step.x, low.x, high.x, ref enter, ref leave);
                Slab(origin.y, step.y, low.y, high.y, ref enter, ref leave);
                Slab(origin.z, step.z, low.z, high.z, ref enter, ref leave);
                if (enter > 0 && enter <= leave && enter <= nearest)
                {
                    nearest = enter;
                    hitInfo.point = origin + step * enter;
                    hitInfo.collider = box;
                }
            }
            return hitInfo.collider != null;
        }

        static void Slab(float origin, float step, float low, float high, ref float enter, ref float leave)
        {
            if (step == 0)
            {
                if (origin < low || origin > high)
                    enter = float.PositiveInfinity;
                return;
            }
            float a = (low - origin) / step;
            float b = (high - origin) / step;
            enter = Math.Max(enter, Math.Min(a, b));
            leave = Math.Min(leave, Math.Max(a, b));
        }
    }
}
