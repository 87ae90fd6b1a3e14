// Stand-in for Unity's 2D physics, plain: boxes without rotation, gravity, landing on solid
// boxes from above, trigger enter messages and line casts.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public abstract class Collider2D : Behaviour
	{
		public bool isTrigger;
		internal abstract Vector2 min { get; }
		internal abstract Vector2 max { get; }
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2 (1, 1);
		public Vector2 offset;
		internal override Vector2 min { get { return new Vector2 (transform.position.x + offset.x - size.x / 2, transform.position.y + offset.y - size.y / 2); } }
		internal override Vector2 max { get { return new Vector2 (transform.position.x + offset.x + size.x / 2, transform.position.y + offset.y + size.y / 2); } }
	}

	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public float gravityScale = 1;
	}

	public struct RaycastHit2D
	{
		public Collider2D collider;
		public static implicit operator bool (RaycastHit2D hit) { return hit.collider != null; }
	}

	public static class LayerMask
	{
		/// <summary>The project's layer names, by number; the host names its own.</summary>
		public static readonly string[] names = new string[32];
		static LayerMask () { names [0] = "Default"; }
		public static int NameToLayer (string layerName) { return Array.IndexOf (names, layerName); }
	}

	public static class Physics2D
	{
		public static Vector2 gravity = new Vector2 (0, -9.81f);
		internal static HashSet<(Collider2D, Collider2D)> contacts = new HashSet<(Collider2D, Collider2D)> ();

		static List<Collider2D> Colliders ()
		{
			var list = new List<Collider2D> ();
			foreach (GameObject g in Host.objects)
				if (!g.asset && g.activeInHierarchy)
					list.AddRange (g.GetComponents<Collider2D> ());
			return list.FindAll (c => c.enabled);
		}

		static bool Overlap (Collider2D a, Collider2D b)
		{
			return a.min.x < b.max.x && b.min.x < a.max.x && a.min.y < b.max.y && b.min.y < a.max.y;
		}

		/// <summary>
		/// Moves each body by its velocity under gravity, lands it on top of a solid box it falls
		/// into, then sends OnTriggerEnter2D to both objects for each new overlap of a body's
		/// collider with a trigger.
		/// </summary>
		internal static void Step ()
		{
			List<Collider2D> all = Colliders ();
			var now = new HashSet<(Collider2D, Collider2D)> ();
			foreach (Collider2D own in all.ToArray ()) {
				Rigidbody2D body = own.GetComponent<Rigidbody2D> ();
				if (body == null || own.destroyed)
					continue;
				if (own == own.GetComponent<Collider2D> ()) {
					body.velocity.y += gravity.y * body.gravityScale * Time.deltaTime;
					float bottom = own.min.y;
					body.transform.position += (Vector3)body.velocity * Time.deltaTime;
					foreach (Collider2D c in all)
						if (!c.isTrigger && !own.isTrigger && c.gameObject != own.gameObject && Overlap (own, c) && body.velocity.y <= 0 && bottom >= c.max.y - 0.1f) {
							body.transform.position += new Vector3 (0, c.max.y - own.min.y);
							body.velocity.y = 0;
						}
				}
				foreach (Collider2D c in all)
					if ((c.isTrigger || own.isTrigger) && c.gameObject != own.gameObject && Overlap (own, c)) {
						now.Add ((own, c));
						if (!contacts.Contains ((own, c))) {
							Send (own.gameObject, c);
							Send (c.gameObject, own);
						}
					}
			}
			// Pairs that stopped overlapping just drop out: no OnTriggerExit2D or OnTriggerStay2D
			// is sent, nor any collision message, all of which Unity sends.
			contacts = now;
		}

		static void Send (GameObject g, Collider2D other)
		{
			foreach (Component c in g.components.ToArray ())
				if (c is MonoBehaviour && !g.destroyed)
					Host.Call (c, "OnTriggerEnter2D", other);
		}

		/// <summary>
		/// Gives the first crossing collider in scene order, not the one nearest the start as Unity
		/// does, and the mask has no default here.
		/// </summary>
		public static RaycastHit2D Linecast (Vector2 start, Vector2 end, int layerMask)
		{
			foreach (Collider2D c in Colliders ())
				if ((layerMask & 1 << c.gameObject.layer) != 0 && Crosses (start, end, c))
					return new RaycastHit2D { collider = c };
			return new RaycastHit2D ();
		}

		static bool Crosses (Vector2 a, Vector2 b, Collider2D c)
		{
			float enter = 0, leave = 1;
			for (int i = 0; i < 2; i++) {
				float d = b [i] - a [i];
				if (d == 0) {
					if (a [i] < c.min [i] || a [i] > c.max [i])
						return false;
					continue;
				}
				float t0 = (c.min [i] - a [i]) / d, t1 = (c.max [i] - a [i]) / d;
				enter = Math.Max (enter, Math.Min (t0, t1));
				leave = Math.Min (leave, Math.Max (t0, t1));
			}
			return enter <= leave;
		}
	}
}
