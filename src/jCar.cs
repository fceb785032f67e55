/*
 * Drives a four-wheeled rigidbody through WheelColliders that Start creates for the four assigned
 * wheel transforms. Each FixedUpdate reads steering from direksiyon and throttle from speed, then
 * picks a gear. It turns smoothed wheel and engine RPM into motor torque through the gear ratios
 * and an efficiency curve, moves the wheel meshes onto the colliders, and sets the engine sound
 * pitch. ShiftUp and ShiftDown share one cooldown.
 */
using UnityEngine;
using System;

/// <summary>
/// Selects which collider pair gets motor torque: the front pair, the back pair, or all four.
/// </summary>
public enum JWheelDrive { Front, Back, All };

public class jCar : MonoBehaviour {
	
	/// <summary>
	/// While this is assigned and inactive, FixedUpdate ignores input: no steering, no throttle,
	/// and the brake stays on.
	/// </summary>
	public GameObject checkForActive=null;
	private Vector3 ilkpozisyon;
	/// <summary>
	/// When true, driven-wheel torque blends toward minus one third of the computed torque.
	/// </summary>
	public bool geri;
	
	class WheelData {
		public Transform transform;
		public GameObject go;
		public WheelCollider col;
		public Vector3 startPos;
		public float rotation;
		public float maxSteer;
		public bool motor;
	}
	
	// set these in editor
	public float suspensionDistance = 0.2f;
	public float springs            = 1000;
	public float dampers            = 2;
	public float wheelRadius        = 0.25f;
	public float FrontWheelRadius	= 1.5f;
	public float BackWheelRadius	= 1.5f;
	public float torque             = 100;
	public float brakeTorque        = 2000;
	public float wheelWeight        = 3;
	public Vector3 shiftCentre      = new Vector3(0,0,0);
	public float maxSteerAngle      = 30;
	public float shiftDownRPM       = 1500;
	public float shiftUpRPM         = 2500;
	public float idleRPM            = 500;
	public float fwdStiffness       = 0.1f;
	public float swyStiffness       = 0.1f;
	public Transform wheelFR;
	public Transform wheelFL;
	public Transform wheelBR;
	public Transform wheelBL;
	public Direction direksiyon;
	/// <summary>
	/// Index 0 is reverse, negative by default so that it flips torque; index 1 is first gear.
	/// </summary>
	public float[] gears	        = new float[] { -10, 9,6, 4.5f, 3, 2.5f };
	public bool automatic          = true;
	public float killEngineSoundTimeout = 3f;
	float totaldist;
	/// <summary>
	/// Taken from the radius of the last driven wheel; a radius of 0.25 gives about 0.0262, so 600
	/// rpm is about 15.7 m/s.
	/// </summary>
	float rpmtodist;

    public bool isTractor;

    /* engind power curve */
    // values are /speed, spaced every 250 RPM
    float[] efficiencyTable = new float[] { 0.6f, 0.65f, 0.7f, 0.75f, 0.8f, 0.85f, 0.9f, 1, 1, 0.95f, 0.8f, 0.7f, 0.6f, 0.5f, 0.45f, 0.4f, 0.36f, 0.33f, 0.30f, 0.2f, 0.1f, 0.05f};
    /// <summary>
    /// Each table entry covers 250 RPM. A motorRPM of 2000 picks entry 8 (1.0), while the 5500 cap
    /// gives index 22, which is clamped to the last entry.
    /// </summary>
    float efficiencyTableStep = 250;
	
	/* hud functions */
    public float CurrentSpeed { get { return ((rigidbody.velocity.magnitude) * 3.6f); } }
    public bool brakeButton;
    public int CurrentGear { get { return currentGear; } }
    public float MotorRPM { get { return motorRPM; } }
    public bool MotorRunning { get { return audioSource.isPlaying; } }
	public float TotalDistance { get { return totaldist; } }
	public float speed;
	
	/* internal variables */
	WheelData[] wheels;
	public int currentGear = 1;
	float wantedRPM = 0;
	float motorRPM = 0;
	float killEngine = 0;
	public JWheelDrive wheelDrive;
	bool brake = false;
	AudioSource audioSource;
	/// <summary>
	/// A time before which neither shift method acts; a shift up blocks both directions for one
	/// second.
	/// </summary>
	float shiftDelay;
	
	/// <summary>
	/// Creates a child object at the wheel's position holding a new WheelCollider and records the
	/// object's local start position; throws if the wheel is unassigned.
	/// </summary>
	WheelData SetWheelParams(Transform wheel, float maxSteer, bool motor) {
		if(wheel == null) {
			throw new Exception("wheel not connected to script!");
		}
		
		WheelData wd = new WheelData();
		
		GameObject go = new GameObject("WheelCollider");
		go.transform.parent = transform;
		go.transform.position = wheel.position;
		WheelCollider wc = go.AddComponent(typeof(WheelCollider)) as WheelCollider;
		wc.motorTorque = 0;
		
		wd.transform = wheel;
		wd.go = go;
		wd.col = wc;
		wd.startPos = go.transform.localPosition;
		wd.maxSteer = maxSteer;
		wd.motor = motor;
		return wd;
	}
	
