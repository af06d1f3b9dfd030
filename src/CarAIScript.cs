/*
 * Drives a physics car that carries separate rider rigidbodies. Awake finds the wheels, dust
 * emitters, rider bodies and managers by scene name. Start picks mass, torque and velocity limits
 * from LapTimeManagerScript.ChosenCarNumber. FixedUpdate turns the public Up, Down, RotateCarLeft,
 * RotateCarRight and Stop flags into wheel torque, body torque and rider forces, and recomputes
 * drag from speed. Each step ends with doTireDustTrail. Road contacts toggle DoNotRotate, which
 * FixedUpdate reads.
 */
using UnityEngine;

[System.Serializable]
public class CarAIScript : MonoBehaviour
{
	public virtual void Awake()
	{
		// Each lookup uses a fixed scene object name; if that object is absent, Find returns null
		// and the chained call throws, which ends Awake.
		BikerBody = GameObject.Find("BodyCarAI").GetComponent ("Rigidbody") as Rigidbody;
		BikerHead = GameObject.Find("HeadCarAI").GetComponent ("Rigidbody") as Rigidbody;
		
		WheelDustFront = GameObject.Find("WheelDustFrontCarAI").GetComponent ("ParticleEmitter") as ParticleEmitter;
		WheelDustRear = GameObject.Find("WheelDustRearCarAI").GetComponent ("ParticleEmitter") as ParticleEmitter;

		Biker = GameObject.Find("BikerCarAI");

		// Contacts between the vehicle layer and the rider layer are ignored, so the rider bodies
		// do not collide with the car.
		Physics.IgnoreLayerCollision(LayerMask.NameToLayer("MotorcycleCarAI"), LayerMask.NameToLayer("BikerCarAI"), true);

		LapTimeManager = GameObject.Find("LapTimeManager").GetComponent(typeof(LapTimeManagerScript)) as LapTimeManagerScript;
		TouchInput = GameObject.Find("TouchInput").GetComponent(typeof(TouchInputScript)) as TouchInputScript;

		WheelFront = GameObject.Find("WheelFrontCarAI").gameObject;
		WheelRear = GameObject.Find("WheelRearCarAI").gameObject;

		WheelColliderFront = GameObject.Find("WheelColliderFrontCarAI").GetComponent ("WheelCollider") as WheelCollider;
		WheelColliderRear = GameObject.Find("WheelColliderRearCarAI").GetComponent ("WheelCollider") as WheelCollider;
	}

	public virtual void Start()
	{
		BikerBodyForceLeft = 300;
		BikerBodyForceRight = 600;

		// Car numbers 0 to 4 all set the same values; for any other number these fields keep the
		// values they already had.
		if (LapTimeManagerScript.ChosenCarNumber == 0)
		{
			this.rigidbody.mass = 500;
			
			CenterOfMassX = 0;
			CenterOfMassY = -1;
			CenterOfMassZ = 0;

			RigidbodyVelocityLimiterDefault = 3000;

			MotorTorqueDefault = 400;
			MotorTorque = MotorTorqueDefault;
			// Dividing by 1 leaves the reverse torque at the negated default, -400.
			MotorTorqueReverse = -MotorTorqueDefault / 1;
			RigidbodyReverseVelocityLimiterDefault = 100;
        }
		else
		if (LapTimeManagerScript.ChosenCarNumber == 1)
		{
			this.rigidbody.mass = 500;
			
			CenterOfMassX = 0;
			CenterOfMassY = -1;
			CenterOfMassZ = 0;
			
			RigidbodyVelocityLimiterDefault = 3000;
			
			MotorTorqueDefault = 400;
			MotorTorque = MotorTorqueDefault;
			MotorTorqueReverse = -MotorTorqueDefault / 1;
			RigidbodyReverseVelocityLimiterDefault = 100;
		}
		else
		if (LapTimeManagerScript.ChosenCarNumber == 2)
		{
			this.rigidbody.mass = 500;
			
			CenterOfMassX = 0;
			CenterOfMassY = -1;
			CenterOfMassZ = 0;
			
			RigidbodyVelocityLimiterDefault = 3000;
			
			MotorTorqueDefault = 400;
			MotorTorque = MotorTorqueDefault;
			MotorTorqueReverse = -MotorTorqueDefault / 1;
			RigidbodyReverseVelocityLimiterDefault = 100;
		}
		else
		if (LapTimeManagerScript.ChosenCarNumber == 3)
		{
			this.rigidbody.mass = 500;
			
			CenterOfMassX = 0;
			CenterOfMassY = -1;
			CenterOfMassZ = 0;
			
			RigidbodyVelocityLimiterDefault = 3000;
			
			MotorTorqueDefault = 400;
			MotorTorque = MotorTorqueDefault;
			MotorTorqueReverse = -MotorTorqueDefault / 1;
			RigidbodyReverseVelocityLimiterDefault = 100;
		}
		else
		if (LapTimeManagerScript.ChosenCarNumber == 4)
		{
			this.rigidbody.mass = 500;
			
			CenterOfMassX = 0;
			CenterOfMassY = -1;
			CenterOfMassZ = 0;
			
			RigidbodyVelocityLimiterDefault = 3000;
			
			MotorTorqueDefault = 400;
			MotorTorque = MotorTorqueDefault;
			MotorTorqueReverse = -MotorTorqueDefault / 1;
			RigidbodyReverseVelocityLimiterDefault = 100;
		}

		this.rigidbody.centerOfMass = new Vector3(CenterOfMassX, CenterOfMassY, CenterOfMassZ);

		MaxBrakeTorque = 500;
		
		NoUpNoDownBrakeTorque = 20;
		
		// The forward limit only serves as the start value; from then on FixedUpdate chooses
		// between the two limits each step.
		RigidbodyVelocityLimiter = RigidbodyVelocityLimiterDefault;
	}

