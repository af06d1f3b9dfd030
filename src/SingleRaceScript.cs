/*
 * Runs a single-race menu built with immediate-mode GUI. The player cycles through car models,
 * picks a race mode, buys or upgrades the shown car, and moves on to track selection. Awake loads
 * the chosen car, per-car lock flags, race mode and money from PlayerPrefs and splits money into
 * digits. OnGUI then redraws from those fields every frame and writes each change back to
 * PlayerPrefs as buttons are pressed. The selected race mode lives in the three mode buttons'
 * background textures, which serve both as the display and as the test for whether a click changes
 * anything. A rating window appears on some visits, counted in Awake.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class SingleRaceScript : MonoBehaviour {
	/// <summary>
	/// Screen size cached each pass; every rect is a fraction of it, e.g. at 1280 wide an x of 0.05
	/// is 64 pixels.
	/// </summary>
	private float sw;
	private float sh;
	public GUITexture GUITextureBackgroundImage;
	public Texture TextureHeaderSingleRaceImage;
	
	public GUIStyle StyleButtonLeftArrow;
	public GUIStyle StyleButtonRightArrow;
	public GUIStyle StyleButtonSelectTrack;
	public GUIStyle StyleButtonBack;
	public GUIStyle StyleButtonBuy;
	public GUIStyle StyleButtonUpgradeCar;
	public GUIStyle StyleButtonNormal;
	public GUIStyle StyleButtonTimeTrial;
	public GUIStyle StyleButtonElimination;
	
	public Texture TextureNormalOn;
	public Texture TextureNormalOff;
	public Texture TextureTimeTrialOn;
	public Texture TextureTimeTrialOff;
	public Texture TextureEliminationOn;
	public Texture TextureEliminationOff;
	
	public Texture TextureRaceMode;
	public Texture TextureMoney;
	
	public AudioSource ClickSoundAudioSource;
	
	private bool LoadingScreenOn;
	public Texture TextureLoadingScreen;
	
	/// <summary>
	/// The index of the first active entry is taken as the current car and mirrors ChosenCarIndex;
	/// lists and arrays indexed by ChosenCarIndex need at least as many entries.
	/// </summary>
	public GameObject[] ArrayOfCars;
	public int ChosenCarIndex;
	public List<Texture2D> ListOfCarPriceTextures = new List<Texture2D>();
	/// <summary>
	/// Per-car flag, 1 for locked and 0 for unlocked; it also indexes ListOfLockTextures, so that
	/// list needs entries 0 and 1.
	/// </summary>
	public int[] ArrayOfInfoAboutCarLocked;
	public List<Texture2D> ListOfLockTextures = new List<Texture2D>();
	/// <summary>
	/// Indexed by a single decimal digit, so it needs entries for 0 through 9.
	/// </summary>
	public List<Texture2D> ListOfNumberTextures = new List<Texture2D>();
	public int NumberOfDigitsInMoneyNow;
	/// <summary>
	/// Digits of Money with the most significant first, e.g. 4800 is stored as 4, 8, 0, 0.
	/// </summary>
	public int[] ArrayOfDigitsInMoneyNow;
	public int Money;
	public int[] ArrayOfCarPrices;
	public List<Texture2D> ListOfInfoTextures = new List<Texture2D>();
	/// <summary>
	/// Selects the info banner: 0 after switching cars, 1 when a locked car costs more than Money,
	/// 2 when Select track or Upgrade is pressed on a locked car, 3 when Buy is pressed on an
	/// unlocked car, 4 after a purchase.
	/// </summary>
	public int InfoTextureIndex;
	
	/// <summary>
	/// Held only by this instance, so dismissing the rating window lasts until the scene is loaded
	/// again.
	/// </summary>
	public bool RateNotNowButtonIsPressed;
	public Rect RateWindowRect;
	public GUISkin SkinRateWindow;
	public float	FontSizeBase_MoldPapa;
	public GUIStyle	StyleButtonRateInPopUpMenu;
	public GUIStyle	StyleButtonNotNowInPopUpMenu;
	/// <summary>
	/// Set to 12 in Awake; the rating window shows when the visit counter is a multiple of it.
	/// </summary>
	public int RatePoppingFrequency;
	
	public virtual void OnGUI ()
	{
		sw = Screen.width;
		sh = Screen.height;
		
		// Rect is a value type, so the inset is read, changed and assigned back; doing it each
		// pass makes the background follow resolution changes.
		Rect backgroundInset = GUITextureBackgroundImage.pixelInset;
		backgroundInset.width = sw;
		GUITextureBackgroundImage.pixelInset = backgroundInset;
		backgroundInset = GUITextureBackgroundImage.pixelInset;
		backgroundInset.height = sh;
		GUITextureBackgroundImage.pixelInset = backgroundInset;
		
		//Header
		GUI.DrawTexture(new Rect(sw * 0.325f, sh * 0, sw * 0.36f, sh * 0.17f), TextureHeaderSingleRaceImage);
		
		//Other info
		GUI.DrawTexture(new Rect(sw * 0.07f, sh * 0.11f, sw * 0.32f, sh * 0.07f), TextureRaceMode);
		GUI.DrawTexture(new Rect(sw * 0.70f, sh * 0.11f, sw * 0.32f, sh * 0.07f), TextureMoney);
		
		//Money amount
		int i;
		for (i = 0; i < NumberOfDigitsInMoneyNow; i += 1)
		{
			// Digit i starts at 0.8 + 0.014·i of the width, e.g. 0.8, 0.814 and 0.828 for three
			// digits.
			GUI.DrawTexture(new Rect(sw * ((0.8f) + (i * 0.014f)), sh * 0.115f, sw * 0.03f, sh * 0.06f), ListOfNumberTextures[ArrayOfDigitsInMoneyNow[i]]);
		}
		
		//Car price
		GUI.DrawTexture(new Rect(sw * 0.385f, sh * 0.70f, sw * 0.32f, sh * 0.07f), ListOfCarPriceTextures[ChosenCarIndex]);
		
		//Car info
		GUI.DrawTexture(new Rect(sw * 0.391f, sh * 0.60f, sw * 0.70f, sh * 0.07f), ListOfInfoTextures[InfoTextureIndex]);
		
		//RACE MODE
		float raceModeButtonWidth = 0.25f;
		float raceModeButtonHeight = 0.16f;
		//NORMAL
		if (GUI.Button(new Rect(sw * 0.05f, sh * 0.15f, sw * raceModeButtonWidth, sh * raceModeButtonHeight), "", StyleButtonNormal))
		{
			if (PlayerPrefs.GetInt("SFX", 1) != 0 && !ClickSoundAudioSource.isPlaying)
			{
				ClickSoundAudioSource.Play();
			}
			
			// An already selected mode does nothing beyond the click sound; if the background
			// matches neither texture, nothing changes either.
			if (StyleButtonNormal.normal.background == TextureNormalOn)
			{
				
			}
			else if (StyleButtonNormal.normal.background == TextureNormalOff)
			{				
				// Turns the other two modes off first, so exactly one button shows as on.
				StyleButtonTimeTrial.normal.background = (Texture2D)TextureTimeTrialOff;
				StyleButtonElimination.normal.background = (Texture2D)TextureEliminationOff;
				
				StyleButtonNormal.normal.background = (Texture2D)TextureNormalOn;
				// Saved at once, so the choice holds across scenes and restarts.
				PlayerPrefs.SetInt("RaceMode", RaceModeType.Normal);
			}
		}
		
		//TIME TRIAL
		if (GUI.Button(new Rect(sw * 0.05f, sh * 0.26f, sw * raceModeButtonWidth, sh * raceModeButtonHeight), "", StyleButtonTimeTrial))
		{
			if (PlayerPrefs.GetInt("SFX", 1) != 0 && !ClickSoundAudioSource.isPlaying)
			{
				ClickSoundAudioSource.Play();
			}
			
			if (StyleButtonTimeTrial.normal.background == TextureTimeTrialOn)
			{
				
			}
			else if (StyleButtonTimeTrial.normal.background == TextureTimeTrialOff)
			{
				StyleButtonNormal.normal.background = (Texture2D)TextureNormalOff;
				StyleButtonElimination.normal.background = (Texture2D)TextureEliminationOff;
				
				StyleButtonTimeTrial.normal.background = (Texture2D)TextureTimeTrialOn;
				PlayerPrefs.SetInt("RaceMode", RaceModeType.TimeTrial);
			}
		}
		
		//ELIMINATION
		if (GUI.Button(new Rect(sw * 0.05f, sh * 0.37f, sw * raceModeButtonWidth, sh * raceModeButtonHeight), "", StyleButtonElimination))
		{
			if (PlayerPrefs.GetInt("SFX", 1) != 0 && !ClickSoundAudioSource.isPlaying)
			{
				ClickSoundAudioSource.Play();
			}
			
			if (StyleButtonElimination.normal.background == TextureEliminationOn)
			{
				
			}
			else if (StyleButtonElimination.normal.background == TextureEliminationOff)
			{
				StyleButtonNormal.normal.background = (Texture2D)TextureNormalOff;
				StyleButtonTimeTrial.normal.background = (Texture2D)TextureTimeTrialOff;
				
				StyleButtonElimination.normal.background = (Texture2D)TextureEliminationOn;
				PlayerPrefs.SetInt("RaceMode", RaceModeType.Elimination);
			}
		}
		
		//Car Lock
		GUI.DrawTexture(new Rect(sw * 0.615f, sh * 0.20f, sw * 0.05f, sh * 0.085f), ListOfLockTextures[ArrayOfInfoAboutCarLocked[ChosenCarIndex]]);
		
		//Select track
		if (GUI.Button(new Rect(sw * 0.05f, sh * 0.53f, sw * raceModeButtonWidth, sh * raceModeButtonHeight), "", StyleButtonSelectTrack))
		{
			if (PlayerPrefs.GetInt("SFX", 1) != 0 && !ClickSoundAudioSource.isPlaying)
			{
				ClickSoundAudioSource.Play();
			}
			
			//Is current car available, if not, don't load
			if (ArrayOfInfoAboutCarLocked[ChosenCarIndex] == 1)
			{
				InfoTextureIndex = 2;
			}
			else
			{
				// Set before loading so the overlay block further down in this same pass draws the
				// loading screen.
				LoadingScreenOn = true;
				Application.LoadLevel("SelectTrack");
			}
		}
		
		//Back
		if (GUI.Button(new Rect(sw * 0.05f, sh * 0.66f, sw * raceModeButtonWidth, sh * raceModeButtonHeight), "", StyleButtonBack))
		{
			if (PlayerPrefs.GetInt("SFX", 1) != 0 && !ClickSoundAudioSource.isPlaying)
			{
				ClickSoundAudioSource.Play();
			}
			
			Application.LoadLevel("SelectRaceType");
		}
		
		//Buttons			
		float raceDisplayButtonWidth = 0.14f;
		float raceDisplayButtonHeight = 0.16f;		
		//Left arrow
		if (GUI.Button(new Rect(sw * 0.35f, sh * 0.36f, sw * raceDisplayButtonWidth, sh * raceDisplayButtonHeight), "", StyleButtonLeftArrow))
		{
			if (PlayerPrefs.GetInt("SFX", 1) != 0 && !ClickSoundAudioSource.isPlaying)
			{
				ClickSoundAudioSource.Play();
			}
			
			InfoTextureIndex = 0;
			ShowNextCarObjectOnTheLeft();
		}
		
		//Right arrow
		if (GUI.Button(new Rect(sw * 0.8f, sh * 0.36f, sw * raceDisplayButtonWidth, sh * raceDisplayButtonHeight), "", StyleButtonRightArrow))
		{
			if (PlayerPrefs.GetInt("SFX", 1) != 0 && !ClickSoundAudioSource.isPlaying)
			{
				ClickSoundAudioSource.Play();
			}
			
			InfoTextureIndex = 0;
			ShowNextCarObjectOnTheRight();
		}
		
		//Upgrade
		if (GUI.Button(new Rect(sw * 0.63f, sh * 0.66f, sw * 0.17f, sh * 0.15f), "", StyleButtonUpgradeCar))
		{
			if (PlayerPrefs.GetInt("SFX", 1) != 0 && !ClickSoundAudioSource.isPlaying)
			{
				ClickSoundAudioSource.Play();
			}
			
			// Only an unlocked car opens Upgrades; any other flag value does nothing.
			if (ArrayOfInfoAboutCarLocked[ChosenCarIndex] == 1)
			{
				InfoTextureIndex = 2;
			}
			else if (ArrayOfInfoAboutCarLocked[ChosenCarIndex] == 0)
			{
				Application.LoadLevel("Upgrades");
			}		
		}
		
		//Buy
		if (GUI.Button(new Rect(sw * 0.80f, sh * 0.66f, sw * 0.15f, sh * 0.15f), "", StyleButtonBuy))
		{
			if (PlayerPrefs.GetInt("SFX", 1) != 0 && !ClickSoundAudioSource.isPlaying)
			{
				ClickSoundAudioSource.Play();
			}
			
			// Buy has three cases: already owned, too little money, or a purchase that unlocks the
			// car.
			if (ArrayOfInfoAboutCarLocked[ChosenCarIndex] == 0)
			{
				InfoTextureIndex = 3;
			}
			else if (ArrayOfInfoAboutCarLocked[ChosenCarIndex] == 1 && Money < ArrayOfCarPrices[ChosenCarIndex])
			{
				InfoTextureIndex = 1;
			}
			else if (ArrayOfInfoAboutCarLocked[ChosenCarIndex] == 1 && Money >= ArrayOfCarPrices[ChosenCarIndex])
			{
				ArrayOfInfoAboutCarLocked[ChosenCarIndex] = 0;
				// Saved per car under "Car" + index + "Locked", the same key Awake reads.
				PlayerPrefs.SetInt("Car" + ChosenCarIndex + "Locked", 0);
				
				// The balance is read from PlayerPrefs, not the field, then reduced, e.g. 12000 −
				// 7200 gives 4800.
				Money = PlayerPrefs.GetInt("Money", 0) - ArrayOfCarPrices[ChosenCarIndex];
				PlayerPrefs.SetInt("Money", Money);
				
				var tempMoney = Money;
				// The string length gives the digit count, e.g. 4800 has 4.
				NumberOfDigitsInMoneyNow = tempMoney.ToString().Length;
				ArrayOfDigitsInMoneyNow = new int[NumberOfDigitsInMoneyNow];
				
				// Fills from the last slot using the remainder by 10: 4800 gives slot 3 = 0, slot
				// 2 = 0, slot 1 = 8, slot 0 = 4.
				for (i = NumberOfDigitsInMoneyNow - 1; i >= 0; i -= 1)
				{
					ArrayOfDigitsInMoneyNow[i] = tempMoney % 10;
					tempMoney /= 10;
				}
				
				InfoTextureIndex = 4;
			}		
		}
		
	//RateWindow
	if (	
			RateNotNowButtonIsPressed == false
			&&
			PlayerPrefs.GetInt("RateButtonIsPressed", 0) == 0 
			&&
			(PlayerPrefs.GetInt("SingleRaceMenuShownCounter", 0) % RatePoppingFrequency) == 0)	
	{
		//Disables pop-up pestering for the first time
		if (PlayerPrefs.GetInt("SingleRaceMenuShownCounter", 0) != 0)
		{
			// Width is 0.4 of the screen with its left edge 0.21 left of centre, e.g. at 1000 wide
			// it spans 290 to 690.
			RateWindowRect = new Rect(
								(sw / 2) - (sw * 0.21f), 
								(sh / 2) - (sh * 0.3f), 
								sw * 0.4f, 
								sh * 0.58f);
			// The returned rect is kept so DrawRateWindow sizes its contents from the current
			// window.
			RateWindowRect = GUI.Window(0, RateWindowRect,
										(int id) => 
										{
											DrawRateWindow();
										}, "", SkinRateWindow.window);
		}
	}		
	
	//loading
	if (LoadingScreenOn)
		{
			// A lower depth draws this box above other GUI.
			GUI.depth = -10;
			GUI.Box(new Rect((Screen.width - TextureLoadingScreen.width) / 2, (Screen.height - TextureLoadingScreen.height) / 2, TextureLoadingScreen.width, TextureLoadingScreen.height), TextureLoadingScreen);
		}
		
		
	// The flag is cleared whenever no level load is in progress.
	if (!Application.isLoadingLevel)
		{
			LoadingScreenOn = false;
		}
		
		
	}		//GUI END
	
	/// <summary>
	/// Draws inside the window, so coordinates are relative to RateWindowRect rather than the
	/// screen.
	/// </summary>
	public virtual void DrawRateWindow()
	{
		float defaultWidth = 800;
		// Float division, so fonts scale with width from the 800-pixel base, e.g. 1600 wide
		// doubles a base of 20 to 40.
		float widthMultiplier = (Screen.width / defaultWidth);
	
		SkinRateWindow.label.alignment = TextAnchor.UpperCenter;
		
		// Padding scales with the window, e.g. a 400-wide window gets top 12, left 40 and right
		// 48.
		SkinRateWindow.label.padding.top = (int)((RateWindowRect.width) * 0.03f);
		SkinRateWindow.label.padding.left = (int)((RateWindowRect.width) * 0.1f);
		SkinRateWindow.label.padding.right = (int)((RateWindowRect.width) * 0.12f);
		SkinRateWindow.label.fontSize = (int)(FontSizeBase_MoldPapa * widthMultiplier);
		
		string LabelText = "If you like the game, show us some support and rate it!";

		GUI.Label(new Rect(0, 
						   (RateWindowRect.height * 0.08f),
						   (RateWindowRect.width), 
						   (RateWindowRect.height)), 
						   LabelText, 
						   SkinRateWindow.label);

		// Rate sits left of centre at 0.14 of the window width and Not now at 0.51; each is 0.35
		// wide with a gap of 0.02 between them.
		if (GUI.Button(new Rect((RateWindowRect.width * 0.5f) - ((RateWindowRect.width * 0.35f) / 1) - (RateWindowRect.width) * 0.01f, 
						(RateWindowRect.height * 0.65f), 
						(RateWindowRect.width * 0.35f), 
						(RateWindowRect.height * 0.25f)), "", StyleButtonRateInPopUpMenu))
		{
			if (PlayerPrefs.GetInt("SFX", 1) != 0 && !ClickSoundAudioSource.isPlaying)
			{
				ClickSoundAudioSource.Play();
			}
			
			// Stored permanently, so OnGUI never shows the window again and Awake stops counting
			// visits.
			PlayerPrefs.SetInt("RateButtonIsPressed", 1);
			Application.OpenURL("market://details?id=com.telnevo.racingrc");			
		}
		
		if (GUI.Button(new Rect((RateWindowRect.width * 0.5f) + (RateWindowRect.width) * 0.01f, 
						(RateWindowRect.height * 0.65f), 
						(RateWindowRect.width * 0.35f), 
						(RateWindowRect.height * 0.25f)), "", StyleButtonNotNowInPopUpMenu))
		{
			if (PlayerPrefs.GetInt("SFX", 1) != 0 && !ClickSoundAudioSource.isPlaying)
			{
				ClickSoundAudioSource.Play();
			}
			// Hides the window for the rest of this visit only.
			RateNotNowButtonIsPressed = true;				
		}						
	}
	
	
	public virtual void Awake ()
	{		
		// Must be set before any GUI pass, since OnGUI takes the counter modulo this value.
		RatePoppingFrequency = 12;
		if (PlayerPrefs.GetInt("RateButtonIsPressed", 0) == 0)
		{		
			// Counts one visit per scene load until the player has pressed Rate.
			PlayerPrefs.SetInt("SingleRaceMenuShownCounter", PlayerPrefs.GetInt("SingleRaceMenuShownCounter", 0) + 1);
		}
	
		sw = Screen.width;
		sh = Screen.height;
		
		
		// Music plays only if the MusicOn setting is on and a jukebox instance exists.
		if (PlayerPrefs.GetInt("MusicOn", 1) != 0 && JukeboxScript.instance != null)
		{
			JukeboxScript.instance.Play();
			if (JukeboxScript.instance.AudioSourceMenuBackgroundMusic.isPlaying == true)
			{
				if (JukeboxScript.instance.AudioSourceMenuBackgroundMusic.volume < JukeboxScript.instance.MaxBackgroundMusicVolume)
				{					
					// Runs on this object, so the fade is tied to this menu's lifetime.
					StartCoroutine(JukeboxScript.instance.FadeMenuBackgroundMusicIn());
				}				
			}
		}
		
		Rect backgroundInset = GUITextureBackgroundImage.pixelInset;
		backgroundInset.width = sw;
		GUITextureBackgroundImage.pixelInset = backgroundInset;
		backgroundInset = GUITextureBackgroundImage.pixelInset;
		backgroundInset.height = sh;
		GUITextureBackgroundImage.pixelInset = backgroundInset;
		
		FontSizeBase_MoldPapa = 20;
		
		// Prices are indexed by car index, so only four cars can be bought without going out of
		// range.
		ArrayOfCarPrices = new int[4];
		ArrayOfCarPrices[0] = 7200;	//inno
		ArrayOfCarPrices[1] = 8900;	//team
		ArrayOfCarPrices[2] = 10300;	//avett
		ArrayOfCarPrices[3] = 11700;	//vail
		
		ChosenCarIndex = PlayerPrefs.GetInt("ChosenCar", 0);
		// If another car is also active in the scene, the arrow methods treat the lower index as
		// current.
		ArrayOfCars[ChosenCarIndex].SetActive(true);		
		
		// Car 0 is always unlocked; every other car defaults to locked (1) until bought.
		PlayerPrefs.SetInt("Car0Locked", 0);
		
		ArrayOfInfoAboutCarLocked = new int[ArrayOfCars.Length];
		int i;
		for (i = 0; i < ArrayOfCars.Length; i += 1)
		{
			ArrayOfInfoAboutCarLocked[i] = PlayerPrefs.GetInt("Car" + (i) + "Locked", 1);
		}	

		int tempRaceMode = PlayerPrefs.GetInt("RaceMode", RaceModeType.Normal);
		// A stored value matching no mode leaves the button backgrounds as they were.
		if (tempRaceMode == RaceModeType.Normal)
		{
			StyleButtonNormal.normal.background = (Texture2D)TextureNormalOn;
		
			StyleButtonTimeTrial.normal.background = (Texture2D)TextureTimeTrialOff;
			StyleButtonElimination.normal.background = (Texture2D)TextureEliminationOff;
		}
		else if (tempRaceMode == RaceModeType.TimeTrial)
		{
			StyleButtonNormal.normal.background = (Texture2D)TextureNormalOff;
			
			StyleButtonTimeTrial.normal.background = (Texture2D)TextureTimeTrialOn;
			StyleButtonElimination.normal.background = (Texture2D)TextureEliminationOff;
		}
		else if (tempRaceMode == RaceModeType.Elimination)
		{
			StyleButtonNormal.normal.background = (Texture2D)TextureNormalOff;
			
			StyleButtonTimeTrial.normal.background = (Texture2D)TextureTimeTrialOff;
			StyleButtonElimination.normal.background = (Texture2D)TextureEliminationOn;
		}
		
		var tempMoney = PlayerPrefs.GetInt("Money", 0);
		Money = tempMoney;
		// A balance of 0 gives "0", so there is one digit and it is 0.
		NumberOfDigitsInMoneyNow = tempMoney.ToString().Length;
		ArrayOfDigitsInMoneyNow = new int[NumberOfDigitsInMoneyNow];
		
		for (i = NumberOfDigitsInMoneyNow - 1; i >= 0; i -= 1)
		{
			ArrayOfDigitsInMoneyNow[i] = tempMoney % 10;
			tempMoney /= 10;
		}		
	}	//Awake END
	
	/// <summary>
	/// Deactivates the first active car and activates the previous one, wrapping around. With four
	/// cars, 2 becomes 1 and 0 becomes 3. If no car is active, the index stays 0 and the last car
	/// is shown.
	/// </summary>
	public virtual void ShowNextCarObjectOnTheLeft()
	{
		int currentObjectIndex = 0;
		int i;
		for (i = 0; i < ArrayOfCars.Length; i += 1)
		{
			if (ArrayOfCars[i].activeInHierarchy == true)
			{
				currentObjectIndex = i;
				ArrayOfCars[currentObjectIndex].SetActive(false);
				break;
			}
		}
		
		if (currentObjectIndex == 0)
		{
			currentObjectIndex = ArrayOfCars.Length - 1;
			ArrayOfCars[currentObjectIndex].SetActive(true);
		}
		else
		{
			currentObjectIndex -= 1;
			ArrayOfCars[currentObjectIndex].SetActive(true);
		}
		
		// Saved so Awake shows the same car next time.
		PlayerPrefs.SetInt("ChosenCar", currentObjectIndex);
		ChosenCarIndex = currentObjectIndex;
	}
	
	/// <summary>
	/// Deactivates the first active car and activates the next one, wrapping around. With four
	/// cars, 1 becomes 2 and 3 becomes 0. If no car is active, car 1 is shown.
	/// </summary>
	public virtual void ShowNextCarObjectOnTheRight()
	{
		int currentObjectIndex = 0;
		int i;
		for (i = 0; i < ArrayOfCars.Length; i += 1)
		{
			if (ArrayOfCars[i].activeInHierarchy == true)
			{
				currentObjectIndex = i;
				ArrayOfCars[currentObjectIndex].SetActive(false);
				break;
			}
		}
		
		if (currentObjectIndex == ArrayOfCars.Length - 1)
		{
			currentObjectIndex = 0;
			ArrayOfCars[currentObjectIndex].SetActive(true);
		}
		else
		{
			currentObjectIndex += 1;
			ArrayOfCars[currentObjectIndex].SetActive(true);
		}
		
		PlayerPrefs.SetInt("ChosenCar", currentObjectIndex);
		ChosenCarIndex = currentObjectIndex;
	}	
}