	void Start() {
		wheels = new WheelData[4];
		bool mf = wheelDrive == JWheelDrive.Front || wheelDrive == JWheelDrive.All;
		bool mb = wheelDrive == JWheelDrive.Back  || wheelDrive == JWheelDrive.All;
		
		// Indices 0 and 1 are the front wheels, which steer. Indices 2 and 3 are the rear wheels,
		// which do not steer and get BackWheelRadius in the tractor branch.
		wheels[0] = SetWheelParams(wheelFR, maxSteerAngle, mf);
		wheels[1] = SetWheelParams(wheelFL, maxSteerAngle, mf);
		wheels[2] = SetWheelParams(wheelBR, 0, mb);
		wheels[3] = SetWheelParams(wheelBL, 0, mb);
		
		if (isTractor) {
			for (int i = 0; i < wheels.Length; i++) {
				WheelData wd = wheels[i];
				wd.col.suspensionDistance = suspensionDistance;
				JointSpring spr = wd.col.suspensionSpring;
				spr.spring = springs;
				spr.damper = dampers;
				wd.col.suspensionSpring = spr;
				if (i >= 2)
					wd.col.radius = BackWheelRadius;
				else
					wd.col.radius = FrontWheelRadius;

				wd.col.mass = wheelWeight;
				WheelFrictionCurve fc = wd.col.forwardFriction;
				fc.asymptoteValue = 5000.0f;
				fc.extremumSlip = 2.0f;
				fc.asymptoteSlip = 20.0f;
				fc.stiffness = fwdStiffness;
				wd.col.forwardFriction = fc;
				
				fc = wd.col.sidewaysFriction;
				fc.asymptoteValue = 7500.0f;
				fc.asymptoteSlip = 2.0f;
				fc.stiffness = swyStiffness;
				wd.col.sidewaysFriction = fc;
			}
		}
		else {
			foreach (WheelData wd in wheels) {
				wd.col.suspensionDistance = suspensionDistance;

				JointSpring spr = wd.col.suspensionSpring;
				spr.spring = springs;
				spr.damper = dampers;
				wd.col.suspensionSpring = spr;
				wd.col.radius = wheelRadius;
				wd.col.mass = wheelWeight;
				
				WheelFrictionCurve fc = wd.col.forwardFriction;
				fc.asymptoteValue = 5000.0f;
				fc.extremumSlip = 2.0f;
				fc.asymptoteSlip = 20.0f;
				fc.stiffness = fwdStiffness;
				wd.col.forwardFriction = fc;
				
				fc = wd.col.sidewaysFriction;
				fc.asymptoteValue = 7500.0f;
				fc.asymptoteSlip = 2.0f;
				fc.extremumValue = 9000000f;
				fc.stiffness = swyStiffness;
				wd.col.sidewaysFriction = fc;
			}
		}
		// A driven wheel rolls 2 pi r per revolution, so rpm * rpmtodist is metres per second.
		foreach (WheelData wd in wheels)
			if (wd.motor) rpmtodist = 2 * Mathf.PI * wd.col.radius / 60;
		rigidbody.centerOfMass += shiftCentre;		
		audioSource = GetComponent(typeof(AudioSource)) as AudioSource;
		if(audioSource == null) {
			Debug.Log("No audio source, add one to the car with looping engine noise (but can be turned off");
		}
	}
	
	void Update() {
	}
	
	public void ShiftUp() {
		float now = Time.timeSinceLevelLoad;
		if (now < shiftDelay)
			return;
		if(currentGear < (gears.Length - 1)) {
			currentGear++;
			shiftDelay = now + 1;
		}
	}
	
	public void ShiftDown() {
		float now = Time.timeSinceLevelLoad;
		if (now < shiftDelay)
			return;
		if(currentGear > 0) {
			currentGear--;
			shiftDelay = now + 0.1f;
		}
	}
	
