/*
 * At wake time, finds the object named LapTimeManager and caches its LapTimeManagerScript
 * component.
 */
using UnityEngine;

[System.Serializable]
public class StartLineScript : MonoBehaviour {
	public LapTimeManagerScript LapTimeManager;
	
		
	public virtual void Awake ()
	{
		LapTimeManager = GameObject.Find("LapTimeManager").GetComponent<LapTimeManagerScript>();
	}
	
	public virtual void OnTriggerEnter (Collider other)
	{
		
	}
}
