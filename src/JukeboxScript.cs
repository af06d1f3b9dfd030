/*
 * Keeps one music player alive across scenes. The first instance to wake stores itself in the
 * static instance field and is kept with DontDestroyOnLoad, and any later copy destroys its own
 * GameObject. Menus call Play and start FadeMenuBackgroundMusicIn as a coroutine to raise the
 * volume up to MaxBackgroundMusicVolume.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class JukeboxScript : MonoBehaviour
{
	[NonSerialized]
	public static JukeboxScript instance;

	public float MaxBackgroundMusicVolume;

	public AudioSource AudioSourceMenuBackgroundMusic;

	public static JukeboxScript GetInstance()
	{
		return instance;
	}

	public virtual void Awake()
	{
		if (instance != null && instance != this)
		{
			UnityEngine.Object.Destroy(gameObject);
			return;
		}
		instance = this;
		UnityEngine.Object.DontDestroyOnLoad(gameObject);
		MaxBackgroundMusicVolume = 0.3f;
	}

	public virtual void Play()
	{
		if (!AudioSourceMenuBackgroundMusic.isPlaying)
		{
			AudioSourceMenuBackgroundMusic.Play();
		}
	}

	public virtual void Pause()
	{
		AudioSourceMenuBackgroundMusic.Pause();
	}

	public virtual IEnumerator FadeMenuBackgroundMusicIn()
	{
		float _currentBackgroundMusicVolume = instance.AudioSourceMenuBackgroundMusic.volume;
		float _max_volume = MaxBackgroundMusicVolume;
		float _fade_speed = 0.001f;
		// Each frame sets the volume to i and then adds 0.001. The loop tests the actual volume
		// rather than i, so fading from 0 to 0.3 takes about 300 frames.
		for (float i = _currentBackgroundMusicVolume; instance.AudioSourceMenuBackgroundMusic.volume < _max_volume; )
		{
			instance.AudioSourceMenuBackgroundMusic.volume = i;
			yield return null;
			i += _fade_speed;
		}
	}

	public void Main()
	{
	}
}
