// Stand-in for Unity's engine (UnityEngine), not Unity itself: physics, sound and texture
// components. No physics or sound runs: a wheel's rpm and a body's velocity are what the host
// sets, and the ground is the plane y = 0.
namespace UnityEngine {
	public class Rigidbody : Component {
		public Vector3 velocity;
		public Vector3 centerOfMass;
	}

	public class Collider : Component {
		public bool isTrigger;
	}

	public class Collision {
		public Collision(GameObject other) { gameObject = other; }
		public GameObject gameObject { get; private set; }
	}

	public struct JointSpring {
		public float spring, damper;
	}

	public struct WheelFrictionCurve {
		public float extremumSlip, extremumValue, asymptoteSlip, asymptoteValue, stiffness;
	}

	public struct WheelHit {
		public Vector3 point;
	}

	public class WheelCollider : Collider {
		public float motorTorque, brakeTorque, steerAngle, rpm;
		public float radius = 0.5f, mass = 20, suspensionDistance = 0.1f;
		public JointSpring suspensionSpring;
		public WheelFrictionCurve forwardFriction, sidewaysFriction;

		/// <summary>True while the ground is within the wheel's radius and suspension travel; hit.point is below the wheel.</summary>
		public bool GetGroundHit(out WheelHit hit) {
			Vector3 p = transform.position;
			hit = new WheelHit { point = new Vector3(p.x, 0, p.z) };
			return p.y <= radius + suspensionDistance;
		}
	}

	public class AudioClip : Object {
	}

	public class Texture2D : Object {
	}

	public class AudioSource : Component {
		public float pitch = 1;
		public int oneShots;
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
		public void PlayOneShot(AudioClip clip) { oneShots++; }
	}
}
