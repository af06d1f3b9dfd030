// Stand-in for Unity's physics: a plain 2D side view (x along the road, y up, no gravity, flat
// road). Each frame the wheel torques push their bodies along x, brakes slow them, forces and drag
// apply and bodies move by their velocity; hinge joints keep a body at its anchor offset from the
// connected body. Colliders are boxes; when two start or stop overlapping, the trigger or
// collision messages go to the scripts of both objects.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum ForceMode { Force, Acceleration, VelocityChange }

	public struct JointSpring
	{
		public float spring;
		public float damper;
	}

	public struct WheelFrictionCurve
	{
		public float stiffness;
	}

	public sealed class PhysicMaterial
	{
		public float bounciness;
	}

	public sealed class Rigidbody : Component
	{
		public Vector3 velocity;
		internal Vector3 angularVelocity;
		public float mass = 1;
		public float drag;
		public Vector3 centerOfMass;
		public float maxAngularVelocity = 7;
		public int solverIterationCount = 6;
		internal Vector3 velocityChange;
		internal Vector3 angularChange;
		internal bool touchesRoad;

		public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force) { velocityChange = velocityChange + Change(force, mode); }
		public void AddTorque(Vector3 torque, ForceMode mode = ForceMode.Force) { angularChange = angularChange + Change(torque, mode); }

		Vector3 Change(Vector3 v, ForceMode mode)
		{
			float dt = EngineHost.FrameTime;
			switch (mode)
			{
				case ForceMode.Force: return v * dt / mass;
				case ForceMode.Acceleration: return v * dt;
				default: return v;
			}
		}
	}

	/// <summary>A box: stand-in member size, centred at the transform plus center.</summary>
	public class Collider : Behaviour
	{
		public bool isTrigger;
		public PhysicMaterial material = new PhysicMaterial();
		public Vector3 center;
		public Vector3 size = Vector3.one;

		internal Rigidbody attachedRigidbody
		{
			get
			{
				for (Transform t = transform; t != null; t = t.parent)
				{
					Rigidbody rb = t.gameObject.All<Rigidbody>().FirstOrDefault();
					if (rb != null) return rb;
				}
				return null;
			}
		}

		internal Vector3 WorldCenter { get { return transform.TransformPoint(center); } }

		internal Vector3 WorldSize
		{
			get
			{
				Vector3 s = Vector3.Scale(transform.lossyScale, size);
				return new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z));
			}
		}
	}

	/// <summary>Drives its body by motorTorque / radius; rpm follows the body's speed.</summary>
	public sealed class WheelCollider : Collider
	{
		public float radius = 0.5f;
		public float suspensionDistance = 0.3f;
		/// <summary>
		/// Step never reads suspensionDistance, suspensionSpring, forwardFriction or steerAngle, so
		/// here they have no effect; Unity's wheel uses them for suspension, grip and steering.
		/// </summary>
		public JointSpring suspensionSpring = new JointSpring { spring = 35000, damper = 4500 };
		public WheelFrictionCurve forwardFriction = new WheelFrictionCurve { stiffness = 1 };
		public float motorTorque;
		public float brakeTorque;
		public float steerAngle;

		public float rpm
		{
			get
			{
				Rigidbody rb = attachedRigidbody;
				return rb == null ? 0 : rb.velocity.x / (2 * Mathf.PI * radius) * 60;
			}
		}

		/// <summary>True while its body touches a collider tagged Road.</summary>
		public bool isGrounded
		{
			get
			{
				Rigidbody rb = attachedRigidbody;
				return rb != null && rb.touchesRoad;
			}
		}
	}

	public sealed class HingeJoint : Component
	{
		public Rigidbody connectedBody;
		public Vector3 anchor;
		public Vector3 axis = Vector3.right;
		/// <summary>
		/// Step ignores axis, useSpring, spring and autoConfigureConnectedAnchor: it moves the body
		/// to connectedAnchor as given and copies the connected body's velocity. Unity leaves the
		/// hinge free to turn about its axis and works out the connected anchor when asked to.
		/// </summary>
		public bool autoConfigureConnectedAnchor = true;
		public Vector3 connectedAnchor;
		public bool useSpring;
		public JointSpring spring;
	}

	public sealed class Rigidbody2D : Component
	{
		public Vector2 centerOfMass;
	}

	public struct JointMotor2D
	{
		public float motorSpeed;
	}

	/// <summary>
	/// The motor is only stored; Step never moves anything by it, unlike Unity's 2D wheel joint.
	/// </summary>
	public sealed class WheelJoint2D : Component
	{
		public JointMotor2D motor;
	}

	public sealed class Collision
	{
		public Collider collider;
		public Transform transform { get { return collider.transform; } }
	}

	public struct RaycastHit
	{
		public Vector3 point;
		public Collider collider;
	}

	public static class LayerMask
	{
		static readonly Dictionary<string, int> layers = new Dictionary<string, int>();

		public static int NameToLayer(string layerName)
		{
			// An unknown name gets the next free number from 8 up; Unity returns -1 for a layer
			// name that is not defined.
			if (!layers.TryGetValue(layerName, out int layer)) layers[layerName] = layer = 8 + layers.Count;
			return layer;
		}
	}

	public static class Physics
	{
		const float AngularDrag = 0.05f;
		static readonly HashSet<(int, int)> ignoredLayers = new HashSet<(int, int)>();
		static HashSet<(Collider, Collider)> contacts = new HashSet<(Collider, Collider)>();

		/// <summary>
		/// FindContacts never reads this set, so layers marked as ignored still report contacts,
		/// unlike Unity.
		/// </summary>
		public static void IgnoreLayerCollision(int layer1, int layer2, bool ignore)
		{
			var key = (Math.Min(layer1, layer2), Math.Max(layer1, layer2));
			if (ignore) ignoredLayers.Add(key); else ignoredLayers.Remove(key);
		}

		internal static void Reset()
		{
			ignoredLayers.Clear();
			contacts = new HashSet<(Collider, Collider)>();
		}

		static List<T> Active<T>() where T : Component
		{
			return EngineHost.Live.Where(g => g.activeInHierarchy).SelectMany(g => g.All<T>()).ToList();
		}

		static List<Collider> Boxes()
		{
			return Active<Collider>().Where(c => c.enabled && !(c is WheelCollider)).ToList();
		}

		internal static void Step(float dt)
		{
			List<WheelCollider> wheels = Active<WheelCollider>().Where(w => w.enabled).ToList();
			foreach (Rigidbody rb in Active<Rigidbody>())
			{
				Vector3 v = rb.velocity + rb.velocityChange;
				float drive = 0, brake = 0;
				foreach (WheelCollider w in wheels.Where(w => w.attachedRigidbody == rb))
				{
					drive += w.motorTorque / w.radius;
					brake += w.brakeTorque / w.radius;
				}
				v.x += drive / rb.mass * dt;
				float slow = brake / rb.mass * dt;
				v.x = Math.Abs(v.x) <= slow ? 0 : v.x - Math.Sign(v.x) * slow;
				rb.velocity = v * Math.Max(0, 1 - rb.drag * dt);

				Vector3 spin = (rb.angularVelocity + rb.angularChange) * Math.Max(0, 1 - AngularDrag * dt);
				if (spin.magnitude > rb.maxAngularVelocity) spin = spin * (rb.maxAngularVelocity / spin.magnitude);
				rb.angularVelocity = spin;
				rb.velocityChange = Vector3.zero;
				rb.angularChange = Vector3.zero;

				Transform t = rb.transform;
				t.position = t.position + rb.velocity * dt;
				if (spin.sqrMagnitude > 0) t.rotation = Quaternion.Euler(spin * (dt * 180 / Mathf.PI)) * t.rotation;
			}
			foreach (HingeJoint hinge in Active<HingeJoint>())
			{
				Rigidbody other = hinge.connectedBody;
				if (other == null || !other.gameObject.activeInHierarchy) continue;
				Transform t = hinge.transform;
				t.position = other.transform.TransformPoint(hinge.connectedAnchor) - t.rotation * Vector3.Scale(t.lossyScale, hinge.anchor);
				Rigidbody own = t.gameObject.All<Rigidbody>().FirstOrDefault();
				if (own != null) own.velocity = other.velocity;
			}
			FindContacts();
		}

		/// <summary>
		/// Overlapping bodies are never pushed apart or bounced, and bounciness is never read;
		/// contacts only send messages, while Unity resolves the collision.
		/// </summary>
		static bool Overlap(Collider a, Collider b)
		{
			Vector3 ca = a.WorldCenter, cb = b.WorldCenter, sa = a.WorldSize, sb = b.WorldSize;
			return Math.Abs(ca.x - cb.x) * 2 <= sa.x + sb.x && Math.Abs(ca.y - cb.y) * 2 <= sa.y + sb.y;
		}

		static void FindContacts()
		{
			List<Collider> boxes = Boxes();
			List<Rigidbody> bodies = boxes.Select(c => c.attachedRigidbody).ToList();
			var now = new HashSet<(Collider, Collider)>();
			foreach (Rigidbody rb in Active<Rigidbody>()) rb.touchesRoad = false;
			for (int i = 0; i < boxes.Count; i++)
				for (int j = i + 1; j < boxes.Count; j++)
				{
					Collider a = boxes[i], b = boxes[j];
					Rigidbody ra = bodies[i], rb = bodies[j];
					if ((ra == null && rb == null) || ra == rb) continue;
					if (!Overlap(a, b)) continue;
					now.Add((a, b));
					if (a.tag == "Road" && rb != null) rb.touchesRoad = true;
					if (b.tag == "Road" && ra != null) ra.touchesRoad = true;
				}
			HashSet<(Collider, Collider)> before = contacts;
			contacts = now;
			foreach (var pair in now.Where(p => !before.Contains(p)).ToList()) Notify(pair.Item1, pair.Item2, "Enter");
			foreach (var pair in before.Where(p => !now.Contains(p)).ToList())
				if (pair.Item1.gameObject.activeInHierarchy && pair.Item2.gameObject.activeInHierarchy) Notify(pair.Item1, pair.Item2, "Exit");
		}

		static void Notify(Collider a, Collider b, string phase)
		{
			bool trigger = a.isTrigger || b.isTrigger;
			Deliver(a, b, trigger, phase);
			Deliver(b, a, trigger, phase);
		}

		/// <summary>To the collider's object, and to its body's object when that is another one.</summary>
		static void Deliver(Collider own, Collider other, bool trigger, string phase)
		{
			string message = (trigger ? "OnTrigger" : "OnCollision") + phase;
			object argument = trigger ? (object)other : new Collision { collider = other };
			EngineHost.SendToObject(own.gameObject, message, argument);
			Rigidbody body = own.attachedRigidbody;
			if (body != null && body.gameObject != own.gameObject) EngineHost.SendToObject(body.gameObject, message, argument);
		}

		/// <summary>
		/// Tests the collider boxes in the x-y plane; a box that holds the origin is not hit, nor a
		/// wheel collider.
		/// </summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			float best = float.MaxValue;
			float length = (float)Math.Sqrt(direction.x * direction.x + direction.y * direction.y);
			if (length == 0) return false;
			float dx = direction.x / length, dy = direction.y / length;
			foreach (Collider box in Boxes())
			{
				Vector3 c = box.WorldCenter, s = box.WorldSize;
				float minX = c.x - s.x / 2, maxX = c.x + s.x / 2, minY = c.y - s.y / 2, maxY = c.y + s.y / 2;
				if (origin.x >= minX && origin.x <= maxX && origin.y >= minY && origin.y <= maxY) continue;
				float near = 0, far = maxDistance;
				if (!Slab(origin.x, dx, minX, maxX, ref near, ref far) || !Slab(origin.y, dy, minY, maxY, ref near, ref far)) continue;
				if (near < best)
				{
					best = near;
					hitInfo = new RaycastHit { point = new Vector3(origin.x + dx * near, origin.y + dy * near, origin.z), collider = box };
				}
			}
			return hitInfo.collider != null;
		}

		static bool Slab(float start, float step, float min, float max, ref float near, ref float far)
		{
			if (Math.Abs(step) < 1e-9f) return start >= min && start <= max;
			float t1 = (min - start) / step, t2 = (max - start) / step;
			near = Math.Max(near, Math.Min(t1, t2));
			far = Math.Min(far, Math.Max(t1, t2));
			return near <= far;
		}
	}
}
