/*
 * Keeps the player's visible front wheel on the collider "WheelColliderFront", which is found in
 * Awake. On each physics step a ray is cast down over suspension travel plus radius, and the wheel
 * rests one radius above the contact. When nothing is hit, it hangs at full extension. The wheel
 * also spins with the collider's rpm, turned 90 degrees to face sideways.
 */
using UnityEngine;

[System.Serializable]
public class WheelAlignmentFrontScript : MonoBehaviour
{	
	public WheelCollider CorrespondingCollider;
	
	/// <summary>
	/// Accumulated spin in degrees, increased by rpm * 6 * deltaTime; 100 rpm adds 12 degrees on a
	/// 0.02 s step.
	/// </summary>
	public float RotationValue = 0.0f;
	private RaycastHit hit;
	private Vector3 ColliderCenterPoint;
	
	private bool ImplementVisibleSuspension;
	private bool ImplementVisibleWheelRotation;
	private bool ImplementVisibleWheelRotationAndSteering;

	public virtual void Awake()
	{
		CorrespondingCollider = (WheelCollider)GameObject.Find("WheelColliderFront").GetComponent("WheelCollider");
		
		ImplementVisibleSuspension = true;
		ImplementVisibleWheelRotation = true;
		ImplementVisibleWheelRotationAndSteering = false;
	}
	
	public virtual void FixedUpdate()
	{
		//Suspension alignment
		if(ImplementVisibleSuspension)
		{
			ColliderCenterPoint = CorrespondingCollider.transform.TransformPoint(CorrespondingCollider.center);
			
			// Hits on objects tagged as a star, the finish or a checkpoint leave the wheel where
			// it was, so those objects do not lift it.
			if (Physics.Raycast (ColliderCenterPoint, -CorrespondingCollider.transform.up, out hit, CorrespondingCollider.suspensionDistance + CorrespondingCollider.radius)) 
			{
				//Don't align with star
				if(hit.collider.tag == "Star5" || hit.collider.tag == "Star10" || hit.collider.tag == "Star20" || hit.collider.tag == "Star50" ||
					hit.collider.tag == "Finish" || hit.collider.tag == "Checkpoint0" || hit.collider.tag == "Checkpoint1" || hit.collider.tag == "Checkpoint2") {}
				
				//Align with ground
				else
					transform.position = hit.point + CorrespondingCollider.transform.up * CorrespondingCollider.radius;
			}
			else 
			{
				// Without ground in reach, the wheel hangs a full suspension distance below the
				// collider centre.
				transform.position = ColliderCenterPoint-CorrespondingCollider.transform.up*CorrespondingCollider.suspensionDistance;
			}
		}
		
		//Wheel rotation
		if(ImplementVisibleWheelRotation)
		{
			//Wheel rotation
			RotationValue += CorrespondingCollider.rpm * 6 * Time.deltaTime;
			
			//Apply wheel rotation
			transform.rotation = CorrespondingCollider.transform.rotation * Quaternion.Euler(0, 90, RotationValue);
		}
	}
	
	public virtual void Main()
	{
	}
}
