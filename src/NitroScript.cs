/*
 * Spins NitroHolder about its local up axis at 150 degrees per second.
 */
using UnityEngine;

public class NitroScript : MonoBehaviour
{
	public Transform NitroHolder;

	// rotation speed
	private int RotationSpeed;

	public NitroScript()
	{
		RotationSpeed = 150;
	}

	public void FixedUpdate()
	{
		// Inside FixedUpdate, Time.deltaTime returns the fixed timestep, so the speed stays in
		// degrees per second.
		NitroHolder.transform.Rotate(Vector3.up * RotationSpeed * Time.deltaTime);
	}
}
