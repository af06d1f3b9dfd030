/*
 * Handles a cargo item that is lost on its first touch with a collider tagged "Road": it tells the
 * lap time manager, disables its own collider, hides its sprite and starts its particle emitter.
 * Start must have found those components before any collision arrives.
 */
using System;
using UnityEngine;

[Serializable]
public class CargoScript : MonoBehaviour
{
	public LapTimeManagerScript LapTimeManager;

	public bool Destroyed;

	public ParticleEmitter ParticleEmit;

	public SpriteRenderer SpriteRend;

	public void Start()
	{
		LapTimeManager = (LapTimeManagerScript)GameObject.Find("LapTimeManager").GetComponent(typeof(LapTimeManagerScript));
		ParticleEmit = (ParticleEmitter)gameObject.GetComponentInChildren(typeof(ParticleEmitter));
		SpriteRend = (SpriteRenderer)gameObject.GetComponentInChildren(typeof(SpriteRenderer));
	}

	public virtual void OnCollisionEnter(Collision collision)
	{
		// The Destroyed flag makes the loss count only once, even if the road is touched again.
		if (collision.collider.tag == "Road" && !Destroyed)
		{
			Destroyed = true;
			LapTimeManager.UpdateBoxDigits();
			GetComponent<Collider>().enabled = false;
			SpriteRend.renderer.enabled = false;
			ParticleEmit.emit = true;
		}
	}

	public void Main()
	{
	}
}
