/*
 * Moves and spins a visible wheel mesh so it follows a WheelCollider each physics step.
 * FixedUpdate first places the mesh from a ray cast down from the collider centre. It then turns
 * the mesh by the angle accumulated in RotationValue. Awake chooses which blocks run.
 */
using UnityEngine;

[System.Serializable]
public class WheelAlignmentNoDamage:MonoBehaviour {
public WheelCollider CorrespondingCollider;   
public float RotationValue;
private RaycastHit hit;
private Vector3 ColliderCenterPoint;
private bool ImplementVisibleSuspension;
private bool ImplementVisibleWheelRotation;
private bool ImplementVisibleWheelRotationAndSteering; 
// Use this for initialization
public void Awake () 
{
	ImplementVisibleSuspension = true;
	ImplementVisibleWheelRotation = true;
	ImplementVisibleWheelRotationAndSteering = false;
}

public void FixedUpdate () 
{
	if(ImplementVisibleSuspension)
	{
    	ColliderCenterPoint = CorrespondingCollider.transform.TransformPoint(CorrespondingCollider.center);
    	
    	// The ray reaches the radius plus full suspension travel: a travel of 0.3 and a radius of
    	// 0.4 give 0.7, and a hit 0.5 below the centre puts the mesh 0.1 below it.
    	if( Physics.Raycast(ColliderCenterPoint, -CorrespondingCollider.transform.up, out hit, CorrespondingCollider.suspensionDistance+CorrespondingCollider.radius ))
    	{
        	transform.position = hit.point + CorrespondingCollider.transform.up * CorrespondingCollider.radius;
    	} else {
        	transform.position = ColliderCenterPoint - CorrespondingCollider.transform.up*CorrespondingCollider.suspensionDistance;
    	}
    }
    
    if(ImplementVisibleWheelRotation)
	{
		// Wheel's speed updating
		RotationValue += CorrespondingCollider.rpm * 6 * Time.deltaTime;
    	// Adding rpm * 6 per second turns revolutions per minute into degrees, as 360 / 60 = 6.
    	transform.rotation = CorrespondingCollider.transform.rotation * Quaternion.Euler(RotationValue , 0,0);
	}
	
	if(ImplementVisibleWheelRotationAndSteering)
	{
		// Wheel's speed updating
		RotationValue += CorrespondingCollider.rpm * 6 * Time.deltaTime;
    	transform.rotation =  CorrespondingCollider.transform.rotation * Quaternion.Euler(RotationValue, CorrespondingCollider.steerAngle + 0, 0);
	}
}
}
