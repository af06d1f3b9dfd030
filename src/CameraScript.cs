/*
 * Makes an orthographic camera follow a target in X and Y after each frame's movement. The camera
 * gets a fixed rotation, the target position plus 2.5 on X and 1 on Y, its own Z kept, and size 8.
 * Start sets these values, so it replaces the serialized values of those fields.
 */
using UnityEngine;

[System.Serializable]
public class CameraScript : MonoBehaviour
{
	public virtual void Start()
	{
		WantedYDistance = 1;
		WantedXDistance = 2.5f;
		WantedZDistance = 15;
		
		WantedRotation = Quaternion.Euler(0.5f, 0, 0);
		WantedOrtographicSize = 8;
	}
	
	public virtual void LateUpdate()
	{
		// With no target assigned, the camera stays where it is.
		if (!Target) return;

		// Setting StopCameraMovement freezes position, rotation and size until it is cleared.
		if (!StopCameraMovement)
		{
			transform.rotation = WantedRotation;

			// For example, a target at (10, 4) puts the camera at x 12.5 and y 5.
			float MovementX = Target.position.x + WantedXDistance;
			Vector3 LocalPositionX = transform.position;
			LocalPositionX.x = MovementX;
			transform.position = LocalPositionX;

			float MovementY = Target.position.y + WantedYDistance;
			Vector3 LocalPositionY = transform.position;
			LocalPositionY.y = MovementY;
			transform.position = LocalPositionY;

			camera.orthographicSize = WantedOrtographicSize;
        }
    }

	public Transform Target ;

	public float MinXDistance ;
	public float MaxXDistance ;
	public float XDistanceDamping ;
	public float InitialXDistance ;
	public float CurrentXDistance ;
	public float WantedXDistance ;
	public float WantedYDistance ;
	public float WantedZDistance ;
	public Quaternion WantedRotation;
	public float WantedOrtographicSize ;

	public float MinZDistance ;
	public float MaxZDistance ;
	public float ZDistanceDamping ;
	public float InitialZDistance ;
	public float CurrentZDistance ;
	
	public int MinOrthographicSize ;
	public int MaxOrthographicSize ;
	public int DifferenceBetweenOrthographicSize ;
	public int FixedMaxSpeed ;
	public bool StopCameraMovement ;
}
