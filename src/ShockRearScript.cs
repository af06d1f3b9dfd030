/*
 * Each frame sets this object's local x to -0.68 and local y to -0.42 and keeps z, overwriting any
 * other movement on those two axes.
 */
using UnityEngine;

[System.Serializable]
public class ShockRearScript : MonoBehaviour {
	public GameObject WheelRear;
	
		
	public virtual void Awake ()
	{
		WheelRear = GameObject.Find("WheelRear");
	}
	
	public virtual void Update ()
	{		
		float localXPos = -0.68f;
		Vector3 newXPos = gameObject.transform.localPosition;
		newXPos.x = localXPos;
		gameObject.transform.localPosition = newXPos;
		
		float localYPos = -0.42f;
		Vector3 newYPos = gameObject.transform.localPosition;
		newYPos.y = localYPos;
		gameObject.transform.localPosition = newYPos;
	}
}
