/*
 * Shows a race's results and banks the money it earned. Awake runs first: it loads the number
 * textures, stretches the background, keeps menu music fading in, saves the highest level passed,
 * turns the static race counters into per-digit arrays and adds the earnings to the "Money"
 * preference. OnGUI then draws label textures in fixed rows and draws numbers as one texture per
 * digit, looked up in ListOfNumberTextures through those arrays. The back button loads
 * SelectLevel; the again button resets the level variables and loads the chosen track
 * asynchronously behind a centered loading image.
 */
using UnityEngine; 
using System.Collections.Generic; 

[System.Serializable]
public class ResultsScript : MonoBehaviour {

	private float sw, sh;

	public GUITexture GUITextureBackgroundImage;
	public Texture TextureHeaderResultsImage;
	public GUIStyle StyleButtonBack;
	public GUIStyle StyleButtonAgain;
	public AudioSource ClickSoundAudioSource;
	private bool LoadingScreenOn = false;
	public Texture TextureLoadingScreen;

	/// <summary>
	/// Filled by InitListOfNumberTextures: indexes 0 to 9 hold the digit textures, so a digit value
	/// is its own index, and 10 to 14 hold the symbol textures in load order.
	/// </summary>
	public List<Texture2D> ListOfNumberTextures = new List<Texture2D>();
	public Texture TextureRating;
	public Texture TextureStarsCollected;
	public Texture TextureDistance;
	public Texture TextureCargoLeft;
	public Texture TexturePosition;
	public Texture TextureRaceTime;
	public Texture TextureTargetReached;
	public Texture TextureMoneyEarned;
	public Texture TextureMoneyNow;
	
	private float RaceTimeFloat;
	private int Minutes;
	private int Seconds;
	private int TensOfSeconds;
	private int OnesOfSeconds;
	private int OneTenthOfSeconds;
	
	private float PositionValue;
	
	public float StarsCollected;
	public int NumberOfDigitsInStarsCollected;
	/// <summary>
	/// Most significant digit first; built in Awake and read by OnGUI, one texture per entry.
	/// </summary>
	public int[] ArrayOfDigitsInStarsCollected;
	public Texture StarTexture;
	
	public float CargoLeft;
	public int NumberOfDigitsInCargoLeft;
	public int[] ArrayOfDigitsInCargoLeft;
	public Texture CargoLeftTexture;
	
	public float Distance;
	public int NumberOfDigitsInDistance;
	public int[] ArrayOfDigitsInDistance;
	public Texture DistanceTexture;
	
	/// <summary>
	/// Starts from its serialized value, then Awake adds stars times LapTimeManagerScript.StarValue
	/// plus the distance floored at 0.
	/// </summary>
	public int MoneyEarned;
	public int NumberOfDigitsInMoneyEarned;
	public int[] ArrayOfDigitsInMoneyEarned;
	
	public int MoneyNow;
	public int NumberOfDigitsInMoneyNow;
	public int[] ArrayOfDigitsInMoneyNow;
	
	public List<Texture2D> ListOfRankingStarsTextures = new List<Texture2D>();
	public int NumberOfStars;
	public float LowestTimeAcceptedForLevelFloat;
	
	public List<Texture2D> ListOfResultTextures = new List<Texture2D>();
	/// <summary>
	/// 0 or 1, chosen in Awake from LevelCompleted, and used as the index into
	/// ListOfResultTextures.
	/// </summary>
	public int ResultIndex;
	
	public bool ShowPosition;
	public bool ShowRaceTime;
	public bool ShowRatingStars;
	
	public string FileName;