	public virtual void Update()
	{
		
	}

	public virtual void FixedUpdate()
	{
		// Worked from front-wheel rpm: a radius of 0.5 at 100 rpm gives 2π·0.5·6·1.6 ≈ 30.2. The
		// result is negative when the wheel spins backwards, and doTireDustTrail relies on that
		// sign.
		CurrentSpeed = 2 * Mathf.PI * WheelColliderFront.radius * (WheelColliderFront.rpm * 60 / 1000) * 1.6f;

		// Velocity stores the squared speed, not the speed.
		Velocity = this.rigidbody.velocity.sqrMagnitude;

		if (this.rigidbody.velocity.x >= 0)
			RigidbodyVelocityLimiter = RigidbodyVelocityLimiterDefault;
		else
			RigidbodyVelocityLimiter = RigidbodyReverseVelocityLimiterDefault;

		// Drag is squared speed over the limit in use: at speed 10 it is 100/3000 ≈ 0.033 going
		// forward but 100/100 = 1 going backward, which holds reversing much slower.
		this.rigidbody.drag = Velocity / RigidbodyVelocityLimiter;

		// This is set again every step and caps how fast the rotation torques below can spin the
		// body.
		this.rigidbody.maxAngularVelocity = 2;

		// On the ground the rotation torque is skipped while a Road object is touched; in the air
		// it always applies. The rider is pushed and twisted along with the car.
		if (RotateCarLeft)
		{
			if (WheelColliderFront.isGrounded || WheelColliderRear.isGrounded)
			{
				if (!DoNotRotate)
					this.rigidbody.AddTorque(this.transform.forward * 0.3f, ForceMode.VelocityChange);
            }
			else
				this.rigidbody.AddTorque(this.transform.forward * 0.3f, ForceMode.VelocityChange);

			BikerBody.AddForce(Quaternion.Euler(0, -45, 0) * -this.transform.right * BikerBodyForceLeft);
			BikerBody.AddForce(-this.transform.up * 100);
			BikerBody.AddTorque(-this.transform.forward * 1);
			BikerHead.AddTorque(this.transform.forward * 300);

			this.rigidbody.AddForce(this.transform.up * 0.5f, ForceMode.Acceleration);
		}

		if (RotateCarRight)
		{
			if (WheelColliderFront.isGrounded || WheelColliderRear.isGrounded)
			{
				if (!DoNotRotate)
					this.rigidbody.AddTorque(-this.transform.forward * 0.7f, ForceMode.VelocityChange);
			}
			else
				this.rigidbody.AddTorque(-this.transform.forward * 0.7f, ForceMode.VelocityChange);

			// In this direction the rider only gets an upward push and a smaller head twist, and
			// the car gets a torque of 0.7 instead of 0.3.
			BikerBody.AddForce(this.transform.up * 600);
			BikerHead.AddTorque(-this.transform.forward * 50);

			this.rigidbody.AddForce(this.transform.right * 1, ForceMode.Acceleration);
		}

		// With only the rear wheel down, this replaces the speed-based drag for the rest of the
		// step.
		if (!WheelColliderFront.isGrounded && WheelColliderRear.isGrounded)
			this.rigidbody.drag = 0.1f;

		// A jump adds 6 to vertical speed only when a wheel is on the ground, and it zeroes Z. The
		// request is cleared either way, so it never carries over to a later step.
		if (Jump)
		{
			if (WheelColliderFront.isGrounded || WheelColliderRear.isGrounded)
			{
				float JumpForce = 6;

				print(this.rigidbody.velocity.y);

				this.rigidbody.velocity = new Vector3(this.rigidbody.velocity.x, this.rigidbody.velocity.y + JumpForce, 0);
			}

			Jump = false;
		}

		// Coasting removes motor torque; the brake for this case is set further down.
		if (!Up && !Down)
		{
			WheelColliderFront.motorTorque = 0;
			WheelColliderRear.motorTorque = 0;
		}

		if (Up)
		{
			// IsBraking is true when the throttle opposes the direction of travel; only false
			// clears the brakes.
			if (this.rigidbody.velocity.x < 0)
				IsBraking = true;
			else
				IsBraking = false;
				
			WheelColliderFront.motorTorque = MotorTorque;
			WheelColliderRear.motorTorque = MotorTorque;
		}
		else
			if (Down)
			{
				if (this.rigidbody.velocity.x > 0)
					IsBraking = true;
				else
					IsBraking = false;

				WheelColliderFront.motorTorque = MotorTorqueReverse;
				WheelColliderRear.motorTorque = MotorTorqueReverse;
			}

			// While IsBraking is true, the brake torques keep their values from earlier steps.
			if (!IsBraking)
			{
			WheelColliderFront.brakeTorque = 0;
			WheelColliderRear.brakeTorque = 0;
		}

		// The light coasting brake of 20 comes after the clear above, so it takes precedence over
		// it.
		if (!Up && !Down)
		{
			WheelColliderFront.brakeTorque = NoUpNoDownBrakeTorque;
			WheelColliderRear.brakeTorque = NoUpNoDownBrakeTorque;
		}

		// This check comes last, so a Stop request always ends the step with the full 500 brake
		// torque.
		if (Stop)
		{
			WheelColliderFront.brakeTorque = MaxBrakeTorque;
			WheelColliderRear.brakeTorque = MaxBrakeTorque;
		}

		doTireDustTrail();
	}

