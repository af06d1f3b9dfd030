/*
 * Spins this object sixty degrees per second about its local up axis.
 */
using UnityEngine; 

[System.Serializable]
public class RotatingScript : MonoBehaviour {

	public void Update() 
	{		
		transform.Rotate(-Vector3.up*60*Time.deltaTime);
	}
}
