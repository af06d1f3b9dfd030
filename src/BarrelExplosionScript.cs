/*
 * Turns a barrel into a one-time explosion when a Player-tagged object hits it. It emits
 * particles, plays sound unless SFX is 0, then hides the barrel and disables its collider.
 */
using UnityEngine;

[System.Serializable]
public class BarrelExplosionScript : MonoBehaviour
{
	public virtual void OnCollisionEnter(Collision other)
	{
		if (!BarrelIsDestroyed && other.transform.tag == "Player")
		{
			Explosion.emit = true;

			if (PlayerPrefs.GetInt("SFX", 1) != 0) if (!ExplosionSoundAudioSource.isPlaying) ExplosionSoundAudioSource.Play();

			this.transform.renderer.enabled = false;
			this.transform.collider.enabled = false;

			// This flag blocks any later trigger.
			BarrelIsDestroyed = true;
		}
	}

	public ParticleEmitter Explosion ;
	public AudioSource ExplosionSoundAudioSource ;
	public bool BarrelIsDestroyed ;
}