	public virtual void doEngineSound()
	{

	}

	/// <summary>
	/// DoNotRotate follows Road contact; if two Road colliders are touched at once, leaving either
	/// one clears it.
	/// </summary>
	public virtual void OnCollisionEnter(Collision other)
	{
		if (other.transform.tag == "Road")
			DoNotRotate = true;
	}

	public virtual void OnCollisionStay(Collision other)
	{

	}

	public virtual void OnCollisionExit(Collision other)
	{
		if (other.transform.tag == "Road")
			DoNotRotate = false;
	}

	public virtual void EndGame()
	{

	}

	public virtual int RandomSign()
	{
		// Random.Range with int bounds excludes 2, so it returns 0 or 1, which map to -1 or 1 with
		// even odds.
		return Random.Range(0, 2) != 0 ? 1 : -1;
	}

	public virtual void doTireDustTrail()
	{
		bool WheelDustRearWorks = true;

		int TrailIsSlowerDown = 10;

		// The chain emits dust when CurrentSpeed is at least 10 or below -10, and stops it in
		// between; exactly 10 takes the first branch.
		if (WheelColliderRear.isGrounded)
		{
				 if (CurrentSpeed >= TrailIsSlowerDown)
					WheelDustRear.emit = true;
			else
				 if (CurrentSpeed >= 0 && CurrentSpeed <= TrailIsSlowerDown)
					WheelDustRear.emit = false;
			else
				 if (CurrentSpeed <= 0 && CurrentSpeed >= -TrailIsSlowerDown)
					WheelDustRear.emit = false;
			else
				 if (CurrentSpeed < -TrailIsSlowerDown)
					WheelDustRear.emit = true;

			// These settings scale with forward X speed and are clamped: at 15 the size is 0.5,
			// energy 0.7 and emission 15. Any backward speed gives the minimum values.
			WheelDustRear.minSize = Mathf.Clamp(this.rigidbody.velocity.x / 30, .4f, .6f);
			WheelDustRear.maxSize = Mathf.Clamp(this.rigidbody.velocity.x / 30, .4f, .6f);
			WheelDustRear.minEnergy = Mathf.Clamp(this.rigidbody.velocity.x / 20, .4f, .7f);
			WheelDustRear.maxEnergy = Mathf.Clamp(this.rigidbody.velocity.x / 20, .4f, .7f);
			WheelDustRear.minEmission = Mathf.Clamp(this.rigidbody.velocity.x / 1.01f, 15, 30);
			WheelDustRear.maxEmission = Mathf.Clamp(this.rigidbody.velocity.x / 1.01f, 15, 30);
		}
		else
			WheelDustRear.emit = false;

		if (WheelDustRearWorks)
		if (this.rigidbody.velocity.x >= 0)
		{
			// Dust drifts along X with the car at a fraction of its speed: a velocity of (10, 0,
			// 0) gives 6 and (-10, 0, 0) gives -8.
			float Velocity_ = this.rigidbody.velocity.magnitude * 0.6f * Mathf.Sign(this.rigidbody.velocity.x);
			
			Vector3 WorldVelocity = WheelDustRear.particleEmitter.worldVelocity;
			WorldVelocity.x = Velocity_;
			WheelDustRear.particleEmitter.worldVelocity = WorldVelocity;
		}
		else
			if (this.rigidbody.velocity.x < 0)
			{
				float Velocity_ = this.rigidbody.velocity.magnitude * 0.8f * Mathf.Sign(this.rigidbody.velocity.x);
				
				Vector3 WorldVelocity = WheelDustRear.particleEmitter.worldVelocity;
				WorldVelocity.x = Velocity_;
				WheelDustRear.particleEmitter.worldVelocity = WorldVelocity;
			}
	}

