/*
 * Positions and spins the visible wheel for the collider named WheelColliderRear, which Awake
 * finds by name. FixedUpdate places the mesh from a downward ray and then rolls it about its local
 * z axis by the angle accumulated in RotationValue.
 */
using UnityEngine;

[System.Serializable]
public class WheelAlignmentRearScript:MonoBehaviour {
public WheelCollider CorrespondingCollider;   
public float RotationValue;
private RaycastHit hit;
private Vector3 ColliderCenterPoint;
private bool ImplementVisibleSuspension;

private bool ImplementVisibleWheelRotation;

private bool ImplementVisibleWheelRotationAndSteering;

    public void Awake () {
		CorrespondingCollider = GameObject.Find("WheelColliderRear").GetComponent("WheelCollider") as WheelCollider;
		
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
			// Hits on star, finish or checkpoint tagged colliders leave the wheel where the
			// previous step put it, so the mesh never rests on those objects.
			if(hit.collider.tag == "Star5" || hit.collider.tag == "Star10" || hit.collider.tag == "Star20" || hit.collider.tag == "Star50" || hit.collider.tag == "Finish"|| hit.collider.tag == "Checkpoint0"|| hit.collider.tag == "Checkpoint1" || hit.collider.tag == "Checkpoint2") { }
			else	
        	transform.position = hit.point + CorrespondingCollider.transform.up * CorrespondingCollider.radius;
    	}	else
        	transform.position = ColliderCenterPoint - CorrespondingCollider.transform.up*CorrespondingCollider.suspensionDistance;
		}	
    if(ImplementVisibleWheelRotation)
	{
		
		// The rate rpm * 6 is in degrees per second: 100 rpm with a 0.02 s step adds 12 degrees.
		RotationValue += CorrespondingCollider.rpm * 6 * Time.deltaTime;
    	transform.rotation = CorrespondingCollider.transform.rotation * Quaternion.Euler(0,90, RotationValue);
	}
}
}