	void FixedUpdate() {
		float dT = Time.fixedDeltaTime;
		float steer = 0;
		float move = 0;
		brake = true;
		if (checkForActive == null || checkForActive.active) {
				steer = -direksiyon.GetAngle();
		    	move = speed*1;
				brake = brakeButton;
		}



		// autoshift gears based on rpm
		if (automatic) {
			// Only one branch runs per step. Negative input in first gear drops to reverse, and
			// positive input in reverse returns to first. Otherwise the RPM thresholds shift up
			// under throttle, or shift down while above first gear.
			if(currentGear == 1 && move < 0) {
				ShiftDown();
			} else if(currentGear == 0 && move > 0) {
				ShiftUp();
			} else if(motorRPM > shiftUpRPM && move > 0) {
				ShiftUp();
			} else if(motorRPM < shiftDownRPM && currentGear > 1) {
				ShiftDown();
			}
		}

		// reverse if required
		if (automatic && currentGear == 0)
			move = -move;

		
		// Catches negative input that is still in first gear, for example while the cooldown
		// blocks ShiftDown, and turns it into braking. Zeroing wantedRPM keeps the smoothing below
		// at zero.
		if(currentGear == 1 && move < 0) {
			brake = true;
			move = 0;
			wantedRPM = 0;
		}
		
		// A low-pass toward 5500 times move: from rest with move 1, the value is 550 after one
		// step.
		wantedRPM = (5500f * move) * 0.1f + wantedRPM * 0.9f;
		
		
		float rpm = 0;
		int motorisedWheels = 0;
		bool floorContact = false;
		
		foreach (WheelData wd in wheels) {
			WheelCollider col = wd.col;

			if(wd.motor)  {
				rpm += col.rpm;
				motorisedWheels++;
			}
			
			// The wheel turns rpm * 6 * dT degrees per step: 600 rpm at a dT of 0.02 gives 72
			// degrees.
			wd.rotation = Mathf.Repeat(wd.rotation + dT * col.rpm * 360 / 60, 360);
			wd.transform.localRotation = Quaternion.Euler(wd.rotation, col.steerAngle, 0);
			
			Vector3 pos = wd.transform.localPosition;
			WheelHit hit;
			
			if(col.GetGroundHit(out hit)) {
				// Leaves the mesh centre one collider radius above the contact point, measured
				// along the car's up axis.
				pos.y -= Vector3.Dot(wd.transform.position - hit.point, transform.up) - col.radius;
				floorContact = floorContact || wd.motor;
			} else
				pos.y = wd.startPos.y - suspensionDistance;
			
			wd.transform.localPosition = pos;
		}
		
		if(motorisedWheels > 1) rpm = rpm / motorisedWheels;
		
		totaldist += rpm * rpmtodist * dT;
		
		// Follows the absolute wheel RPM times the gear ratio at 5 percent per step; a wheel rpm
		// of 400 in first gear (default ratio 9) targets 3600.
		motorRPM = 0.95f * motorRPM + 0.05f * Mathf.Abs(rpm * gears[currentGear]);
		if(motorRPM > 5500f) motorRPM = 5500f;
		
		int index = (int)(motorRPM / efficiencyTableStep);
		if(index >= efficiencyTable.Length) index = efficiencyTable.Length - 1;
		if(index < 0) index = 0;
		
		// With a torque of 100, a ratio of 9 and an efficiency of 1, this is 900; it turns
		// negative in reverse.
		float newTorque = torque * gears[currentGear] * efficiencyTable[index];
		
		foreach(WheelData wd in wheels) {
			WheelCollider col = wd.col;
			
			if (wd.motor) {
				// A wheel spinning faster than the wanted RPM gets no torque and coasts.
				if (Mathf.Abs (col.rpm) > Mathf.Abs (wantedRPM)) {
						col.motorTorque = 0;
				} else {
					//hareket hizi==> ileride yavas giderken cok gaza basilirsa trabzon'dan devam ediliyor hissini ortadan kaldiriyor...
					float oldTorque=col.motorTorque; 
					// The forward blend settles at newTorque. The geri blend settles where T =
					// 0.7T - 0.1N, which gives T = -N/3, so 900 becomes -300.
					if(!geri)col.motorTorque=oldTorque*0.9f+newTorque*0.1f; 
					if (geri)col.motorTorque=oldTorque*0.7f-newTorque*0.1f;
					

				}


			}
			
			col.brakeTorque = brake ? brakeTorque : 0;
			
			// Rear wheels have a maxSteer of 0, so only the front colliders turn.
			col.steerAngle = steer * wd.maxSteer;
		}
		
		// sound
		if(audioSource != null) {
			// Pitch is 1 at idleRPM and 3.5 at shiftUpRPM, rising linearly between them and
			// clamped to the range 1 through 10.
			float pitch = Mathf.Clamp(1.0f + (motorRPM - idleRPM) / (shiftUpRPM - idleRPM) * 2.5f, 1, 10);
			audioSource.pitch = pitch;
			
			if(motorRPM > 100) {
				if(! audioSource.isPlaying)
					audioSource.Play();
				// Each step above 100 RPM pushes the deadline forward, so the sound stops only
				// after RPM stays at or below 100 for killEngineSoundTimeout seconds.
				killEngine = Time.time + killEngineSoundTimeout;
			} else {
				if(audioSource.isPlaying && Time.time > killEngine)
					audioSource.Stop();
			}
		}
	}
	
	public void OnGUI() {
	}
}
