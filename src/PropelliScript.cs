/*
 * Spins this object sixty degrees per second about its forward axis.
 */
using UnityEngine; 

[System.Serializable]
public class PropelliScript : MonoBehaviour {

	public void Start()
	{
	}
	
	public void Update() 
	{		
		transform.Rotate(-Vector3.back*60*Time.deltaTime);
	}
}
