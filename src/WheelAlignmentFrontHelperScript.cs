/*
 * Keeps a visible front wheel on the collider "WheelColliderFrontHelper2". On each physics step it
 * first tilts the collider, setting its local rotation to a 90-degree yaw plus an x angle copied
 * from the z euler angle of the scene object "Car0". It then casts a ray down over suspension
 * travel plus radius and seats the wheel one radius above the ground. It does not spin the wheel.
 */
using UnityEngine;

[System.Serializable]
public class WheelAlignmentFrontHelperScript : MonoBehaviour
{	
	public WheelCollider CorrespondingCollider;
	
	public float RotationValue = 0.0f;
	private RaycastHit hit;
	private Vector3 ColliderCenterPoint;
	
	private bool ImplementVisibleSuspension;
	private bool ImplementVisibleWheelRotation;
	private bool ImplementVisibleWheelRotationAndSteering;
	
	public GameObject Moto;
	private float ForwardFrictionDefault;
	private float ForwardFrictionCurrent;

	public virtual void Awake()
	{
		CorrespondingCollider = (WheelCollider)GameObject.Find("WheelColliderFrontHelper2").GetComponent("WheelCollider");
		
		ImplementVisibleSuspension = true;
		ImplementVisibleWheelRotation = true;
		ImplementVisibleWheelRotationAndSteering = false;
		
		//Friction
		Moto = GameObject.Find("Car0");
		// The collider's starting forward friction stiffness, read once in Awake.
		ForwardFrictionDefault = CorrespondingCollider.forwardFriction.stiffness;
	}
	
	public virtual void FixedUpdate()
	{	
		//Move with Z axis
		CorrespondingCollider.transform.localRotation = Quaternion.Euler(Moto.transform.eulerAngles.z, 90, 0);
		
		//Suspension alignment
		if(ImplementVisibleSuspension)
		{
			ColliderCenterPoint = CorrespondingCollider.transform.TransformPoint(CorrespondingCollider.center);
			
			// Hits tagged "Biker" keep the last position; a miss hangs the wheel at full
			// suspension extension.
			if (Physics.Raycast (ColliderCenterPoint, -CorrespondingCollider.transform.up, out hit, CorrespondingCollider.suspensionDistance + CorrespondingCollider.radius)) 
			{
				//Don't align with wheel when colliding with biker
				if(hit.collider.tag == "Biker"){}
				
				//Align with ground
				else
					transform.position = hit.point + CorrespondingCollider.transform.up * CorrespondingCollider.radius;
			}
			else 
			{
				transform.position = ColliderCenterPoint-CorrespondingCollider.transform.up*CorrespondingCollider.suspensionDistance;
			}
		}
	}
	
	public virtual void Main()
	{
	}
}
