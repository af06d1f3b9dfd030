/*
 * Drives a vehicle on two wheel joints from the keyboard axes, except on Android. Each physics
 * step reads the Vertical and Horizontal axes into public flags. Both wheel motors are set to 250
 * or -250, or eased toward zero when neither direction is held. Start places the 2D centre of mass
 * at (0, -1).
 */
using UnityEngine;

[System.Serializable]
public class BmxScript : MonoBehaviour
{
	public virtual void Awake()
	{

	}

	public virtual void Start()
	{
		CenterOfMassX = 0;
		CenterOfMassY = -1;
		CenterOfMassZ = 0;

		// The Vector3 converts implicitly to the Vector2 that rigidbody2D.centerOfMass takes,
		// which drops Z.
		this.rigidbody2D.centerOfMass = new Vector3(CenterOfMassX, CenterOfMassY, CenterOfMassZ);
	}

	public virtual void FixedUpdate()
	{
		if (Application.platform != RuntimePlatform.Android)
		{
			Up = Input.GetAxis("Vertical") > 0;
			Down = Input.GetAxis("Vertical") < 0;

			RotateCarLeft = Input.GetAxis("Horizontal") < 0;
			RotateCarRight = Input.GetAxis("Horizontal") > 0;

			if (!Up && !Down)
			{
				// JointMotor2D is a struct, so the motor is copied, changed and assigned back;
				// editing the copy alone would not reach the joint.
				JointMotor2D MotorFront = WheelJoint2DFront.motor;
				// Each step keeps 95% of the current speed, so 250 becomes 237.5, then about
				// 225.6, and nears zero without reaching it.
				MotorFront.motorSpeed = Mathf.Lerp(MotorFront.motorSpeed, 0, 0.05f);
				WheelJoint2DFront.motor = MotorFront;

				JointMotor2D MotorRear = WheelJoint2DRear.motor;
				MotorRear.motorSpeed = Mathf.Lerp(MotorRear.motorSpeed, 0, 0.05f);
				WheelJoint2DRear.motor = MotorRear;
			}

			if (Up)
			{
				JointMotor2D MotorFront = WheelJoint2DFront.motor;
				MotorFront.motorSpeed = 250;
				WheelJoint2DFront.motor = MotorFront;

				JointMotor2D MotorRear = WheelJoint2DRear.motor;
				MotorRear.motorSpeed = 250;
				WheelJoint2DRear.motor = MotorRear;
			}
			else if (Down)
			{
				JointMotor2D MotorFront = WheelJoint2DFront.motor;
				MotorFront.motorSpeed = -250;
				WheelJoint2DFront.motor = MotorFront;

				JointMotor2D MotorRear = WheelJoint2DRear.motor;
				MotorRear.motorSpeed = -250;
				WheelJoint2DRear.motor = MotorRear;
			}
		}
	}

	public bool Up ;
	public bool Down ;

	public bool RotateCarLeft ;
	public bool RotateCarRight ;

	public WheelJoint2D WheelJoint2DFront ;
	public WheelJoint2D WheelJoint2DRear ;

	public float CenterOfMassX ;
	public float CenterOfMassY ;
	public float CenterOfMassZ ;
}
