/*
 * Places and spins a visible wheel mesh to match its WheelCollider each physics step. It first
 * sets the position from a downward ray, then rolls the mesh about its local z axis by the
 * accumulated RotationValue.
 */
using UnityEngine;

[System.Serializable]
public class WheelAlignmentTrailerScript:MonoBehaviour {
public WheelCollider CorrespondingCollider;   
public float RotationValue;
private RaycastHit hit;
private Vector3 ColliderCenterPoint;
private bool ImplementVisibleSuspension;
private bool ImplementVisibleWheelRotation;
private bool ImplementVisibleWheelRotationAndSteering; 
public void Awake () 
{
	ImplementVisibleSuspension = true;
	ImplementVisibleWheelRotation = true;
	ImplementVisibleWheelRotationAndSteering = false;
}

public void	FixedUpdate()
{
	if(ImplementVisibleSuspension)
	{
    	ColliderCenterPoint = CorrespondingCollider.transform.TransformPoint(CorrespondingCollider.center);
    	
    	if( Physics.Raycast(ColliderCenterPoint, -CorrespondingCollider.transform.up, out hit, CorrespondingCollider.suspensionDistance+CorrespondingCollider.radius ))
    	{
		// A hit on any of these tags leaves the mesh where the previous step placed it. A miss
		// instead puts it at full suspension extension below the collider centre.
		if(hit.collider.tag == "Biker" || hit.collider.tag == "Star" || hit.collider.tag == "Start" || hit.collider.tag == "Finish"|| hit.collider.tag == "Checkpoint0"|| hit.collider.tag == "Checkpoint1" || hit.collider.tag == "Checkpoint2") { }
		else
        	transform.position = hit.point + CorrespondingCollider.transform.up * CorrespondingCollider.radius;
    	} else {
        	transform.position = ColliderCenterPoint - CorrespondingCollider.transform.up*CorrespondingCollider.suspensionDistance;
    	}
	}	
	if(ImplementVisibleWheelRotation)
	{
		RotationValue += CorrespondingCollider.rpm * 6 * Time.deltaTime;
    	// The extra 90 degree yaw turns the mesh relative to the collider, and the spin angle goes
    	// on the z component.
    	transform.rotation = CorrespondingCollider.transform.rotation * Quaternion.Euler(0,90, RotationValue);
	}
	
}
}
