/*
 * Extension methods that measure the world-space extent of a game object and its children.
 * GetMaxBounds merges every child renderer's bounds, GetMaxBoundsUpdated measures them with the
 * root unrotated at the origin, and GetObjectSize reads one object's own renderer or 2D collider.
 */
using UnityEngine;

namespace GardeDor.Extensions
{
    public static class BoundExtensions
    {
        public static Bounds GetMaxBounds(this GameObject g)
        {
            // The start box has zero size at the root's position, so the result always contains
            // the root's pivot even if no renderer covers it.
            var b = new Bounds(g.transform.position, Vector3.zero);
            Bounds tempBounds;
            foreach (Renderer r in g.GetComponentsInChildren<Renderer>())
            {
                if (r.gameObject.GetComponent<RectTransform>())
                {
                    // For UI-style children, the rect center is offset from the root's position,
                    // not the child's own, and z becomes 0 through the Vector2 cast.
                    tempBounds = new Bounds((Vector2) g.transform.position + r.gameObject.GetComponent<RectTransform>().rect.center,
                        r.gameObject.GetComponent<RectTransform>().rect.size);
                }
                else
                {
                    tempBounds = r.bounds;
                }

                b.Encapsulate(tempBounds);
            }

            return b;
        }

        public static Bounds GetMaxBoundsUpdated(this GameObject g)
        {
            var rotation = g.transform.rotation;
            var position = g.transform.position;
            // The root is reset for the measurement and restored below, so renderer bounds come
            // out axis-aligned relative to the root's pivot.
            g.transform.rotation = Quaternion.Euler(0, 0, 0);
            g.transform.position = Vector3.zero;
            var b = new Bounds(g.transform.position, Vector3.zero);
            foreach (Renderer r in g.GetComponentsInChildren<Renderer>())
            {
                b.Encapsulate(r.bounds);
            }

            b.center = b.center - g.transform.position;
            g.transform.rotation = rotation;
            g.transform.position = position;
            return b;
        }

        public static Vector2 GetObjectSize(this GameObject g)
        {
            // A Renderer wins over a Collider2D; with neither, the size is zero, and z is dropped
            // in the Vector2 result.
            if (g.GetComponent<Renderer>() != null)
            {
                return g.GetComponent<Renderer>().bounds.size;
            }

            if (g.GetComponent<Collider2D>() != null)
            {
                return g.GetComponent<Collider2D>().bounds.size;
            }

            return Vector3.zero;
        }
    }
}
