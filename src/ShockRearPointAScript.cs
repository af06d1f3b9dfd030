/*
 * At wake time, looks up the objects named WheelRR and Car0 by name and stores them in public
 * fields.
 */
using UnityEngine;

[System.Serializable]
public class ShockRearPointAScript : MonoBehaviour {
	public GameObject WheelRR;
	public GameObject Motocross;
	public float PreviousY;
	
		
	public virtual void Awake ()
	{
		WheelRR = GameObject.Find("WheelRR");
		Motocross = GameObject.Find("Car0");
	}
	
	public virtual void Update ()
	{
	}
}
