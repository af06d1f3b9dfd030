using UnityEngine;

public class LineIntermediate2Script : MonoBehaviour
{
	/// <summary>
	/// Only an object tagged "Player" passes the check, and nothing happens yet when it does.
	/// </summary>
	public void OnTriggerEnter(Collider other)
	{
		// If a main game object has entered the "cylinder" in this game object, then main game object has a tag "Player"
		if (other.tag == "Player")
		{
		}
	}
}
