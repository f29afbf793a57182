// A plain stand-in for the Unity engine, not the engine itself: vectors, the camera and raycasts
// against box colliders, with only what the game's scripts, the Player and the tests call.
using System;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0f); }
        public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        /// <summary>
        /// Any index other than 0 or 1 gives z in this stub, where Unity throws for an index
        /// outside 0 to 2.
        /// </summary>
        public float this[int index] { get { return index == 0 ? x : index == 1 ? y : z; } }
        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
    }

    public struct Quaternion { }

    public struct Color
    {
        public float r, g, b, a;
        public static Color green { get { return new Color { g = 1f, a = 1f }; } }
    }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
        public bool Contains(Vector2 point) { return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height; }
    }

    public struct Ray
    {
        public Vector3 origin, direction;
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
    }

    public struct RaycastHit
    {
        public Collider collider;
        public Vector3 point;
    }

    public class Collider : Component { }

    public class BoxCollider : Collider
    {
        public Vector3 center, size = new Vector3(1f, 1f, 1f);
    }

    public class CharacterController : Collider { }

    public class Rigidbody : Component { }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60f;

        public static Camera main { get { return PlayerLoop.objects.Find(o => o.tag == "MainCamera" && o.activeInHierarchy)?.GetComponent<Camera>(); } }

        // From the camera's position through that point of the view; the middle looks along +z.
        public Ray ViewportPointToRay(Vector3 position)
        {
            float h = MathF.Tan(fieldOfView * MathF.PI / 360f);
            // Unity turns this ray by the camera's rotation and normalizes the direction; this
            // stub ignores the rotation and keeps the direction's z at 1.
            return new Ray(transform.position, new Vector3((2f * position.x - 1f) * h * Screen.width / Screen.height, (2f * position.y - 1f) * h, 1f));
        }
    }

    public static class Physics
    {
        // The nearest active box collider that the ray meets.
        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            hitInfo = default;
            float nearest = float.PositiveInfinity;
            foreach (GameObject go in PlayerLoop.objects)
            {
                // Only box colliders are hit in this stub, and a ray that starts inside a box hits
                // it at its own origin, where Unity skips colliders that contain the origin.
                BoxCollider box = go.GetComponent<BoxCollider>();
                if (box == null || !go.activeInHierarchy)
                    continue;
                Vector3 center = go.transform.position + box.center;
                float enter = 0f, exit = float.PositiveInfinity;
                for (int i = 0; i < 3; i++)
                {
                    float offset = ray.origin[i] - center[i], half = box.size[i] / 2f, d = ray.direction[i];
                    if (d == 0f)
                    {
                        if (Math.Abs(offset) > half)
                            exit = -1f;
                        continue;
                    }
                    float t1 = (-half - offset) / d, t2 = (half - offset) / d;
                    enter = Math.Max(enter, Math.Min(t1, t2));
                    exit = Math.Min(exit, Math.Max(t1, t2));
                }
                if (enter <= exit && enter < nearest)
                {
                    nearest = enter;
                    hitInfo = new RaycastHit { collider = box, point = ray.origin + ray.direction * enter };
                }
            }
            return hitInfo.collider != null;
        }
    }
}
