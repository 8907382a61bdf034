// Stand-in for the Unity engine's 2D physics, not the engine: bodies keep the velocity that scripts
// set and colliders answer overlap queries; nothing moves or collides by itself. Contacts come from
// the host, which sends OnTriggerEnter2D, OnTriggerStay2D and OnTriggerExit2D.
using System;
using System.Linq;

namespace UnityEngine
{
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
    }

    public class Collider2D : Behaviour
    {
        internal virtual Vector2 Size => new Vector2(0, 0);

        /// <summary>How far the point lies outside the collider's box, around the object's position.</summary>
        internal float Distance(Vector2 point)
        {
            var centre = transform.position;
            float dx = Math.Max(Math.Abs(point.x - centre.x) - Size.x / 2, 0);
            float dy = Math.Max(Math.Abs(point.y - centre.y) - Size.y / 2, 0);
            return (float)Math.Sqrt(dx * dx + dy * dy);
        }
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size;

        internal override Vector2 Size => size;
    }

    public class PlatformEffector2D : Behaviour
    {
        public bool useOneWay = true;
    }

    public static class Physics2D
    {
        /// <summary>An enabled collider of an active object on a layer of the mask, within radius of the point.</summary>
        public static Collider2D OverlapCircle(Vector2 point, float radius, int layerMask) =>
            Engine.Active().Where(g => (layerMask & (1 << g.layer)) != 0)
                .SelectMany(g => g.components).OfType<Collider2D>()
                .FirstOrDefault(c => c.enabled && c.Distance(point) <= radius);
    }
}
