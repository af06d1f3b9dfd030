/*
 * Finds the TouchInputScript on the object named TouchInput in Awake and hides this coin's
 * renderer in Start, so the coin begins invisible.
 */
using System;
using UnityEngine;

[Serializable]
public class CoinBoostScript : MonoBehaviour
{
	public TouchInputScript TouchInput;

	public float PreviousTimeVisible;

	public float VisibleDurationTime;

	public float AddValueWhenCoinPicked;

	public AudioSource CoinPickupAudioSource;

	public virtual void Awake()
	{
		TouchInput = (TouchInputScript)GameObject.Find("TouchInput").GetComponent(typeof(TouchInputScript));
	}

	public virtual void Start()
	{
		transform.gameObject.renderer.enabled = false;
	}

	public virtual void Update()
	{
	}

	public void Main()
	{
	}
}
