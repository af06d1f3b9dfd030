using UnityEngine;

[System.Serializable]
public class WheelAlignmentRearHelperScript:MonoBehaviour {
	// WheelCollider that should be corresponding to this wheel
public WheelCollider CorrespondingCollider;   
// Rear shock game object
public GameObject ShockRear;
// Our Moto Car_0
public GameObject Moto;
// Rotational value for rotation stuff
public float RotationValue;
private RaycastHit hit;
// Center of corresponding collider
private Vector3 ColliderCenterPoint;
// True if we have suspension implementing
private bool ImplementVisibleSuspension;
private bool ImplementVisibleWheelRotation;
private bool ImplementVisibleWheelRotationAndSteering;
// Forward value stiffness
private float ForwardFrictionDefault;
private float ForwardFrictionCurrent;

public void Awake () {
		// Objects are bound by scene name here; a missing name leaves these references null.
		CorrespondingCollider = GameObject.Find("WheelColliderRearHelper1").GetComponent("WheelCollider") as WheelCollider;
		ShockRear = GameObject.Find("ShockRear");
		Moto = GameObject.Find("Car0");
		ImplementVisibleSuspension = true;
		ImplementVisibleWheelRotation = true;
		ImplementVisibleWheelRotationAndSteering = false;
		ForwardFrictionDefault = CorrespondingCollider.forwardFriction.stiffness;
	}

	public void FixedUpdate () {
		// The collider is re-aimed every step from the bike's Z angle minus 10, with 90 degrees of
		// yaw, before the ray is cast.
		CorrespondingCollider.transform.localRotation = Quaternion.Euler(Moto.transform.eulerAngles.z - 10, 90, 0);

// Only suspension here
	if(ImplementVisibleSuspension)
	{
        ColliderCenterPoint = CorrespondingCollider.transform.TransformPoint(CorrespondingCollider.center);
    	
    	if( Physics.Raycast(ColliderCenterPoint, -CorrespondingCollider.transform.up, out hit, CorrespondingCollider.suspensionDistance+CorrespondingCollider.radius ))
    	{
			// A hit on the rider is skipped so the visible wheel never rests on the rider's body.
			if(hit.collider.tag == "Biker") { }
			else
        	transform.position = hit.point + CorrespondingCollider.transform.up * CorrespondingCollider.radius;
    	}	else
        	transform.position = ColliderCenterPoint - CorrespondingCollider.transform.up*CorrespondingCollider.suspensionDistance;
}
}
}
