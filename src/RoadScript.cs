/*
 * At Start, finds the object named "Car" plus the chosen car number and keeps its CarScript.
 */
using UnityEngine; 

[System.Serializable]
public class RoadScript : MonoBehaviour {	

	public CarScript CarScriptScript;
	public bool GameEnded;

	public void Start()
	{
		CarScriptScript = (CarScript) GameObject.Find("Car" + LapTimeManagerScript.ChosenCarNumber).GetComponent("CarScript");		
	}
}