	public LapTimeManagerScript LapTimeManager ;
	public TouchInputScript TouchInput ;

	public WheelCollider WheelColliderFront ;
	public WheelCollider WheelColliderRear ;
	public GameObject WheelFront ;
	public GameObject WheelRear ;

	public ParticleEmitter WheelDustFront ;
	public ParticleEmitter WheelDustRear ;
	public ParticleEmitter NitroThrust ;
	public ParticleEmitter NitroThrustSmoke ;

	/// <summary>
	/// Filled each physics step from front-wheel rpm and read by doTireDustTrail.
	/// </summary>
	public float CurrentSpeed ;
	
	/// <summary>
	/// Set only while Up or Down is held, from whether the throttle opposes the X velocity.
	/// </summary>
	private bool IsBraking ;
	private float MaxBrakeTorque ;
	private bool IsBackwarding ;
	
	public float MotorTorqueDefault ;
	public float MotorTorque ;
	public float MotorTorqueReverse ;
	private float MaxBackwardSpeed ;

	private float CenterOfMassX ;
	private float CenterOfMassY ;
	private float CenterOfMassZ ;

	public float Velocity ;
	public float RigidbodyVelocityLimiterDefault ;
	public float RigidbodyVelocityLimiter ;

	public float RigidbodyReverseVelocityLimiterDefault ;
	
	public bool Up ;
	public bool Down ;
	private bool Left ;
	private bool Right ;
	private bool Jump ;

	public bool RotateCarLeft ;
	public bool RotateCarRight ;

	public float NoUpNoDownBrakeTorque ;

	public bool DoNotRotate ;
	public bool CarIsUpsideDown ;

	public Rigidbody BikerBody ;
	public Rigidbody BikerHead ;

	public float BikerBodyForceLeft ;
	public float BikerBodyForceRight ;

	public GameObject Biker ;

	/// <summary>
	/// While true, this forces the maximum brake torque on every physics step.
	/// </summary>
	public bool Stop ;
}
