using UnityEngine;

[System.Serializable]
public class WheelAlignmentRearHelperCarAIScript:MonoBehaviour {
	// WheelCollider that should be corresponding to this wheel
public WheelCollider CorrespondingCollider;   
// Rear shock game object
public GameObject ShockRear;
// Our Moto CarAI_0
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
		// This helper looks up its collider, shock and bike by name in Awake, so those scene names
		// must exist.
		CorrespondingCollider = GameObject.Find("WheelColliderRearHelper1CarAI").GetComponent("WheelCollider") as WheelCollider;
		ShockRear = GameObject.Find("ShockRearCarAI");
		Moto = GameObject.Find("CarAI0");
		ImplementVisibleSuspension = true;
		ImplementVisibleWheelRotation = true;
		ImplementVisibleWheelRotationAndSteering = false;
		// The default forward stiffness is stored at start for later comparison or restoring.
		ForwardFrictionDefault = CorrespondingCollider.forwardFriction.stiffness;
	}

	public void FixedUpdate () {
		// Each physics step the helper collider is pitched with the bike's Z roll minus 10 degrees
		// and yawed 90 degrees, so its ray direction follows the bike's lean.
		CorrespondingCollider.transform.localRotation = Quaternion.Euler(Moto.transform.eulerAngles.z - 10, 90, 0);

// Only suspension here
	if(ImplementVisibleSuspension)
	{
        ColliderCenterPoint = CorrespondingCollider.transform.TransformPoint(CorrespondingCollider.center);
    	
    	if( Physics.Raycast(ColliderCenterPoint, -CorrespondingCollider.transform.up, out hit, CorrespondingCollider.suspensionDistance+CorrespondingCollider.radius ))
    	{
			// Hits on this AI's rider tag are skipped, leaving the wheel where it was.
			if(hit.collider.tag == "BikerCarAI") { }
			else
        	transform.position = hit.point + CorrespondingCollider.transform.up * CorrespondingCollider.radius;
    	}	else
        	transform.position = ColliderCenterPoint - CorrespondingCollider.transform.up*CorrespondingCollider.suspensionDistance;
}
}
}
