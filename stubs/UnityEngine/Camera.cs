// Stands in for Unity's camera and 3D raycasts, as the game's taps use them: an orthographic camera
// looking down z maps screen to world, and a ray hits the nearest enabled BoxCollider in its way.
using System.Linq;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float orthographicSize = 5;

        public static Camera main
        {
            get { return Engine.all.OfType<Camera>().FirstOrDefault(c => c.gameObject.activeInHierarchy && c.gameObject.tag == "MainCamera"); }
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            Vector3 center = transform.position;
            return new Vector3(center.x + (position.x / Screen.width - 0.5f) * 2 * orthographicSize * Screen.width / Screen.height,
                               center.y + (position.y / Screen.height - 0.5f) * 2 * orthographicSize,
                               center.z + position.z);
        }

        public Ray ScreenPointToRay(Vector3 position)
        {
            return new Ray { origin = ScreenToWorldPoint(new Vector3(position.x, position.y, 0)), direction = Vector3.forward };
        }
    }

    public struct Ray
    {
        public Vector3 origin, direction;
    }

    public struct RaycastHit
    {
        public Collider collider;
    }

    public class Collider : Behaviour
    {
    }

    public class BoxCollider : Collider
    {
        public Vector3 center, size = new Vector3(1, 1, 1);
    }

    public static class Physics
    {
        // The ray runs along +z, as from the orthographic camera
        public static bool Raycast(Ray ray, out RaycastHit hit)
        {
            hit = new RaycastHit();
            float nearest = float.MaxValue;
            foreach (BoxCollider box in Engine.all.OfType<BoxCollider>())
            {
                Vector3 center = box.transform.position + box.center;
                float front = center.z - box.size.z / 2;
                if (box.enabled && box.gameObject.activeInHierarchy && front < nearest && center.z + box.size.z / 2 >= ray.origin.z
                    && Mathf.Abs(ray.origin.x - center.x) * 2 <= box.size.x && Mathf.Abs(ray.origin.y - center.y) * 2 <= box.size.y)
                {
                    nearest = front;
                    hit.collider = box;
                }
            }
            return hit.collider != null;
        }
    }
}
