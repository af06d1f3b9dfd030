/*
 * Declares a behaviour with no state and no logic beyond an empty Main method.
 */
using System;
using UnityEngine;

[Serializable]
public class FinishLineScript : MonoBehaviour
{
	public void Main()
	{
	}
}
