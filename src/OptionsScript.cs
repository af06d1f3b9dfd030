using UnityEngine; 

[System.Serializable]
public class OptionsScript : MonoBehaviour {

	private float sw, sh;
	
	public Texture TextureBackgroundImage;
	public Texture TextureOptionsImage;
	public Texture TextureOnImage;
	public Texture TextureOffImage;
	public Texture TextureMusic;
	public Texture TextureSound;
	public Texture TextureTiltOn;
	public Texture TextureTiltOff;
	public Texture TextureWheelOn;
	public Texture TextureWheelOff;
	public GUIStyle StyleButtonBack;
	public GUIStyle StyleButtonMusic;
	public GUIStyle StyleButtonSound;
	public AudioSource ClickSoundAudioSource;
	
	private bool LoadingScreenOn = false;
	public Texture TextureLoadingScreen;	
		
	public void OnGUI()
	{
		sw = Screen.width;
		sh = Screen.height;
		
		GUI.DrawTexture(new Rect(0, 0, sw, sh), TextureBackgroundImage);
		GUI.DrawTexture(new Rect(sw*0.325f, sh*0, sw*0.36f, sh*0.17f), TextureOptionsImage);
		
		float labelX = 0.23f;
		float labelWidth = 0.2f;
		float labelHeight = 0.1f;
		GUI.DrawTexture(new Rect(sw*labelX, sh*0.22f, sw*labelWidth, sh*labelHeight), TextureMusic);
		GUI.DrawTexture(new Rect(sw*labelX, sh*0.35f, sw*labelWidth, sh*labelHeight), TextureSound);
		
		if (GUI.Button(new Rect(sw*(labelX + 0.19f), sh*0.2f, sw*0.07f, sh*0.14f), string.Empty, StyleButtonMusic))
		{
			if (PlayerPrefs.GetInt("SFX", 1) != 0) if (!ClickSoundAudioSource.isPlaying) ClickSoundAudioSource.Play();
			if (StyleButtonMusic.normal.background == TextureOnImage) 
			{
				StyleButtonMusic.normal.background = (Texture2D) TextureOffImage;
				PlayerPrefs.SetInt("MusicOn", 0);
				if (JukeboxScript.instance != null) JukeboxScript.instance.Pause();
			} else if (StyleButtonMusic.normal.background == TextureOffImage)
			{
				StyleButtonMusic.normal.background = (Texture2D) TextureOnImage;
				PlayerPrefs.SetInt("MusicOn", 1);
				if (JukeboxScript.instance != null) JukeboxScript.instance.Play();
			}
		}
		
		if (GUI.Button(new Rect(sw*(labelX + 0.19f), sh*0.33f, sw*0.07f, sh*0.14f), string.Empty, StyleButtonSound))
		{
			if (PlayerPrefs.GetInt("SFX", 1) != 0) if (!ClickSoundAudioSource.isPlaying) ClickSoundAudioSource.Play();
			if (StyleButtonSound.normal.background == TextureOnImage) 
			{
				StyleButtonSound.normal.background = (Texture2D) TextureOffImage;
				PlayerPrefs.SetInt("SFX", 0);
			} else if (StyleButtonSound.normal.background == TextureOffImage)
			{
				StyleButtonSound.normal.background = (Texture2D) TextureOnImage;
				PlayerPrefs.SetInt("SFX", 1);
			}
		}

		if (GUI.Button(new Rect(sw*0.6f, sh*0.62f, sw*0.15f, sh*0.13f), string.Empty, StyleButtonBack))
		{
			if (PlayerPrefs.GetInt("SFX", 1) != 0) if (!ClickSoundAudioSource.isPlaying) ClickSoundAudioSource.Play();
			#if UNITY_EDITOR
			Application.LoadLevel("PreSelectLevel");
			#else
			Application.LoadLevel("PreSelectLevel");
			#endif

		}
		
		if (LoadingScreenOn)
		{
			GUI.depth = -10;
			GUI.Box(new Rect((Screen.width - TextureLoadingScreen.width)/2, (Screen.height - TextureLoadingScreen.height)/2, TextureLoadingScreen.width, TextureLoadingScreen.height), TextureLoadingScreen);
		} 
		if (!Application.isLoadingLevel) LoadingScreenOn = false;
	}
	
	// Awake is called when the script instance is being loaded.
	public void Awake()
	{
		if (PlayerPrefs.GetInt("MusicOn", 1) != 0)
		{
			if (JukeboxScript.instance != null && JukeboxScript.instance.AudioSourceMenuBackgroundMusic.isPlaying == true)
			{
				float maxV = JukeboxScript.instance.MaxBackgroundMusicVolume;
				if (JukeboxScript.instance.AudioSourceMenuBackgroundMusic.volume < maxV) StartCoroutine(JukeboxScript.instance.FadeMenuBackgroundMusicIn());
			} 
		}

		if (PlayerPrefs.GetInt("MusicOn", 1) != 0) StyleButtonMusic.normal.background = (Texture2D) TextureOnImage; 
		else if (PlayerPrefs.GetInt("MusicOn", 1) == 0) StyleButtonMusic.normal.background = (Texture2D) TextureOffImage;
		
		if (PlayerPrefs.GetInt("SFX", 1) != 0) StyleButtonSound.normal.background = (Texture2D) TextureOnImage; 
		else StyleButtonSound.normal.background = (Texture2D) TextureOffImage;
	}
}
