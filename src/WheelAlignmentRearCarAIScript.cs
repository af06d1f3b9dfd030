/*
 * Drives a visible rear wheel and its rear shock from the WheelCollider that Awake finds by object
 * name. Each FixedUpdate places the wheel from a downward ray, tilts ShockRear by how far the
 * wheel sits from its starting height, then spins the wheel from rpm. The shock step reads the
 * position set just before it, so it must stay after the placement.
 */
using UnityEngine;

[System.Serializable]
public class WheelAlignmentRearCarAIScript:MonoBehaviour {
// WheelCollider that should be corresponding to this wheel
public WheelCollider CorrespondingCollider;   
// Rear shock game object
public GameObject ShockRear;
// Rotational value for rotation stuff
public float RotationValue;
private RaycastHit hit;
// Center of corresponding collider
private Vector3 ColliderCenterPoint;
// True if we have suspension implementing
private bool ImplementVisibleSuspension;
private bool ImplementVisibleWheelRotation;
private bool ImplementVisibleWheelRotationAndSteering;
    public void Awake () {
		// GameObject.Find returns null when no object has this name, so these objects must exist
		// when Awake runs; the lookup also replaces any collider set in the inspector.
		CorrespondingCollider = GameObject.Find("WheelColliderRearCarAI").GetComponent("WheelCollider") as WheelCollider;
		ShockRear = GameObject.Find("ShockRearCarAI");
		ImplementVisibleSuspension = true;
		ImplementVisibleWheelRotation = true;
		ImplementVisibleWheelRotationAndSteering = false;
	}

	public void FixedUpdate () {
	if(ImplementVisibleSuspension)
	{
        ColliderCenterPoint = CorrespondingCollider.transform.TransformPoint(CorrespondingCollider.center);
    	
    	if( Physics.Raycast(ColliderCenterPoint, -CorrespondingCollider.transform.up, out hit, CorrespondingCollider.suspensionDistance+CorrespondingCollider.radius ))
    	{
			// A hit on a Biker-tagged collider leaves the wheel where the previous step put it.
			if(hit.collider.tag == "Biker") { }
			else
        	transform.position = hit.point + CorrespondingCollider.transform.up * CorrespondingCollider.radius;
    	}	else
        	transform.position = ColliderCenterPoint - CorrespondingCollider.transform.up*CorrespondingCollider.suspensionDistance;
// ShockRear work
		float initialY = -0.684567f; //Init value for local position y
		// For example, a local y of -0.634567 gives an offsetY of -0.05 and a shock angle of 290 -
		// 3 = 287 degrees; an offset of exactly 0 runs neither branch, so the shock keeps its last
		// angle.
		float offsetY = initialY - transform.localPosition.y;//Value What we want to get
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
		}
		}
}

    if(ImplementVisibleWheelRotation)
	{
		
		RotationValue += CorrespondingCollider.rpm * 6 * Time.deltaTime;
    	transform.rotation = CorrespondingCollider.transform.rotation * Quaternion.Euler(0,90, RotationValue);
	}
}
}
