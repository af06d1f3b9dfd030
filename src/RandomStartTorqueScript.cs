/*
 * When a Player-tagged collider enters this trigger, restores the chosen car's motor torque to its
 * default value.
 */
using UnityEngine; 

[System.Serializable]
public class RandomStartTorqueScript : MonoBehaviour 
{ 
	public CarScript CarScriptScript;
	
	public void Start()
	{
		CarScriptScript = (CarScript) GameObject.Find("Car" + LapTimeManagerScript.ChosenCarNumber).GetComponent("CarScript");		
	}
	
	public void OnTriggerEnter(Collider other)
	{
		if (other.collider.tag == "Player")	CarScriptScript.MotorTorque = CarScriptScript.MotorTorqueDefault;
	}
}
