using UnityEngine; 
using System.Collections; 
using System.Collections.Generic; 

[System.Serializable]
public class PreSelectLevelScript : MonoBehaviour {

	private float sw, sh;
	
	public Texture TextureBackgroundImage;
	public Texture TextureCarImage;
	public Texture TextureGameNameImage;
	public GUIStyle StyleButtonLevels;
	public GUIStyle StyleButtonOptions;
	public GUIStyle StyleButtonBack;
	public AudioSource ClickSoundAudioSource;
	
	private bool LoadingScreenOn = false;
	public Texture TextureLoadingScreen;
	
	private bool ShowMyAd = true;
	public GUIStyle StyleButtonEmpty;
	public Texture TextureAdHeaderImage;
	public bool CalledJiggleMyAd;
	private float RotationAngle;
	public List<Texture> ListOfMyAdImages = new List<Texture>();
	public List<string> ListOfMyGameAddresses = new List<string>();
	public bool CalledGetMyAdIndex;
	public bool CalledGetMyAdIndexFirstTime;
	public int MyAdIndex;
	public int myAdChangingFrequency = 4;

	
	public void OnGUI()
	{
		sw = Screen.width;
		sh = Screen.height;
		
		GUI.DrawTexture(new Rect(0, 0, sw, sh), TextureBackgroundImage);
		GUI.DrawTexture(new Rect(sw*0.08f, sh*0.01f, sw*0.45f, sh*0.40f), TextureGameNameImage);
		GUI.DrawTexture(new Rect(sw*0.12f, sh*0.22f, sw*0.45f, sh*0.70f), TextureCarImage);
		
		float buttonWidth = 0.15f;
		float buttonHeight = 0.13f;
		float buttonX = 0.555f;
		
		if (GUI.Button(new Rect(sw*buttonX, sh*0.31f, sw*buttonWidth, sh*buttonHeight), string.Empty, StyleButtonLevels))
		{
			if (PlayerPrefs.GetInt("SFX", 1) != 0) if (!ClickSoundAudioSource.isPlaying) ClickSoundAudioSource.Play();
			LoadingScreenOn = true;
			#if UNITY_EDITOR
			Application.LoadLevel("SelectLevel");
			#else
			Application.LoadLevel("SelectLevel");
			#endif
		}
		
		if (GUI.Button(new Rect(sw*buttonX, sh*0.43f, sw*buttonWidth, sh*buttonHeight), string.Empty, StyleButtonOptions))
		{
			if (PlayerPrefs.GetInt("SFX", 1) != 0) if (!ClickSoundAudioSource.isPlaying) ClickSoundAudioSource.Play();
			#if UNITY_EDITOR
			Application.LoadLevel("Options");
			#else
			Application.LoadLevel("Options");
			#endif
		}

		if (GUI.Button(new Rect(sw*buttonX, sh*0.55f, sw*buttonWidth, sh*buttonHeight), string.Empty, StyleButtonBack))
		{
			if (PlayerPrefs.GetInt("SFX", 1) != 0) if (!ClickSoundAudioSource.isPlaying) ClickSoundAudioSource.Play();
			#if UNITY_EDITOR
			Application.LoadLevel("Main");
			#else
			Application.LoadLevel("Main");
			#endif
		}
		
		if (LoadingScreenOn)
		{
			GUI.depth = -10;
			GUI.Box(new Rect((Screen.width - TextureLoadingScreen.width)/2, (Screen.height - TextureLoadingScreen.height)/2, TextureLoadingScreen.width, TextureLoadingScreen.height), TextureLoadingScreen);
		} 
		if (!Application.isLoadingLevel) LoadingScreenOn = false;

		if (ShowMyAd)
		{
			float startX = sw*0.75f;
			float startY = sh*0.25f;
			float width = sw*0.12f;
			float height = sh*0.21f;
			
			GUI.DrawTexture(new Rect(startX-sw*0.02f, startY-sh*0.13f, sw*0.16f, sh*0.14f), TextureAdHeaderImage);

			if (!CalledGetMyAdIndex) StartCoroutine(GetMyAdIndex());
			if (GUI.Button(new Rect(startX, startY, width, height), string.Empty, StyleButtonEmpty)) Application.OpenURL(ListOfMyGameAddresses[MyAdIndex]);

			Vector2 rotationPivotPoint = new Vector2(startX + width/2f, startY + height/2f);
			
			if (!CalledJiggleMyAd) StartCoroutine(JiggleMyAd());
			
			GUIUtility.RotateAroundPivot(RotationAngle, rotationPivotPoint);
			GUI.DrawTexture(new Rect(startX, startY, width, height), ListOfMyAdImages[MyAdIndex], ScaleMode.ScaleToFit, true, 0);	
		}
	}
	
	public IEnumerator GetMyAdIndex()
	{
		CalledGetMyAdIndex = true;
		if (!CalledGetMyAdIndexFirstTime)
		{
			CalledGetMyAdIndexFirstTime = true;
			MyAdIndex = UnityEngine.Random.Range(0, ListOfMyAdImages.Count);
		} else
		{
			MyAdIndex +=1;
			if (MyAdIndex > ListOfMyAdImages.Count-1) MyAdIndex = 0;
		}
		yield return new WaitForSeconds(myAdChangingFrequency);
		CalledGetMyAdIndex = false;
	}
	
	public IEnumerator JiggleMyAd()
	{
		float rotationValue = 1.7f;
		float yieldTime = 0.125f;
		CalledJiggleMyAd = true;
		RotationAngle = 0;
		yield return new WaitForSeconds(yieldTime*5);
		RotationAngle = rotationValue;
		yield return new WaitForSeconds(yieldTime); 
		RotationAngle = -rotationValue;
		yield return new WaitForSeconds(yieldTime);
		RotationAngle = rotationValue;
		yield return new WaitForSeconds(yieldTime);
		RotationAngle = -rotationValue;
		yield return new WaitForSeconds(yieldTime);
		RotationAngle = rotationValue;
		CalledJiggleMyAd = false;
	}
	
	public void Awake()
	{
		
		ListOfMyGameAddresses.Add("market://details?id=com.telnevo.motorcyclechallenge");
		ListOfMyGameAddresses.Add("market://details?id=com.telnevo.rallycross");
		ListOfMyGameAddresses.Add("market://details?id=com.telnevo.racingrc");
	
		if (PlayerPrefs.GetInt("MusicOn", 1) != 0 && JukeboxScript.instance != null)
		{
			if (JukeboxScript.instance.AudioSourceMenuBackgroundMusic.isPlaying == true)
			{
				float maxV = JukeboxScript.instance.MaxBackgroundMusicVolume;
				if (JukeboxScript.instance.AudioSourceMenuBackgroundMusic.volume < maxV) StartCoroutine(JukeboxScript.instance.FadeMenuBackgroundMusicIn());
			} 
			
			if (!JukeboxScript.instance.AudioSourceMenuBackgroundMusic.isPlaying)
			{
				JukeboxScript.instance.Play();
				JukeboxScript.instance.AudioSourceMenuBackgroundMusic.volume = 0;
           	 	StartCoroutine(JukeboxScript.instance.FadeMenuBackgroundMusicIn());
           }
		}
	}
}
