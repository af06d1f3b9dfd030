/*
 * Keeps this object 7.5 units above the chosen car every frame and roughly 12.5 units ahead of it.
 */
using UnityEngine;

public class MoonScript : MonoBehaviour
{
	public Transform ChosenCarTransform;

	public void Update()
	{
		Vector3 position = transform.position;
		// Uses this object's previous x, so at x = 100 it sits 11.5 units ahead.
		position.x = ChosenCarTransform.position.x + 12.5f - 0.01f*gameObject.transform.position.x;
		transform.position = position;
		
		float yValue = ChosenCarTransform.position.y;
		
		position = transform.position;
		position.y = yValue + 7.5f;
		transform.position = position;
	}
}
