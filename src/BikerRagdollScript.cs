/*
 * Holds a Biker transform reference; its Start and Update do nothing.
 */
using UnityEngine;

[System.Serializable]
public class BikerRagdollScript : MonoBehaviour
{
	public virtual void Start()
	{

	}
	
	public virtual void Update()
	{

	}

	public Transform Biker ;
}
