/*
 * Lowers the rigidbody's centre of mass to 2 units below the object's origin, in local space, when
 * the object starts.
 */
using System;
using UnityEngine;

[Serializable]
public class CircleScript : MonoBehaviour
{
	private float CenterOfMassX;

	private float CenterOfMassY;

	private float CenterOfMassZ;

	public void Start()
	{
		CenterOfMassX = 0;
		CenterOfMassY = -2;
		CenterOfMassZ = 0;
		GetComponent<Rigidbody>().centerOfMass = new Vector3(CenterOfMassX, CenterOfMassY, CenterOfMassZ);
	}

	public virtual void Update()
	{
	}

	public void Main()
	{
	}
}
