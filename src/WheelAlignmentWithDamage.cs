/*
 * Places and spins a wheel mesh to follow its WheelCollider each physics step, using DamageTire as
 * an extra z angle in the spin rotation. Awake resets the damage fields to fixed defaults before
 * the first step.
 */
using UnityEngine;

[System.Serializable]
public class WheelAlignmentWithDamage:MonoBehaviour {
public WheelCollider CorrespondingCollider;   
public float RotationValue;
private RaycastHit hit;
private Vector3 ColliderCenterPoint;
private bool ImplementVisibleSuspension;

private bool ImplementVisibleWheelRotation;

private bool ImplementVisibleWheelRotationAndSteering;

public float MaxWheelHitForce;
public float DamageTire;
public float DamageTireIncrementLow;
public float DamageTireIncrementMedium;
public float DamageTireMax;
public bool TireOnLava;

    public void Awake () {
		ImplementVisibleSuspension = true;
		ImplementVisibleWheelRotation = true;
		ImplementVisibleWheelRotationAndSteering = false;
		// These assignments replace any values set in the inspector, so DamageTire starts at 0 and
		// the mesh starts with no tilt.
		DamageTire = 0;
		MaxWheelHitForce = 300000;
		DamageTireIncrementLow = 0.5f;
		DamageTireIncrementMedium = 1f;
		DamageTireMax = 50f;
	}

	public void FixedUpdate () {
	if(ImplementVisibleSuspension)
	{
        ColliderCenterPoint = CorrespondingCollider.transform.TransformPoint(CorrespondingCollider.center);
    	
    	if( Physics.Raycast(ColliderCenterPoint, -CorrespondingCollider.transform.up, out hit, CorrespondingCollider.suspensionDistance+CorrespondingCollider.radius ))
    	{
        	transform.position = hit.point + CorrespondingCollider.transform.up * CorrespondingCollider.radius;
    	} else {
        	transform.position = ColliderCenterPoint - CorrespondingCollider.transform.up*CorrespondingCollider.suspensionDistance;
    	}
    }
	
	if(ImplementVisibleWheelRotation)
	{
		RotationValue += CorrespondingCollider.rpm * 6 * Time.deltaTime;
    	// DamageTire goes in as the z angle of the Euler rotation, in degrees, so a value of 10
    	// tilts the wheel 10 degrees about its local z axis while it spins about x.
    	transform.rotation = CorrespondingCollider.transform.rotation * Quaternion.Euler(RotationValue, 0,DamageTire); 
	}
	
	if(ImplementVisibleWheelRotationAndSteering)
	{
		// Here the collider's steerAngle is used as yaw, so the mesh also turns with steering.
		RotationValue += CorrespondingCollider.rpm * 6 * Time.deltaTime;
    	transform.rotation =  CorrespondingCollider.transform.rotation * Quaternion.Euler(RotationValue, CorrespondingCollider.steerAngle + 0, 0);
	}

}
}
