// A stand-in for the Unity engine, written for this project: the camera, 2D physics, renderers,
// sound, saved values, the log and the application.
using System;

namespace UnityEngine
{
    // Orthographic, size 5, on a 1920 x 1080 screen, looking along +z.
    public class Camera : Component
    {
        const float height = 10, width = height * 1920 / 1080;

        /// <summary>
        /// Here any active object with a Camera serves as main, taking the first one made. Unity
        /// takes an enabled camera tagged MainCamera, and the scenes here leave theirs Untagged.
        /// </summary>
        public static Camera main => Engine.Live().Find(o => o.GetComponent<Camera>())?.GetComponent<Camera>();

        public Vector3 WorldToViewportPoint(Vector3 p)
        {
            Vector3 c = transform.position;
            return new Vector3((p.x - c.x) / width + 0.5f, (p.y - c.y) / height + 0.5f, p.z - c.z);
        }

        public Vector3 ViewportToWorldPoint(Vector3 v)
        {
            Vector3 c = transform.position;
            return new Vector3(c.x + (v.x - 0.5f) * width, c.y + (v.y - 0.5f) * height, c.z + v.z);
        }

        public Ray ScreenPointToRay(Vector3 pixel) =>
            new Ray(ViewportToWorldPoint(new Vector3(pixel.x / 1920, pixel.y / 1080, 0)), Vector3.forward);
    }

    // A box around its object.
    public class Collider2D : Component
    {
        public Vector2 size = new Vector2(1, 1);

        internal bool Holds(Vector3 p) =>
            Math.Abs(p.x - transform.position.x) * 2 <= size.x && Math.Abs(p.y - transform.position.y) * 2 <= size.y;

        internal bool Overlaps(Collider2D other)
        {
            Vector3 a = transform.position, b = other.transform.position;
            return Math.Abs(a.x - b.x) * 2 < size.x + other.size.x && Math.Abs(a.y - b.y) * 2 < size.y + other.size.y;
        }
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
    }

    public struct RaycastHit2D
    {
        public Collider2D collider;
    }

    public static class Physics2D
    {
        // The collider whose box holds the ray's point, the nearest to the ray's origin.
        public static RaycastHit2D GetRayIntersection(Ray ray, float distance)
        {
            var hit = new RaycastHit2D();
            foreach (GameObject o in Engine.Live())
            {
                Collider2D c = o.GetComponent<Collider2D>();
                float along = o.transform.position.z - ray.origin.z;
                if (c && c.Holds(ray.origin) && along >= 0 && along <= distance
                    && (!hit.collider || along < hit.collider.transform.position.z - ray.origin.z))
                    hit.collider = c;
            }
            return hit;
        }
    }

    public class Material
    {
        public Vector2 mainTextureOffset;

        public override string ToString() => "offset " + mainTextureOffset;
    }

    // Draws nothing: the art is a blank placeholder. It tells when the camera has seen it.
    public class Renderer : Component
    {
        public Material material = new Material();
        internal bool seen;
    }

    public class SpriteRenderer : Renderer
    {
        public Color color = new Color(1, 1, 1, 1);
    }

    public class AudioSource : Component
    {
        float start = float.PositiveInfinity;

        public bool isPlaying => Time.time >= start;

        public void PlayDelayed(float delay) => start = Time.time + delay;
    }

    public class Animator : Component
    {
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    // Kept in memory for the run.
    public static class PlayerPrefs
    {
        public static int GetInt(string key) => Engine.prefs.TryGetValue(key, out int value) ? value : 0;

        public static void SetInt(string key, int value) => Engine.prefs[key] = value;
    }

    public static class Debug
    {
        public static void Log(object message) => Engine.log.WriteLine(message);
    }

    public static class Application
    {
        public static event Action quitting;

        /// <summary>
        /// Only the event is raised and nothing stops, unlike Quit in a built Unity player, so the
        /// host ends its own loop on quitting.
        /// </summary>
        public static void Quit() => quitting?.Invoke();

        internal static void Reset() => quitting = null;
    }
}
