// Stand-in for the engine components the game uses: Renderer and its material, Animator, ParticleSystem,
// colliders, an orthographic Camera (half-height 5 world units) and Physics.Raycast. Nothing is drawn.
using System;
using System.Linq;

namespace UnityEngine
{
    public class Material
    {
        public Color color;
    }

    public class Renderer : Component
    {
        public Material material = new Material();
    }

    public class Animator : Behaviour
    {
        public float speed = 1;
        public string lastTrigger;
        public void SetTrigger(string name) { lastTrigger = name; }
    }

    public class ParticleSystem : Component
    {
        public Color startColor;
    }

    public class Collider : Component
    {
        public bool enabled = true;
    }

    public class BoxCollider : Collider
    {
        public Vector3 size = new Vector3(1, 1, 1);
    }

    public struct Ray
    {
        public Vector3 origin, direction;
    }

    public struct RaycastHit
    {
        public Collider collider;
    }

    public class Camera : Behaviour
    {
        const float HalfHeight = 5;

        public static Camera main => (Camera)FindObjectOfType(typeof(Camera));

        // The camera looks along +z; one screen pixel is 2 * HalfHeight / Screen.height world units.
        public Ray ScreenPointToRay(Vector3 pos)
        {
            float unit = 2 * HalfHeight / Screen.height;
            Vector3 offset = new Vector3((pos.x - Screen.width / 2f) * unit, (pos.y - Screen.height / 2f) * unit, 0);
            return new Ray { origin = transform.position + offset, direction = new Vector3(0, 0, 1) };
        }
    }

    public static class Physics
    {
        // Hits the enabled box collider of an active object whose box spans the ray's x and y.
        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            hitInfo = new RaycastHit
            {
                collider = GameObject.world.Where(g => g.activeInHierarchy).Select(g => g.GetComponent<BoxCollider>())
                    .FirstOrDefault(b => b != null && b.enabled
                        && Math.Abs(ray.origin.x - b.transform.position.x) <= b.size.x / 2
                        && Math.Abs(ray.origin.y - b.transform.position.y) <= b.size.y / 2)
            };
            return hitInfo.collider != null;
        }
    }
}
