/*
 * Drives the player's car through a level. Awake finds the checkpoints, wheels and sprites by
 * object name and places the car at the checkpoint saved in
 * ImportantStaticLevelVariablesScript.CounterCheckpoint. Start then tunes the wheel colliders,
 * torque and centre of mass for LapTimeManagerScript.ChosenCarNumber, using upgrade levels read
 * from PlayerPrefs. Each physics step, FixedUpdate either holds the car still along x while
 * WaitingForReadyAndGo is set, or turns keyboard or touch input into motor and brake torque, sets
 * speed-dependent drag and updates the tyre dust. Trigger contacts collect stars into a shared
 * counter, finish the race, or save and restore checkpoint progress in static fields; they also
 * start sprite coroutines, and the Go coroutines clear WaitingForReadyAndGo. Update clears
 * per-frame contact flags so that one trigger tag is not handled twice before the next frame.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class CarScript : MonoBehaviour
{
	public LapTimeManagerScript LapTimeManager;
	public TouchInputScript TouchInput;
	public WheelCollider WheelColliderFront;
	public WheelCollider WheelColliderRear;
	public WheelCollider WheelColliderTrailerForCar0;
	public WheelCollider WheelColliderTrailerForCar1;
	public WheelCollider WheelColliderTrailerForCar2;
	public WheelCollider WheelColliderTrailerForCar3;
	public GameObject WheelFront;
	public GameObject WheelRear;
	public ParticleEmitter WheelDustFront;
	public ParticleEmitter WheelDustRear;
	public ParticleEmitter NitroThrust;
	public ParticleEmitter NitroThrustSmoke;
	public ParticleEmitter Explosion;
	public ParticleEmitter ExplosionDust;
	/// <summary>
	/// A wheel-derived speed figure that FixedUpdate recomputes from the front wheel's radius and
	/// rpm; the worked example is at that calculation.
	/// </summary>
	public float CurrentSpeed;
	public bool IsBraking;
	/// <summary>
	/// Brake torque put on both wheels and the chosen trailer while braking above 2 units/s along
	/// x; Start sets it to 400.
	/// </summary>
	float MaxBrakeTorque;
	bool IsBackwarding;
	public float MotorTorqueDefault;
	public float MotorTorque;
	public float MotorTorqueReverse;
	float EngineTorque;
	float MaxBackwardSpeed;
	float CenterOfMassX;
	public float CenterOfMassY;
	float CenterOfMassYDefault;
	float CenterOfMassZ;
	/// <summary>
	/// Holds the squared rigidbody speed, not the speed itself, because the drag formula in
	/// FixedUpdate divides this value by the limiter.
	/// </summary>
	public float Velocity;
	public float RigidbodyVelocityLimiterDefault;
	/// <summary>
	/// Divisor for drag. FixedUpdate switches it each step between the forward and reverse defaults
	/// by the sign of x velocity, so a smaller value gives more drag at the same speed.
	/// </summary>
	public float RigidbodyVelocityLimiter;
	public float RigidbodyReverseVelocityLimiterDefault;
	public bool Up;
	public bool Down;
	bool Left;
	bool Right;
	bool Back;
	bool Pause;
	bool Jump;
	public AudioSource AudioSourceEngine;
	public AudioSource AudioSourceBraking;
	public AudioSource AudioSourceExplosion;
	public AudioSource AudioSourceScream;
	public AudioSource AudioSourceStarCollected;
	public AudioSource AudioSourceThrust;
	public AudioSource AudioSourceCheckpoint;
	float WheelColliderFrontMassDefault;
	float WheelColliderRearMassDefault;
	int SFXOn;
	bool RotateCarLeft;
	bool RotateCarRight;
	/// <summary>
	/// Brake torque put on both wheels while neither Up nor Down is held; Start sets it to 0, so
	/// the car coasts.
	/// </summary>
	public float NoUpNoDownBrakeTorque;
	public bool Nitro;
	public float NitroStartTime;
	public float NitroMaxDurationTime;
	public float NitroCurrentDurationTime;
	public bool CarIsUpsideDown;
	/// <summary>
	/// Awake fills this in index order Checkpoint0, Checkpoint1, Checkpoint2, so the saved
	/// checkpoint counter also serves as an index into it.
	/// </summary>
	public List<Transform> ListOfCheckpoints=new List<Transform>();
	public int CurrentCheckpoint;
	public GameObject Checkpoint0TextGoGameObject;
	public SpriteRenderer Checkpoint0GoSpriteRenderer;
	public GameObject Checkpoint0TextReadyGameObject;
	public SpriteRenderer Checkpoint0ReadySpriteRenderer;
	public GameObject Checkpoint1TextGameObject;
	public SpriteRenderer Checkpoint1SpriteRenderer;
	public GameObject Checkpoint1TextGoGameObject;
	public SpriteRenderer Checkpoint1GoSpriteRenderer;
	public GameObject Checkpoint2TextGameObject;
	public SpriteRenderer Checkpoint2SpriteRenderer;
	public GameObject Checkpoint2TextGoGameObject;
	public SpriteRenderer Checkpoint2GoSpriteRenderer;
	/// <summary>
	/// These stop each checkpoint's Go coroutine from starting more than once for this car
	/// instance, even if its trigger is entered again.
	/// </summary>
	public bool PlayCheckpoint1GoAnimationCalled;
	public bool PlayCheckpoint2GoAnimationCalled;
	/// <summary>
	/// While true, FixedUpdate zeroes x velocity and skips all input. Awake and a resumed
	/// checkpoint set it; only the end of a Go coroutine clears it.
	/// </summary>
	public bool WaitingForReadyAndGo;
	public bool WaitingForGo;
	/// <summary>
	/// Per-frame guards: OnTriggerEnter sets the matching flag when it handles a tag, and Update
	/// clears them all, so a second trigger with the same tag before the next Update returns early.
	/// </summary>
	public bool IsCollidingWithStar;
	public bool IsCollidingWithStar5;
	public bool IsCollidingWithStar10;
	public bool IsCollidingWithStar20;
	public bool IsCollidingWithStar50;
	public bool IsCollidingWithCheckpoint0;
	public bool IsCollidingWithCheckpoint1;
	public bool IsCollidingWithCheckpoint2;
	public int flips;
	public bool facingUp=true;
	bool GamePaused;
	/// <summary>
	/// Gates the trailer brake code. Start looks up trailer colliders only for cars 0, 1 and 3, and
	/// the brake chains handle only those three indices.
	/// </summary>
	public bool UseTrailerBrakes;
	public int ChosenCarIndex;
	public GUIText teksti;
	public GUIText fps;

	
	/// <summary>
	/// Runs before Start, so Start can already use the wheel colliders found here. Every lookup is
	/// by exact object name through GameObject.Find, which returns null when nothing matches, so
	/// the member access that follows then throws.
	/// </summary>
	public virtual void Awake()
	{
		// Find checkpoint objects
		ListOfCheckpoints.Add(GameObject.Find("Checkpoint0").GetComponent(typeof(Transform))as Transform);
		ListOfCheckpoints.Add(GameObject.Find("Checkpoint1").GetComponent(typeof(Transform))as Transform);
		ListOfCheckpoints.Add(GameObject.Find("Checkpoint2").GetComponent(typeof(Transform))as Transform);
		
		// Get car's components (for instantiated  car)
		WheelDustFront = GameObject.Find("WheelDustFront").GetComponent("ParticleEmitter")as ParticleEmitter;
		WheelDustRear = GameObject.Find("WheelDustRear").GetComponent("ParticleEmitter")as ParticleEmitter;
		
		//Check ImportantStaticLevelVariablesScript for current loaded car's checkpoint,
		//move the car to that checkpoint in the level
		CurrentCheckpoint = ImportantStaticLevelVariablesScript.CounterCheckpoint;
		// CounterCheckpoint must be 0, 1 or 2 here because the list holds three entries; any other
		// value throws. The car is then moved 2.5 units toward negative x, so a checkpoint at x =
		// 100 puts it at x = 97.5.
		transform.position = ( ListOfCheckpoints[CurrentCheckpoint] ).transform.position;
		transform.position = transform.position + new Vector3( - 2.5f , 0 , 0 );
		
		// find main game gameobjects for this car
		LapTimeManager = GameObject.Find("LapTimeManager").GetComponent(typeof(LapTimeManagerScript)) as LapTimeManagerScript ;
		TouchInput = GameObject.Find("TouchInput").GetComponent(typeof(TouchInputScript)) as TouchInputScript ;
		WheelFront=GameObject.Find("WheelFront").gameObject;
		WheelRear=GameObject.Find("WheelRear").gameObject;
		WheelColliderFront = GameObject.Find("WheelColliderFront").GetComponent("WheelCollider") as WheelCollider;
		WheelColliderRear = GameObject.Find("WheelColliderRear").GetComponent("WheelCollider") as WheelCollider;
		
		// assume the use of trailer (this game has an optional engine brake with trailer)
		UseTrailerBrakes=true;
		
		// find checkpoint sprites
		Checkpoint0TextGoGameObject=GameObject.Find("SpriteTextCheckpoint0Go").gameObject;
		Checkpoint0GoSpriteRenderer=GameObject.Find("SpriteTextCheckpoint0Go").GetComponent(typeof(SpriteRenderer))as SpriteRenderer;
		// All checkpoint sprites start hidden; the coroutines below show them.
		Checkpoint0TextGoGameObject.renderer.enabled=false;
		Checkpoint0TextReadyGameObject=GameObject.Find("SpriteTextCheckpoint0Ready").gameObject;
		Checkpoint0ReadySpriteRenderer=GameObject.Find("SpriteTextCheckpoint0Ready").GetComponent(typeof(SpriteRenderer))as SpriteRenderer;
		Checkpoint0TextReadyGameObject.renderer.enabled=false;
		
		Checkpoint1TextGameObject=GameObject.Find("SpriteTextCheckpoint250m").gameObject;
		Checkpoint1SpriteRenderer=GameObject.Find("SpriteTextCheckpoint250m").GetComponent(typeof(SpriteRenderer))as SpriteRenderer;
		Checkpoint1TextGameObject.renderer.enabled=false;
		
		Checkpoint2TextGameObject=GameObject.Find("SpriteTextCheckpoint500m").gameObject;
		Checkpoint2SpriteRenderer=GameObject.Find("SpriteTextCheckpoint500m").GetComponent(typeof(SpriteRenderer))as SpriteRenderer;
		Checkpoint2TextGameObject.renderer.enabled=false;
		
		// The car starts frozen and stays frozen until a Go coroutine clears this flag.
		WaitingForReadyAndGo=true;
	}
	/// <summary>
	/// Each upgrade level comes from PlayerPrefs under a key built from the car index, such as
	/// "Car0EngineUpgrade", and defaults to level 0. For an index other than 0 to 3, no branch
	/// runs, so torque, limits, suspension, friction and centre of mass keep their serialized or
	/// default values.
	/// </summary>
	public virtual void Start()
	{
		//Apply car attributes by Chosen car's index number
		ChosenCarIndex=LapTimeManagerScript.ChosenCarNumber;
		
		
		if ( LapTimeManagerScript.ChosenCarNumber == 0 )
		{
			//Apply Car attributes from car designer (I felt this was easier, 
			//and quicker, than getting very accurate values from a real car)
			//These are hard coded changable values
			CenterOfMassX = 0.75f;
			CenterOfMassY = -0.5f;
			CenterOfMassZ = 0;
			
			//These are player loadable values
			MotorTorqueDefault = 250 + ( ( PlayerPrefs.GetInt("Car" + ChosenCarIndex + "EngineUpgrade", 0) ) * 1.05f );
			MotorTorque = MotorTorqueDefault;
			MotorTorqueReverse = - ( MotorTorqueDefault ) * 0.9f;
			
			RigidbodyVelocityLimiterDefault = 1000;
			RigidbodyReverseVelocityLimiterDefault = 400;
			
			// suspensionSpring and forwardFriction are structs, so each one is copied, changed and
			// assigned back; assigning a field of the property directly would not compile. At
			// suspension level 2 on car 0, the spring becomes 5000 + 2 × 500 = 6000.
			var tempSpringFront = WheelColliderFront.suspensionSpring;
			tempSpringFront.spring = 5000 + ( ( PlayerPrefs.GetInt("Car" + ChosenCarIndex + "SuspensionUpgrade", 0) ) * 500 );
			WheelColliderFront.suspensionSpring = tempSpringFront;
			var tempSpringRear = WheelColliderRear.suspensionSpring;
			tempSpringRear.spring = 5000 + ( ( PlayerPrefs.GetInt("Car" + ChosenCarIndex + "SuspensionUpgrade", 0) ) * 500 );
			WheelColliderRear.suspensionSpring = tempSpringRear;
			
			// The damper step reads suspensionSpring again after the spring was written back, so
			// the new spring value is kept. At level 2 the damper is 50 + 2 × 25 = 100.
			var tempDamperFront = WheelColliderFront.suspensionSpring;
			tempDamperFront.damper = 50 + ( ( PlayerPrefs.GetInt("Car" + ChosenCarIndex + "SuspensionUpgrade", 0) ) * 25 );
			WheelColliderFront.suspensionSpring = tempDamperFront;
			var tempDamperRear = WheelColliderRear.suspensionSpring;
			tempDamperRear.damper = 50 + ( ( PlayerPrefs.GetInt("Car" + ChosenCarIndex + "SuspensionUpgrade", 0) ) * 25 );
			WheelColliderRear.suspensionSpring = tempDamperRear;
			
			var tempForwardFrictionFront = WheelColliderFront.forwardFriction;
			// Tyre level raises stiffness linearly, faster at the rear than the front: at level 2,
			// front is 0.007 + 0.001 = 0.008 and rear is 0.015 + 0.0025 = 0.0175.
			tempForwardFrictionFront.stiffness = 0.007f + ( ( PlayerPrefs.GetInt("Car" + ChosenCarIndex + "TiresUpgrade", 0) ) * 0.0005f );
			WheelColliderFront.forwardFriction = tempForwardFrictionFront;
			var tempForwardFrictionRear = WheelColliderRear.forwardFriction;
			tempForwardFrictionRear.stiffness = 0.015f + ( ( PlayerPrefs.GetInt("Car" + ChosenCarIndex + "TiresUpgrade", 0) ) * 0.00125f );
			WheelColliderRear.forwardFriction = tempForwardFrictionRear;
			
			// Only this car's trailer collider is fetched; the other trailer fields are not set by
			// this branch.
			WheelColliderTrailerForCar0 = GameObject.Find("WheelColliderTrailerForCar0").GetComponent("WheelCollider") as WheelCollider;
		}
		else
		if ( LapTimeManagerScript.ChosenCarNumber == 1 )
		{
			//Apply Car attributes from car designer (I felt this was easier, 
			//and quicker, than getting very accurate values from a real car)
			//These are hard coded changable values
			CenterOfMassX = 0.5f;
			CenterOfMassY = -0.5f;
			CenterOfMassZ = 0;
		
			//These are player loadable values
			MotorTorqueDefault = 175 + ( ( PlayerPrefs.GetInt("Car" + ChosenCarIndex + "EngineUpgrade", 0) ) * 1.05f );
			MotorTorque = MotorTorqueDefault;
			MotorTorqueReverse = - ( MotorTorqueDefault ) * 0.9f;
			RigidbodyVelocityLimiterDefault = 900;
			RigidbodyReverseVelocityLimiterDefault = 400;
			
			var tempSpringFront = WheelColliderFront.suspensionSpring;
			tempSpringFront.spring = 5000 + ( ( PlayerPrefs.GetInt("Car" + ChosenCarIndex + "SuspensionUpgrade", 0) ) * 500 );
			WheelColliderFront.suspensionSpring = tempSpringFront;
			var tempSpringRear = WheelColliderRear.suspensionSpring;
			// Car 1 has a softer rear spring than front (3000 base against 5000) and a lower
			// forward velocity limit of 900.
			tempSpringRear.spring = 3000 + ( ( PlayerPrefs.GetInt("Car" + ChosenCarIndex + "SuspensionUpgrade", 0) ) * 500 );
			WheelColliderRear.suspensionSpring = tempSpringRear;
			
			var tempDamperFront = WheelColliderFront.suspensionSpring;
			tempDamperFront.damper = 25 + ( ( PlayerPrefs.GetInt("Car" + ChosenCarIndex + "SuspensionUpgrade", 0) ) * 25);
			WheelColliderFront.suspensionSpring = tempDamperFront;
			var tempDamperRear = WheelColliderRear.suspensionSpring;
			tempDamperRear.damper = 25 + ( ( PlayerPrefs.GetInt("Car" + ChosenCarIndex + "SuspensionUpgrade", 0) ) * 25);
			WheelColliderRear.suspensionSpring = tempDamperRear;
			
			var tempForwardFrictionFront = WheelColliderFront.forwardFriction;
			tempForwardFrictionFront.stiffness = 0.008f + ( ( PlayerPrefs.GetInt("Car" + ChosenCarIndex + "TiresUpgrade", 0) ) * 0.0005f );
			WheelColliderFront.forwardFriction = tempForwardFrictionFront;
			var tempForwardFrictionRear = WheelColliderRear.forwardFriction;
			tempForwardFrictionRear.stiffness = 0.018f + ( ( PlayerPrefs.GetInt("Car" + ChosenCarIndex + "TiresUpgrade", 0) ) * 0.00125f );
			WheelColliderRear.forwardFriction = tempForwardFrictionRear;
			
			WheelColliderTrailerForCar1 = GameObject.Find("WheelColliderTrailerForCar1").GetComponent("WheelCollider") as WheelCollider;
		}
		else
		if ( LapTimeManagerScript.ChosenCarNumber == 2 )
		{
			//Apply Car attributes from car designer (I felt this was easier, 
			//and quicker, than getting very accurate values from a real car)
			//These are hard coded changable values
			CenterOfMassX = 0.5f;
			// Car 2 has the lowest centre of mass of the four branches (y = −1), and no trailer
			// collider is looked up for it.
			CenterOfMassY = -1;
			CenterOfMassZ = 0;
		
			//These are player loadable values
			MotorTorqueDefault = 200 + ( ( PlayerPrefs.GetInt("Car" + ChosenCarIndex + "EngineUpgrade", 0) ) * 1.05f );
			MotorTorque = MotorTorqueDefault;
			MotorTorqueReverse = - ( MotorTorqueDefault ) * 0.9f;
			RigidbodyVelocityLimiterDefault = 900;
			RigidbodyReverseVelocityLimiterDefault = 400;
			
			var tempSpringFront = WheelColliderFront.suspensionSpring;
			tempSpringFront.spring = 4000 + ( ( PlayerPrefs.GetInt("Car" + ChosenCarIndex + "SuspensionUpgrade", 0) ) * 500 );
			WheelColliderFront.suspensionSpring = tempSpringFront;
			var tempSpringRear = WheelColliderRear.suspensionSpring;
			tempSpringRear.spring = 4500 + ( ( PlayerPrefs.GetInt("Car" + ChosenCarIndex + "SuspensionUpgrade", 0) ) * 500 );
			WheelColliderRear.suspensionSpring = tempSpringRear;
			
			var tempDamperFront = WheelColliderFront.suspensionSpring;
			tempDamperFront.damper = 75 + ( ( PlayerPrefs.GetInt("Car" + ChosenCarIndex + "SuspensionUpgrade", 0) ) * 25);
			WheelColliderFront.suspensionSpring = tempDamperFront;
			var tempDamperRear = WheelColliderRear.suspensionSpring;
			tempDamperRear.damper = 75 + ( ( PlayerPrefs.GetInt("Car" + ChosenCarIndex + "SuspensionUpgrade", 0) ) * 25);
			WheelColliderRear.suspensionSpring = tempDamperRear;
			
			var tempForwardFrictionFront = WheelColliderFront.forwardFriction;
			tempForwardFrictionFront.stiffness = 0.0065f + ( ( PlayerPrefs.GetInt("Car" + ChosenCarIndex + "TiresUpgrade", 0) ) * 0.0005f );
			WheelColliderFront.forwardFriction = tempForwardFrictionFront;
			var tempForwardFrictionRear = WheelColliderRear.forwardFriction;
			tempForwardFrictionRear.stiffness = 0.0155f + ( ( PlayerPrefs.GetInt("Car" + ChosenCarIndex + "TiresUpgrade", 0) ) * 0.00125f );
			WheelColliderRear.forwardFriction = tempForwardFrictionRear;
		}
		else
		if ( LapTimeManagerScript.ChosenCarNumber == 3 )
		{
			//Apply Car attributes from car designer (I felt this was easier, 
			//and quicker, than getting very accurate values from a real car)
			//These are hard coded changable values
			CenterOfMassX = 0.75f;
			CenterOfMassY = -0.5f;
			CenterOfMassZ = 0;
		
			//These are player loadable values
			MotorTorqueDefault = 250 + ( ( PlayerPrefs.GetInt("Car" + ChosenCarIndex + "EngineUpgrade", 0) ) * 1.05f );
			MotorTorque = MotorTorqueDefault;
			MotorTorqueReverse = - ( MotorTorqueDefault ) * 0.9f;
			RigidbodyVelocityLimiterDefault = 1000;
			RigidbodyReverseVelocityLimiterDefault = 400;
			
			var tempSpringFront = WheelColliderFront.suspensionSpring;
			tempSpringFront.spring = 4000 + ( ( PlayerPrefs.GetInt("Car" + ChosenCarIndex + "SuspensionUpgrade", 0) ) * 500 );
			WheelColliderFront.suspensionSpring = tempSpringFront;
			var tempSpringRear = WheelColliderRear.suspensionSpring;
			tempSpringRear.spring = 4000 + ( ( PlayerPrefs.GetInt("Car" + ChosenCarIndex + "SuspensionUpgrade", 0) ) * 500 );
			WheelColliderRear.suspensionSpring = tempSpringRear;
			
			var tempDamperFront = WheelColliderFront.suspensionSpring;
			// Car 3 has a base damping of zero, so at suspension level 0 its springs have no
			// damping at all.
			tempDamperFront.damper = 0 + ( ( PlayerPrefs.GetInt("Car" + ChosenCarIndex + "SuspensionUpgrade", 0) ) * 25);
			WheelColliderFront.suspensionSpring = tempDamperFront;
			var tempDamperRear = WheelColliderRear.suspensionSpring;
			tempDamperRear.damper = 0 + ( ( PlayerPrefs.GetInt("Car" + ChosenCarIndex + "SuspensionUpgrade", 0) ) * 25);
			WheelColliderRear.suspensionSpring = tempDamperRear;
			
			var tempForwardFrictionFront = WheelColliderFront.forwardFriction;
			tempForwardFrictionFront.stiffness = 0.01f + ( ( PlayerPrefs.GetInt("Car" + ChosenCarIndex + "TiresUpgrade", 0) ) * 0.0005f );
			WheelColliderFront.forwardFriction = tempForwardFrictionFront;
			var tempForwardFrictionRear = WheelColliderRear.forwardFriction;
			tempForwardFrictionRear.stiffness = 0.015f + ( ( PlayerPrefs.GetInt("Car" + ChosenCarIndex + "TiresUpgrade", 0) ) * 0.00125f );
			WheelColliderRear.forwardFriction = tempForwardFrictionRear;
			
			WheelColliderTrailerForCar3 = GameObject.Find("WheelColliderTrailerForCar3").GetComponent("WheelCollider") as WheelCollider;
		}
		
		// This runs after the branches, so every index shares it. The limiter starts at the
		// forward default until FixedUpdate picks one by direction of travel.
		rigidbody.centerOfMass=new Vector3( CenterOfMassX , CenterOfMassY , CenterOfMassZ );
		MaxBrakeTorque=400;
		NoUpNoDownBrakeTorque=0;
		NitroMaxDurationTime=1.5f;
		RigidbodyVelocityLimiter=RigidbodyVelocityLimiterDefault;
		// SFXOn is 1 when the key has never been saved.
		SFXOn = PlayerPrefs.GetInt("SFX",1);
	}
	/// <summary>
	/// Trigger callbacks run with physics, while this runs once per rendered frame. Clearing the
	/// flags here lets every tag be handled again in the next frame.
	/// </summary>
	public virtual void Update()
	{
		// set car colliding object booleans back to false every frame 
		IsCollidingWithStar=false;
		IsCollidingWithStar5=false;
		IsCollidingWithStar10=false;
		IsCollidingWithStar20=false;
		IsCollidingWithStar50=false;
		IsCollidingWithCheckpoint0=false;
		IsCollidingWithCheckpoint1=false;
		IsCollidingWithCheckpoint2=false;
	}
	/// <summary>
	/// Each loop step yields one frame, so durations depend on frame rate. Ready grows through
	/// scales 0, 0.25 … 3.25 (14 frames), holds for 0.5 s, then fades through alpha 1, 0.75, 0.5,
	/// 0.25, 0 (5 frames). Go repeats the same steps with a 0.25 s hold.
	/// </summary>
	public virtual IEnumerator PlayCheckpoint0Animation()
	{
		// Play ready for Checkpoint 0
		Checkpoint0TextReadyGameObject.renderer.enabled=true;
		for(float i=0; i<3.5f; i+=0.25f)
		{
			Checkpoint0TextReadyGameObject.transform.localScale=new Vector3(i,i,i);
			yield return null;
		}
		yield return new WaitForSeconds(0.5f);
		for(float i=1; i>=0; i-=0.25f)
		{
			var tempAlpha=Checkpoint0ReadySpriteRenderer.color;
			tempAlpha.a=i;
			Checkpoint0ReadySpriteRenderer.color=tempAlpha;
			
			yield return null;
		}
		Checkpoint0TextReadyGameObject.renderer.enabled=false;
		
		// Play go for Checkpoint 0
		Checkpoint0TextGoGameObject.renderer.enabled=true;
		for(float i=0; i<3.5f; i+=0.25f)
		{
			Checkpoint0TextGoGameObject.transform.localScale=new Vector3(i,i,i);
			yield return null;
		}
		yield return new WaitForSeconds(0.25f);
		for(float i=1; i>=0; i-=0.25f)
		{
			var tempAlpha=Checkpoint0GoSpriteRenderer.color;
			tempAlpha.a=i;
			Checkpoint0GoSpriteRenderer.color=tempAlpha;
			
			yield return null;
		}
		Checkpoint0TextGoGameObject.renderer.enabled=false;
		
		// The car is released only after both sprites have finished; from the next physics step
		// FixedUpdate accepts input.
		WaitingForReadyAndGo=false;
	}
	public virtual void FixedUpdate()
	{
		if ( WaitingForReadyAndGo==true )
		{
			// Only x velocity is zeroed and y is kept, so the car can still fall and settle on the
			// ground while it waits.
			var tempVelocity=rigidbody.velocity;
			tempVelocity.x=0;
			rigidbody.velocity=tempVelocity;
		}
		else
		{
		
		// Circumference times rpm gives distance per minute, which is then multiplied by 60,
		// divided by 1000 and multiplied by 1.6. Example: radius 0.5 at 300 rpm gives 3.1416 × 18
		// × 1.6 ≈ 90.5.
		CurrentSpeed = (2 * Mathf.PI * WheelColliderFront.radius)*( WheelColliderFront.rpm * 60/1000)*1.6f;
		
		
		Velocity = rigidbody.velocity.sqrMagnitude;
		
		// This makes the car accelerate faster at the start (limits the rigidbody's velocity)
		if (rigidbody.velocity.x<0)
		RigidbodyVelocityLimiter = RigidbodyReverseVelocityLimiterDefault;
		else
		RigidbodyVelocityLimiter = RigidbodyVelocityLimiterDefault;
		// Drag grows with the square of speed. At speed 20 forward it is 400 / 1000 = 0.4; the
		// same speed in reverse gives 400 / 400 = 1.0. Near standstill drag is close to zero, so
		// the car pulls away quickly.
		rigidbody.drag = Velocity/RigidbodyVelocityLimiter;

		// Correcting the way the car flips backwards
		rigidbody.maxAngularVelocity=1.5f;
		
		// The keyboard block and the Android block below carry the same driving logic; only the
		// Android one starts and stops the braking sound. Both are skipped while
		// ReleaseTouchInputs is true.
		if (Application.platform != RuntimePlatform.Android)
		if (LapTimeManagerScript.ReleaseTouchInputs == false)
		{
		// Keyboard controls
		Up=Input.GetAxis("Vertical")>0;
		Down=Input.GetAxis("Vertical")<0;
		RotateCarLeft=Input.GetAxis("Horizontal")<0;
		RotateCarRight=Input.GetAxis("Horizontal")>0;
		
		if (RotateCarLeft)
		{
			// VelocityChange ignores mass: each step adds 0.3 to angular velocity about the car's
			// forward axis, so holding a key reaches the 1.5 cap after five steps.
			rigidbody.AddTorque(transform.forward*0.3f,ForceMode.VelocityChange);
		}
		if (RotateCarRight)
		{
			rigidbody.AddTorque(-transform.forward*0.3f,ForceMode.VelocityChange);
		}
		
		if (Up==true)
		{
			// The first Up press starts the race by recording the time since level load in
			// LapTimeManager; later presses leave that time alone.
			if (LapTimeManagerScript.RaceStartedForPlayer == false)
			{
			LapTimeManagerScript.RaceStartedForPlayer = true;
			LapTimeManager.StartTimeForTimer=Time.timeSinceLevelLoad;
			}
			IsBraking=false;
			WheelColliderFront.motorTorque=MotorTorque;
			WheelColliderRear.motorTorque=MotorTorque;
		}
		else
		if (Down==true)
		{
			// Down means brake while the car still moves toward positive x, and reverse otherwise;
			// reverse torque is applied in both cases.
			if (rigidbody.velocity.x>0)
				{
					IsBraking=true;
				}
				else
				{
					IsBraking=false;
				}
			WheelColliderFront.motorTorque=MotorTorqueReverse;
			WheelColliderRear.motorTorque=MotorTorqueReverse;
			
		}
		// IsBraking is written only in the Up and Down branches, so with no input it keeps its
		// last value; the no-input block further down then overrides the wheel brakes anyway.
		if (IsBraking==true)
		{
			// Brakes hold only above 2 units/s along x. Below that they are released, so the
			// reverse torque alone slows the car and then backs it up.
			if (rigidbody.velocity.x>2.0f)
			{
				WheelColliderFront.brakeTorque=MaxBrakeTorque;
				WheelColliderRear.brakeTorque=MaxBrakeTorque;
			}
			else
			{
				WheelColliderFront.brakeTorque=0;
				WheelColliderRear.brakeTorque=0;
			}
			
			// Each else binds to the nearest if, so only the chosen car's trailer is braked; there
			// is no case for index 2.
			if (UseTrailerBrakes==true)
			if (LapTimeManagerScript.ChosenCarNumber == 0)
			WheelColliderTrailerForCar0.brakeTorque=MaxBrakeTorque;
			else
			if (LapTimeManagerScript.ChosenCarNumber == 1)
			WheelColliderTrailerForCar1.brakeTorque=MaxBrakeTorque;
			else
			if (LapTimeManagerScript.ChosenCarNumber == 3)
			WheelColliderTrailerForCar3.brakeTorque=MaxBrakeTorque;
		}
		else
		if (IsBraking==false)
		{
			WheelColliderFront.brakeTorque=0;
			WheelColliderRear.brakeTorque=0;
			
			if (UseTrailerBrakes==true)
			if (LapTimeManagerScript.ChosenCarNumber == 0)
			WheelColliderTrailerForCar0.brakeTorque=0;
			else
			if (LapTimeManagerScript.ChosenCarNumber == 1)
			WheelColliderTrailerForCar1.brakeTorque=0;
			else
			if (LapTimeManagerScript.ChosenCarNumber == 3)
			WheelColliderTrailerForCar3.brakeTorque=0;
		}
		// With neither pedal held, the motor is cut and the brakes are set to
		// NoUpNoDownBrakeTorque, so the car rolls freely; the trailer brake is released as well.
		if (Up==false  &&  Down==false)
		{
			WheelColliderFront.motorTorque=0;
			WheelColliderRear.motorTorque=0;
			WheelColliderFront.brakeTorque=NoUpNoDownBrakeTorque;
			WheelColliderRear.brakeTorque=NoUpNoDownBrakeTorque;
		
		
			if (UseTrailerBrakes==true)
			if (LapTimeManagerScript.ChosenCarNumber == 0)
			WheelColliderTrailerForCar0.brakeTorque=0;
			else
			if (LapTimeManagerScript.ChosenCarNumber == 1)
			WheelColliderTrailerForCar1.brakeTorque=0;
			else
			if (LapTimeManagerScript.ChosenCarNumber == 3)
			WheelColliderTrailerForCar3.brakeTorque=0;
		}
		}
		
		if (Application.platform == RuntimePlatform.Android)
		if (LapTimeManagerScript.ReleaseTouchInputs == false)
		{
		// touch controls
		Up=TouchInput.GasPedalTouched;
		Down=TouchInput.BrakePedalTouched;
		RotateCarLeft=TouchInput.ArrowLeftTouched;
		RotateCarRight=TouchInput.ArrowRightTouched;
		
		if (RotateCarLeft)
		{
			rigidbody.AddTorque(transform.forward*0.3f,ForceMode.VelocityChange);
		}
		if (RotateCarRight)
		{
			rigidbody.AddTorque(-transform.forward*0.3f,ForceMode.VelocityChange);
		}
			if (Up==true)
			{
				if (LapTimeManagerScript.RaceStartedForPlayer == false)
				{
				LapTimeManagerScript.RaceStartedForPlayer = true;
				LapTimeManager.StartTimeForTimer=Time.timeSinceLevelLoad;
				}
				IsBraking=false;
				WheelColliderFront.motorTorque=MotorTorque;
				WheelColliderRear.motorTorque=MotorTorque;
			}
			else
			if (Down==true)
			{
				if (rigidbody.velocity.x>0)
				{
					IsBraking=true;
				}
				else
				{
					IsBraking=false;
				}
				
				WheelColliderFront.motorTorque=MotorTorqueReverse;
				WheelColliderRear.motorTorque=MotorTorqueReverse;
				
			}
		if (IsBraking==true)
		{
			if (rigidbody.velocity.x>2.0f)
			{
				WheelColliderFront.brakeTorque=MaxBrakeTorque;
				WheelColliderRear.brakeTorque=MaxBrakeTorque;
			}
			else
			{
				WheelColliderFront.brakeTorque=0;
				WheelColliderRear.brakeTorque=0;
			}
			
			if (UseTrailerBrakes==true)
			if (LapTimeManagerScript.ChosenCarNumber == 0)
			WheelColliderTrailerForCar0.brakeTorque=MaxBrakeTorque;
			else
			if (LapTimeManagerScript.ChosenCarNumber == 1)
			WheelColliderTrailerForCar1.brakeTorque=MaxBrakeTorque;
			else
			if (LapTimeManagerScript.ChosenCarNumber == 3)
			WheelColliderTrailerForCar3.brakeTorque=MaxBrakeTorque;

			// The braking sound starts only when its source is enabled and not already playing, so
			// it is not restarted on every physics step.
			if (AudioSourceBraking.enabled)
			if (!AudioSourceBraking.isPlaying)
			AudioSourceBraking.Play();
		}
		else
		if (IsBraking==false)
		{
			WheelColliderFront.brakeTorque=0;
			WheelColliderRear.brakeTorque=0;
			
			if (UseTrailerBrakes==true)
			if (LapTimeManagerScript.ChosenCarNumber == 0)
			WheelColliderTrailerForCar0.brakeTorque=0;
			else
			if (LapTimeManagerScript.ChosenCarNumber == 1)
			WheelColliderTrailerForCar1.brakeTorque=0;
			else
			if (LapTimeManagerScript.ChosenCarNumber == 3)
			WheelColliderTrailerForCar3.brakeTorque=0;
			
			// The sound stops as soon as braking ends; a disabled source is left untouched.
			if (AudioSourceBraking.enabled)
			if (AudioSourceBraking.isPlaying)
			AudioSourceBraking.Stop();
		}
		if (Up==false  &&  Down==false)
		{
			WheelColliderFront.motorTorque=0;
			WheelColliderRear.motorTorque=0;
			WheelColliderFront.brakeTorque=NoUpNoDownBrakeTorque;
			WheelColliderRear.brakeTorque=NoUpNoDownBrakeTorque;
		
		
			if (UseTrailerBrakes==true)
			if (LapTimeManagerScript.ChosenCarNumber == 0)
			WheelColliderTrailerForCar0.brakeTorque=0;
			else
			if (LapTimeManagerScript.ChosenCarNumber == 1)
			WheelColliderTrailerForCar1.brakeTorque=0;
			else
			if (LapTimeManagerScript.ChosenCarNumber == 3)
			WheelColliderTrailerForCar3.brakeTorque=0;
		}
		}
		
		// Once ReleaseTouchInputs is set, inputs are cleared and the motor is cut, and a fixed
		// drag of 0.5 replaces the speed-based drag set earlier in this step. Brake torque keeps
		// whatever value it had.
		if (LapTimeManagerScript.ReleaseTouchInputs==true)
		{
		Up=false;
		Down=false;
		RotateCarLeft=false;
		RotateCarRight=false;
		WheelColliderFront.motorTorque=0;
		WheelColliderRear.motorTorque=0;
		rigidbody.drag=0.5f;
		}
		
		// This runs after input handling, so the dust reflects this step's Up, Down and IsBraking.
		doTireDustTrail();
		
		}//Wait/else End
		
	}
	
	
	/// <summary>
	/// Clears brake torque on both wheels and, with trailer brakes on, on the chosen car's trailer,
	/// using the same index chain as FixedUpdate.
	/// </summary>
	public virtual void ReleaseBrakes()
	{
			WheelColliderFront.brakeTorque=0;
			WheelColliderRear.brakeTorque=0;
			
			if (UseTrailerBrakes==true)
			if (LapTimeManagerScript.ChosenCarNumber == 0)
			WheelColliderTrailerForCar0.brakeTorque=0;
			else
			if (LapTimeManagerScript.ChosenCarNumber == 1)
			WheelColliderTrailerForCar1.brakeTorque=0;
			else
			if (LapTimeManagerScript.ChosenCarNumber == 3)
			WheelColliderTrailerForCar3.brakeTorque=0;
			
	}
	
	
	/// <summary>
	/// Pitch follows rpm only from 0 to 100, giving 2 to 2.03; volume follows rpm from 0 to 500,
	/// giving 0.3 to 0.75. At 250 rpm: pitch 2.03 and volume 0.3 + 0.25 × 0.9 = 0.525. Negative rpm
	/// clamps to 0 and gives the idle values.
	/// </summary>
	public virtual void doEngineSound()
	{
		if(!AudioSourceEngine.isPlaying)
		AudioSourceEngine.Play();
		
		AudioSourceEngine.pitch=2+Mathf.Clamp(WheelColliderRear.rpm,0,100)/1000*0.3f;
		AudioSourceEngine.volume=0.3f+Mathf.Clamp(WheelColliderRear.rpm,0,500)/1000*0.9f;	
	}
	public virtual void OnCollisionStay(Collision other)
	{
	}
	public virtual void OnCollisionExit(Collision other)
	{
	}
	/// <summary>
	/// Dispatches on the other collider's tag; only the first matching branch runs.
	/// </summary>
	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.transform.tag == "Star5")
		{
			// An early return here means only one Star5 is counted between two Update calls.
			if (IsCollidingWithStar5==true)
				return;
			IsCollidingWithStar5=true;
			// Disabling the star's collider and renderer means it cannot be collected again; its
			// value goes into the shared CounterStar, and its own emitter bursts 10 particles.
			other.collider.enabled=false;
			other.renderer.enabled=false;
			ImportantStaticLevelVariablesScript.CounterStar+=5;
			if (AudioSourceStarCollected.enabled)
			AudioSourceStarCollected.Play();
			other.particleEmitter.Emit(10);
		}
		else
		if (other.transform.tag == "Star10")
		{
			if (IsCollidingWithStar10==true)
				return;
			IsCollidingWithStar10=true;
			other.collider.enabled=false;
			other.renderer.enabled=false;
			ImportantStaticLevelVariablesScript.CounterStar+=10;
			if (AudioSourceStarCollected.enabled)
			AudioSourceStarCollected.Play();
			other.particleEmitter.Emit(10);
		}
		else
		if (other.transform.tag == "Star20")
		{
			if (IsCollidingWithStar20==true)
				return;
			IsCollidingWithStar20=true;
			other.collider.enabled=false;
			other.renderer.enabled=false;
			ImportantStaticLevelVariablesScript.CounterStar+=20;
			if (AudioSourceStarCollected.enabled)
			AudioSourceStarCollected.Play();
			other.particleEmitter.Emit(10);
		}
		else
		if (other.transform.tag == "Star50")
		{
			if (IsCollidingWithStar50==true)
				return;
			IsCollidingWithStar50=true;
			other.collider.enabled=false;
			other.renderer.enabled=false;
			ImportantStaticLevelVariablesScript.CounterStar+=50;
			if (AudioSourceStarCollected.enabled)
			AudioSourceStarCollected.Play();
			other.particleEmitter.Emit(10);
		}
		else
		if (other.transform.tag == "Finish")
		{
			// Finish has no guard flag: every entry sets the static flag and calls FinishRace.
			LapTimeManagerScript.PlayerCrossedFinishLine=true;
			LapTimeManager.FinishRace();
		}
		else
		if (other.transform.tag == "Checkpoint0")
		{
			if (IsCollidingWithCheckpoint0==true)
				return;
			IsCollidingWithCheckpoint0=true;
			// The collider is disabled so the start line fires once, and the star count resets to
			// 0 before the Ready/Go sequence.
			other.gameObject.collider.enabled=false;
			ImportantStaticLevelVariablesScript.CounterStar=0;
			StartCoroutine(PlayCheckpoint0Animation());
		}
		else
		if (other.transform.tag == "Checkpoint1")
		{
			if (IsCollidingWithCheckpoint1==true)
				return;
			IsCollidingWithCheckpoint1=true;
			// A counter already equal to 1 means the level was loaded at this checkpoint, since
			// Awake placed the car using the same counter. In that case the car is frozen again,
			// stars roll back to the total saved on first arrival, and Go plays once.
			if (ImportantStaticLevelVariablesScript.CounterCheckpoint==1)
			{
				WaitingForReadyAndGo=true;
				other.gameObject.collider.enabled=false;
				ImportantStaticLevelVariablesScript.CounterStar=ImportantStaticLevelVariablesScript.PreviousNumberOfStars;
				if (PlayCheckpoint1GoAnimationCalled==false)
				{
					PlayCheckpoint1GoAnimationCalled=true;
					StartCoroutine(PlayCheckpoint1GoAnimation());
				}
			}
			else
			if (LapTimeManagerScript.ReleaseTouchInputs==false)
			{
				other.gameObject.collider.enabled=false;
				ImportantStaticLevelVariablesScript.PreviousNumberOfStars=ImportantStaticLevelVariablesScript.CounterStar;
				ImportantStaticLevelVariablesScript.CounterCheckpoint=1;
				ImportantStaticLevelVariablesScript.PreviousCheckpoint=0;
				StartCoroutine(PlayCheckpoint1Animation());
			}
		}
		else
		if (other.transform.tag == "Checkpoint2")
		{
			if (IsCollidingWithCheckpoint2==true)
				return;
			IsCollidingWithCheckpoint2=true;
			// Same scheme as Checkpoint1, with counter 2 and previous checkpoint 1.
			if (ImportantStaticLevelVariablesScript.CounterCheckpoint==2)
			{
				WaitingForReadyAndGo=true;
				other.gameObject.collider.enabled=false;
				ImportantStaticLevelVariablesScript.CounterStar=ImportantStaticLevelVariablesScript.PreviousNumberOfStars;
				if (PlayCheckpoint2GoAnimationCalled==false)
				{
					PlayCheckpoint2GoAnimationCalled=true;
					StartCoroutine(PlayCheckpoint2GoAnimation());
				}
			}
			else
			if (LapTimeManagerScript.ReleaseTouchInputs==false)
			{
				other.gameObject.collider.enabled=false;
				ImportantStaticLevelVariablesScript.PreviousNumberOfStars=ImportantStaticLevelVariablesScript.CounterStar;
				ImportantStaticLevelVariablesScript.CounterCheckpoint=2;
				ImportantStaticLevelVariablesScript.PreviousCheckpoint=1;
				StartCoroutine(PlayCheckpoint2Animation());
			}
		}
		
	}
	/// <summary>
	/// Scales the sprite from 0 to 1.75 over 8 frames, then fades alpha in steps of 0.02 over about
	/// 50 frames before hiding it. It does not touch WaitingForReadyAndGo, so the car keeps
	/// driving.
	/// </summary>
	public virtual IEnumerator PlayCheckpoint1Animation()
	{
		Checkpoint1TextGameObject.renderer.enabled=true;
		if (AudioSourceCheckpoint.enabled)
		if (!AudioSourceCheckpoint.isPlaying)
		AudioSourceCheckpoint.Play();
		
		for(float i=0; i<2; i+=0.25f)
		{
			Checkpoint1TextGameObject.transform.localScale=new Vector3(i,i,i);
			yield return null;
		}
		for(float i=1; i>=0; i-=0.02f)
		{
			var tempAlpha=Checkpoint1SpriteRenderer.color;
			tempAlpha.a=i;
			Checkpoint1SpriteRenderer.color=tempAlpha;
			
			yield return null;
		}
		Checkpoint1TextGameObject.renderer.enabled=false;
	}
	/// <summary>
	/// Used after a resume: waits 0.5 s, scales from 0 to 3.5 over 8 frames, holds 0.33 s, and
	/// fades in steps of 0.1 over about 10 frames. Only then does it release the car.
	/// </summary>
	public virtual IEnumerator PlayCheckpoint1GoAnimation()
	{
		yield return new WaitForSeconds(0.5f);
		Checkpoint1TextGoGameObject.renderer.enabled=true;
		for(float i=0; i<4; i+=0.5f)
		{
			Checkpoint1TextGoGameObject.transform.localScale=new Vector3(i,i,i);
			yield return null;
		}
		yield return new WaitForSeconds(0.33f);
		for(float i=1; i>=0; i-=0.1f)
		{
			var tempAlpha=Checkpoint1GoSpriteRenderer.color;
			tempAlpha.a=i;
			Checkpoint1GoSpriteRenderer.color=tempAlpha;
			
			yield return null;
		}
		Checkpoint1TextGoGameObject.renderer.enabled=false;
		
		WaitingForReadyAndGo=false;
	}
	/// <summary>
	/// Same timing as the checkpoint 1 sprite, applied to the checkpoint 2 sprite.
	/// </summary>
	public virtual IEnumerator PlayCheckpoint2Animation()
	{
		Checkpoint2TextGameObject.renderer.enabled=true;
		if (AudioSourceCheckpoint.enabled)
		if (!AudioSourceCheckpoint.isPlaying)
		AudioSourceCheckpoint.Play();
		
		for(float i=0; i<2; i+=0.25f)
		{
			Checkpoint2TextGameObject.transform.localScale=new Vector3(i,i,i);
			yield return null;
		}
		for(float i=1; i>=0; i-=0.02f)
		{
			var tempAlpha=Checkpoint2SpriteRenderer.color;
			tempAlpha.a=i;
			Checkpoint2SpriteRenderer.color=tempAlpha;
			
			yield return null;
		}
		Checkpoint2TextGameObject.renderer.enabled=false;
	}
	/// <summary>
	/// Same as the checkpoint 1 Go sequence, ending by releasing the car.
	/// </summary>
	public virtual IEnumerator PlayCheckpoint2GoAnimation()
	{
		yield return new WaitForSeconds(0.5f);
		Checkpoint2TextGoGameObject.renderer.enabled=true;
		for(float i=0; i<4; i+=0.5f)
		{
			Checkpoint2TextGoGameObject.transform.localScale=new Vector3(i,i,i);
			yield return null;
		}
		yield return new WaitForSeconds(0.33f);
		for(float i=1; i>=0; i-=0.1f)
		{
			var tempAlpha=Checkpoint2GoSpriteRenderer.color;
			tempAlpha.a=i;
			Checkpoint2GoSpriteRenderer.color=tempAlpha;
			
			yield return null;
		}
		Checkpoint2TextGoGameObject.renderer.enabled=false;
		
		WaitingForReadyAndGo=false;
	}

	public virtual int RandomSign()
	{
		// With int bounds Random.Range excludes the maximum, so t is 0 or 1 with even odds and the
		// result is −1 or 1.
		var  t=Random.Range(0,2);
		return t!=0?1:-1;
	}
	/// <summary>
	/// Nitro switches both emitters on or off. While it is on, the smoke's local z velocity is 0.6
	/// × speed with the sign of world z velocity, so speed 10 moving toward negative z gives −6;
	/// Mathf.Sign returns 1 for 0.
	/// </summary>
	public virtual void doThrustTrail()
	{
	
		if (Nitro==true) 
		{
			NitroThrust.emit=true;
			NitroThrustSmoke.emit=true;
		
			
			var tempLocalVelocity=NitroThrustSmoke.particleEmitter.localVelocity;
			tempLocalVelocity.z=(rigidbody.velocity.magnitude*0.6f)*Mathf.Sign(rigidbody.velocity.z);
			NitroThrustSmoke.particleEmitter.localVelocity=tempLocalVelocity;
		}
		else
		if (Nitro==false)
		{
			NitroThrust.emit=false;
			NitroThrustSmoke.emit=false;
		}
		
	}
	
	public virtual void doTireDustTrail()
	{
		// Front dust turns on only when the front wheel is grounded, Down is held and the car is
		// braking. The checks below turn it off when the wheel is airborne, Up is held, or no
		// pedal is held, so every input combination sets it.
		if (WheelColliderFront.isGrounded==true)
	{
		if (Down==true)
		{
			if (IsBraking==true)
			WheelDustFront.emit=true;
			else
			WheelDustFront.emit=false;
		}
	}
	if (WheelColliderFront.isGrounded==false)
		WheelDustFront.emit=false;
	
	if (Up==true)
		WheelDustFront.emit=false;
	
	if (Up==false  &&  Down==false)
		WheelDustFront.emit=false;
	
	// Rear dust needs all of these: the rear wheel grounded, Up held, x velocity above 1 and
	// positive rear motor torque; any other case turns it off.
	if (WheelColliderRear.isGrounded==true)
	{
		if (Up==true)
		{
			if (rigidbody.velocity.x>1)
			{
				if (WheelColliderRear.motorTorque>0)
				WheelDustRear.emit=true;
				else
				WheelDustRear.emit=false;
			}
			else
			{
				WheelDustRear.emit=false;
			}
		}
		else
		{
			WheelDustRear.emit=false;
		}
	}
	else
	{
		WheelDustRear.emit=false;
	}
	}
	
}
