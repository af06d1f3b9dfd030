/*
 * Keeps a visible wheel mesh on its WheelCollider each physics step and, for the object named
 * WheelRear, also turns the ShockRear object. FixedUpdate places the wheel from a downward ray,
 * adjusts the shock from the new local height, then spins the mesh from the collider's rpm. The
 * shock step depends on the placement just made, so the order of these steps matters.
 */
using UnityEngine;

[System.Serializable]
public class WheelAlignmentScript:MonoBehaviour {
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
public GameObject ShockRear;

    public void Awake () {
		ImplementVisibleSuspension = true;
		ImplementVisibleWheelRotation = true;
		ImplementVisibleWheelRotationAndSteering = false;
		// Every wheel carrying this script looks up the same ShockRear, but only the wheel named
		// WheelRear turns it.
		ShockRear = GameObject.Find("ShockRear");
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
    	
    	if(transform.name == "WheelRear")
    	{
    		float initialY = -0.684567f;
			float offsetY = initialY - transform.localPosition.y;
			// Below the starting height, offsetY is positive: a local y of -0.734567 gives 0.05
			// and 290 + 3 = 293 degrees. At exactly 0, neither branch runs and the shock keeps its
			// last angle.
			if(offsetY < 0)
			{
				Quaternion rotation = Quaternion.identity;
				rotation.eulerAngles = new Vector3 (0, 0, 290 + offsetY * 60);
				ShockRear.transform.localRotation = rotation;
			}
		else {
		if(offsetY > 0)
		{
			Quaternion rotation = Quaternion.identity;
			rotation.eulerAngles = new Vector3 (0, 0, 290 + offsetY * 60);
			ShockRear.transform.localRotation = rotation;
		}}
    	}
    }
		
	if(ImplementVisibleWheelRotation)
	{
		RotationValue += CorrespondingCollider.rpm * 6 * Time.deltaTime;
    	transform.rotation = CorrespondingCollider.transform.rotation * Quaternion.Euler(0,90, RotationValue); 
	}
	
	if(ImplementVisibleWheelRotationAndSteering)
	{
		RotationValue += CorrespondingCollider.rpm * 6 * Time.deltaTime;
    	transform.rotation =  CorrespondingCollider.transform.rotation * Quaternion.Euler(RotationValue, CorrespondingCollider.steerAngle + 0, 0);
	}

}
}
