// A stand-in for the Unity engine's 2D physics: bodies move by velocity and gravity, colliders are
// boxes for Raycast, and collisions are not computed (the host reports them). Unity is not rebuilt.
namespace UnityEngine
{
	public enum ForceMode2D { Force, Impulse }

	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public float gravityScale = 1;

		// On a body of mass 1: Force acts over one physics step, Impulse at once.
		public void AddForce(Vector2 force, ForceMode2D mode = ForceMode2D.Force)
		{
			velocity += mode == ForceMode2D.Impulse ? force : force * Engine.frameTime;
		}

		internal void Step(float dt)
		{
			velocity += Physics2D.gravity * (gravityScale * dt);
			transform.position += (Vector3)(velocity * dt);
		}
	}

	// A box of one unit times the transform's scale, centred on its position.
	public class Collider2D : Behaviour
	{
		internal bool Contains(Vector2 point)
		{
			Vector3 p = transform.position, s = transform.localScale;
			return System.Math.Abs(point.x - p.x) <= System.Math.Abs(s.x) / 2 && System.Math.Abs(point.y - p.y) <= System.Math.Abs(s.y) / 2;
		}
	}

	public class Collision2D
	{
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }
	}

	public struct RaycastHit2D
	{
		public Collider2D collider;
	}

	public static class Physics2D
	{
		internal static readonly Vector2 gravity = new Vector2(0, -9.81f);

		// Only a zero-length ray is cast: the active collider at the point, the nearest centre
		// first and, between equals, the one made last.
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction)
		{
			RaycastHit2D hit = new RaycastHit2D();
			float best = float.MaxValue;
			foreach (GameObject go in Engine.objects) {
				Collider2D c = go.GetComponent<Collider2D>();
				if (c != null && go.activeInHierarchy && c.Contains(origin)) {
					float d = ((Vector2)go.transform.position - origin).sqrMagnitude;
					if (d <= best) {
						best = d;
						hit.collider = c;
					}
				}
			}
			return hit;
		}
	}
}
