// Stand-in for the game engine (not the engine): plain 2D physics. Colliders are circles,
// bodies move by their velocity (no gravity), overlapping colliders send trigger messages and
// a ray finds the nearest collider.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
    public enum ForceMode2D { Impulse }

    public class Rigidbody2D : Component {
        public float mass = 1;
        public Vector2 velocity { get; set; }
        public void AddForce(Vector2 force, ForceMode2D mode) => velocity += force / mass;
    }

    public abstract class Collider2D : Behaviour {
        internal abstract float radio { get; }
    }

    public class CircleCollider2D : Collider2D {
        public float radius = 0.5f;
        internal override float radio => radius;
    }

    public class CapsuleCollider2D : Collider2D {
        public Vector2 size = new Vector2(0.5f, 1);
        /// <summary>
        /// A capsule acts here as a circle of half its longer side, so the default size (0.5, 1)
        /// gives radius 0.5, unlike Unity, where a CapsuleCollider2D keeps its capsule shape.
        /// </summary>
        internal override float radio => Math.Max(size.x, size.y) / 2;
    }

    public class PhysicsMaterial2D : Object {
    }

    public struct RaycastHit2D {
        public Transform transform;
        public Collider2D collider;
        public float distance;
    }

    public static class Physics2D {
        internal static readonly HashSet<(Collider2D, Collider2D)> contacts = new HashSet<(Collider2D, Collider2D)>();

        static List<Collider2D> Colliders() => Host.Components<Collider2D>().Where(c => c.enabled).ToList();

        // The nearest collider along the ray; one that holds the origin is hit at distance 0.
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction) {
            RaycastHit2D hit = new RaycastHit2D { distance = float.MaxValue };
            Vector2 d = direction / direction.magnitude;
            foreach (Collider2D c in Colliders()) {
                Vector2 hacia = (Vector2)c.transform.position - origin;
                float r = c.radio, t = hacia.x * d.x + hacia.y * d.y;
                float lado2 = hacia.x * hacia.x + hacia.y * hacia.y - t * t;
                bool dentro = hacia.magnitude <= r;
                if (!dentro && (t < 0 || lado2 > r * r)) continue;
                float distancia = dentro ? 0 : t - (float)Math.Sqrt(r * r - lado2);
                if (distancia < hit.distance) hit = new RaycastHit2D { transform = c.transform, collider = c, distance = distancia };
            }
            return hit.collider == null ? default : hit;
        }

        internal static void Step(float dt) {
            foreach (Rigidbody2D rb in Host.Components<Rigidbody2D>()) {
                rb.transform.position += (Vector3)(rb.velocity * dt);
            }
            List<Collider2D> todos = Colliders();
            HashSet<(Collider2D, Collider2D)> ahora = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < todos.Count; i++) {
                for (int j = i + 1; j < todos.Count; j++) {
                    Collider2D a = todos[i], b = todos[j];
                    if (a.gameObject == b.gameObject) continue;
                    // Any two overlapping enabled colliders on different objects count, with no
                    // trigger flag or Rigidbody2D needed, unlike Unity, which sends trigger
                    // messages only when one collider is a trigger and a Rigidbody2D takes part.
                    if (Vector2.Distance(a.transform.position, b.transform.position) < a.radio + b.radio) ahora.Add(a.id < b.id ? (a, b) : (b, a));
                }
            }
            foreach ((Collider2D a, Collider2D b) in ahora) {
                string mensaje = contacts.Contains((a, b)) ? "OnTriggerStay2D" : "OnTriggerEnter2D";
                Host.Send(a.gameObject, mensaje, b);
                Host.Send(b.gameObject, mensaje, a);
            }
            foreach ((Collider2D a, Collider2D b) in contacts.Where(p => !ahora.Contains(p) && todos.Contains(p.Item1) && todos.Contains(p.Item2)).ToList()) {
                Host.Send(a.gameObject, "OnTriggerExit2D", b);
                Host.Send(b.gameObject, "OnTriggerExit2D", a);
            }
            contacts.Clear();
            contacts.UnionWith(ahora);
        }
    }
}
