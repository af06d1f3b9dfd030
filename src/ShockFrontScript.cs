/*
 * Each frame copies the local x and y of the object named WheelFront onto this object's local
 * position and keeps its own z, so it follows that wheel.
 */
using UnityEngine;

[System.Serializable]
public class ShockFrontScript : MonoBehaviour {
	public GameObject WheelFront;
	
		
	public virtual void Awake ()
	{
		// An active object with this name must exist at wake time, because Update reads its
		// transform every frame.
		WheelFront = GameObject.Find("WheelFront");
	}
	
	public virtual void Update ()
	{
		float x = WheelFront.transform.localPosition.x;
		Vector3 newXPos = gameObject.transform.localPosition;
		newXPos.x = x;
		gameObject.transform.localPosition = newXPos;
		
		float y = WheelFront.transform.localPosition.y;
		Vector3 newYPos = gameObject.transform.localPosition;
		newYPos.y = y;
		gameObject.transform.localPosition = newYPos;
	}
}