	public void OnGUI()
	{
		sw = Screen.width;
		sh = Screen.height;
		float headerY = 0f;
		float iconX = 0.551f;
		float plusSignX = 0.588f;
		float digitsStartX = 0.592f;
		float labelX = 0.27f;
		float starsRowY = 0.24f;
		float distanceRowY = 0.32f;
		float raceTimeRowY = 0.38f;
		float targetRowY = 0.40f;
		float moneyRowY = 0.48f;
		float labelWidth = 0.44f;
		float labelHeight = 0.09f;
		float digitWidth = 0.04f;
		float digitHeight = 0.07f;

		GUI.DrawTexture(new Rect(sw*0.325f, sh*headerY, sw*0.36f, sh*0.17f), TextureHeaderResultsImage);
		
		GUI.DrawTexture(new Rect(sw*labelX, sh*starsRowY, sw*labelWidth, sh*labelHeight), TextureStarsCollected);
		GUI.DrawTexture(new Rect(sw*iconX, sh*(starsRowY + 0.005f), sw*digitWidth, sh*digitHeight), StarTexture);

		// Index 14 is the Plus texture, drawn between the icon and the digits.
		GUI.DrawTexture(new Rect(sw*plusSignX, sh*(starsRowY + 0.005f), sw*digitWidth, sh*digitHeight), ListOfNumberTextures[14]);

		// Digits step 0.019 of screen width and start one step right of digitsStartX; for 3 digits
		// they sit at 0.611, 0.630 and 0.649.
		for (var i=0;i<NumberOfDigitsInStarsCollected;i++)
		{
			GUI.DrawTexture(new Rect(sw*(digitsStartX + (i+1)*0.019f), sh*(starsRowY + 0.005f), sw*digitWidth, sh*digitHeight), ListOfNumberTextures[ArrayOfDigitsInStarsCollected[i]]);
		}

		GUI.DrawTexture(new Rect(sw*labelX, sh*distanceRowY, sw*labelWidth, sh*labelHeight), TextureDistance);
		GUI.DrawTexture(new Rect(sw*iconX, sh*(distanceRowY + 0.005f), sw*digitWidth, sh*digitHeight), DistanceTexture);
		GUI.DrawTexture(new Rect(sw*plusSignX, sh*(distanceRowY + 0.005f), sw*digitWidth, sh*digitHeight), ListOfNumberTextures[14]);
		
		for (var i=0;i<NumberOfDigitsInDistance;i++)
		{
			GUI.DrawTexture(new Rect(sw*(digitsStartX + (i+1)*0.019f), sh*(distanceRowY + 0.005f), sw*digitWidth, sh*digitHeight), ListOfNumberTextures[ArrayOfDigitsInDistance[i]]);
		}

		// Rating and position draw over the stars and distance rows, since they reuse starsRowY
		// and distanceRowY.
		if (ShowRatingStars)
		{
			GUI.DrawTexture(new Rect(sw*labelX, sh*starsRowY, sw*labelWidth, sh*labelHeight), TextureRating);
			GUI.DrawTexture(new Rect(sw*0.55f, sh*(starsRowY + 0.005f), sw*0.14f, sh*0.07f), ListOfRankingStarsTextures[NumberOfStars]);
		}

		if (ShowPosition)
		{
			GUI.DrawTexture(new Rect(sw*labelX, sh*distanceRowY, sw*labelWidth, sh*labelHeight), TexturePosition);
			// Shows a single digit: the position is cast to int and used directly as a texture
			// index.
			GUI.DrawTexture(new Rect(sw*0.55f, sh*(distanceRowY + 0.0065f), sw*digitWidth, sh*digitHeight), ListOfNumberTextures[(int) PositionValue]);
		}
		
		if (ShowRaceTime)
		{
			GUI.DrawTexture(new Rect(sw*labelX, sh*raceTimeRowY, sw*labelWidth, sh*labelHeight), TextureRaceTime);		
			// Lays out minutes, separator, tens of seconds, ones, separator, tenths, each 0.019 of
			// width apart; index 13 is the DoublePoint texture.
			GUI.DrawTexture(new Rect(sw*0.55f, sh*(raceTimeRowY + 0.0065f), sw*digitWidth, sh*digitHeight), ListOfNumberTextures[Minutes]);
			GUI.DrawTexture(new Rect(sw*0.569f, sh*(raceTimeRowY + 0.0065f), sw*digitWidth, sh*digitHeight), ListOfNumberTextures[13]);
			GUI.DrawTexture(new Rect(sw*0.588f, sh*(raceTimeRowY + 0.0065f), sw*digitWidth, sh*digitHeight), ListOfNumberTextures[TensOfSeconds]);
			GUI.DrawTexture(new Rect(sw*0.607f, sh*(raceTimeRowY + 0.0065f), sw*digitWidth, sh*digitHeight), ListOfNumberTextures[OnesOfSeconds]);
			GUI.DrawTexture(new Rect(sw*0.626f, sh*(raceTimeRowY + 0.0065f), sw*digitWidth, sh*digitHeight), ListOfNumberTextures[13]);
			GUI.DrawTexture(new Rect(sw*0.645f, sh*(raceTimeRowY + 0.0065f), sw*digitWidth, sh*digitHeight), ListOfNumberTextures[OneTenthOfSeconds]);
		}
		
		GUI.DrawTexture(new Rect(sw*labelX, sh*targetRowY, sw*labelWidth, sh*labelHeight), TextureTargetReached);
		GUI.DrawTexture(new Rect(sw*0.546f, sh*targetRowY, sw*(labelWidth-0.04f), sh*0.08f), ListOfResultTextures[ResultIndex]);

		GUI.DrawTexture(new Rect(sw*labelX, sh*moneyRowY, sw*labelWidth, sh*labelHeight), TextureMoneyEarned);
		
		for (var i=0;i<NumberOfDigitsInMoneyEarned;i++)
		{
			// Money digits begin at iconX rather than after a plus sign, since this row has no
			// icon.
			GUI.DrawTexture(new Rect(sw*(iconX + i*0.019f), sh*(moneyRowY + 0.01f), sw*digitWidth, sh*digitHeight), ListOfNumberTextures[ArrayOfDigitsInMoneyEarned[i]]);
		}

		float buttonWidth = 0.17f;
		float buttonHeight = 0.14f;

		if (GUI.Button(new Rect(sw*0.03f, sh*0.66f, sw*buttonWidth, sh*buttonHeight), string.Empty, StyleButtonBack))
		{
			if (PlayerPrefs.GetInt("SFX", 1) != 0) if (!ClickSoundAudioSource.isPlaying) ClickSoundAudioSource.Play();
			AdMobAndroid.hideBanner(false);

			if ((Application.isEditor)||(Application.platform != RuntimePlatform.Android)) Application.LoadLevel("SelectLevel");
				else Application.LoadLevel("SelectLevel");
		}
		
		if (GUI.Button(new Rect(sw*0.80f, sh*0.66f, sw*buttonWidth, sh*buttonHeight), string.Empty, StyleButtonAgain))
		{
			if (PlayerPrefs.GetInt("SFX", 1) != 0) if (!ClickSoundAudioSource.isPlaying) ClickSoundAudioSource.Play();
			LoadingScreenOn = true;
			// Calls InitAllImportantVariables before starting the track load; the chosen track
			// number, as a string, is the scene name.
			ImportantStaticLevelVariablesScript.InitAllImportantVariables();
			if ((Application.isEditor)||(Application.platform != RuntimePlatform.Android)) Application.LoadLevelAsync(LapTimeManagerScript.ChosenTrackNumber.ToString());
				else Application.LoadLevelAsync(LapTimeManagerScript.ChosenTrackNumber.ToString());
		}
		
		// The flag set by the again button keeps a centered loading image above the other GUI; it
		// clears on the first frame in which no level is loading.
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
		AdMobAndroid.hideBanner(false);
		
		// Expects a scene object named BackgroundImage with a GUITexture; Find returns null if
		// none exists.
		GUITextureBackgroundImage = GameObject.Find("BackgroundImage").guiTexture;
		// Must run before any OnGUI call, which indexes this list.
		InitListOfNumberTextures();
		
		// With music enabled, a playing track below its maximum volume is faded in, and a stopped
		// one is restarted at volume 0 and faded in.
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

		sw = Screen.width;
		sh = Screen.height;
		// Rect is a struct, so the inset is copied, resized to the screen and assigned back; this
		// stretches the background to fill the screen.
		Rect backgroundInset = GUITextureBackgroundImage.pixelInset;
		backgroundInset.width = sw;
		backgroundInset.height = sh;
		GUITextureBackgroundImage.pixelInset = backgroundInset;
			
		if (LapTimeManagerScript.RaceFinishedForPlayer)
		{
			// ResultIndex stays at its serialized value when the race did not finish for the
			// player.
			if (LapTimeManagerScript.LevelCompleted) ResultIndex = 1; else ResultIndex = 0;
			
			if (ResultIndex == 1)
			{
				// The default of -1 lets a first completion of track 0 be saved; a lower track
				// never overwrites a higher one.
				int HighestLevelPassed = PlayerPrefs.GetInt("HighestLevelPassed", -1);
				if (LapTimeManagerScript.ChosenTrackNumber > HighestLevelPassed) PlayerPrefs.SetInt("HighestLevelPassed", LapTimeManagerScript.ChosenTrackNumber);// SAVE HIGHEST LEVEL PASSED
			}
		}

		StarsCollected = ImportantStaticLevelVariablesScript.CounterStar;
		// The digit count is the length of the value's text; for 305 the loop below writes 5, then
		// 0, then 3 from the last slot back, giving [3, 0, 5].
		NumberOfDigitsInStarsCollected = StarsCollected.ToString().Length;
		ArrayOfDigitsInStarsCollected = new int[NumberOfDigitsInStarsCollected];
		int digitValue = (int) StarsCollected;
		
		for (int i = NumberOfDigitsInStarsCollected - 1; i >= 0; i--) 
		{	
			ArrayOfDigitsInStarsCollected[i] = digitValue % 10;
			digitValue /= 10;
		}	
		
		Distance = ImportantStaticLevelVariablesScript.CounterDistance;
		// The car can end behind the start, where the distance counter is negative; it counts as 0.
		if (Distance < 0) Distance = 0;
		NumberOfDigitsInDistance = Distance.ToString().Length;
		ArrayOfDigitsInDistance = new int[NumberOfDigitsInDistance];
		digitValue = (int) Distance;
		
		for (int i = NumberOfDigitsInDistance - 1; i >= 0; i--) 
		{	
			ArrayOfDigitsInDistance[i] = digitValue % 10;
			digitValue /= 10;
		}	

		// Both counters are read again and the distance is re-floored at 0; for 3 stars at a
		// StarValue of 10 and a distance of 120, MoneyEarned grows by 30 + 120 = 150.
		StarsCollected = ImportantStaticLevelVariablesScript.CounterStar;
		MoneyEarned = (int) (MoneyEarned + (StarsCollected*LapTimeManagerScript.StarValue));
		
		Distance = ImportantStaticLevelVariablesScript.CounterDistance;
		if (Distance < 0) Distance = 0;
		MoneyEarned = (int) (MoneyEarned + (Distance*1));

		NumberOfDigitsInMoneyEarned = MoneyEarned.ToString().Length;
		ArrayOfDigitsInMoneyEarned = new int[NumberOfDigitsInMoneyEarned];
		digitValue = MoneyEarned;
		
		for (int i = NumberOfDigitsInMoneyEarned - 1; i >= 0; i--) 
		{	
			ArrayOfDigitsInMoneyEarned[i] = digitValue % 10;
			digitValue /= 10;
		}

		// Adds the earnings to the stored total and keeps that total in MoneyNow; each Awake of
		// this scene adds once.
		int MoneyNotDividedYet = PlayerPrefs.GetInt("Money", 0);//USER PROGRESS
		MoneyNotDividedYet = MoneyNotDividedYet + MoneyEarned; 
		PlayerPrefs.SetInt("Money", MoneyNotDividedYet);//USER PROGRESS
		MoneyNow = MoneyNotDividedYet;//USER PROGRESS
		
	}
	
	public void InitListOfNumberTextures()
	{
		// Loads digits 0 to 9 from Resources under Numbers by their number, then five symbols;
		// this order fixes the indexes OnGUI uses.
		for (int i=0; i<10; i++) ListOfNumberTextures.Add((Texture2D) Resources.Load("Numbers/" + i, typeof(Texture2D)));
		ListOfNumberTextures.Add((Texture2D) Resources.Load("Numbers/SlashForward", typeof(Texture2D)));
		ListOfNumberTextures.Add((Texture2D) Resources.Load("Numbers/KaarisulkuVasen", typeof(Texture2D)));		
		ListOfNumberTextures.Add((Texture2D) Resources.Load("Numbers/KaarisulkuOikea", typeof(Texture2D)));	
		ListOfNumberTextures.Add((Texture2D) Resources.Load("Numbers/DoublePoint", typeof(Texture2D)));	
		ListOfNumberTextures.Add((Texture2D) Resources.Load("Numbers/Plus", typeof(Texture2D)));	
	}

}
