/*
 * Runs the career garage menu. Awake loads car prices, the saved chosen car, a lock flag for each
 * car and the money from PlayerPrefs, and starts or fades in the shared menu music. OnGUI then
 * draws the header, money digits, info board and buttons on each GUI pass and reacts to clicks.
 * The arrow buttons change which car GameObject is active and save the choice under "ChosenCar",
 * while Continue, Upgrade and Buy act on ChosenCarIndex through ArrayOfInfoAboutCarLocked. Money
 * is drawn as digit sprites, so any change to Money must also rebuild NumberOfDigitsInMoneyNow and
 * ArrayOfDigitsInMoneyNow, as Awake and the purchase branch both do.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class CareerScript : MonoBehaviour
{
	private float sw;

	private float sh;

	public GUITexture GUITextureBackgroundImage;

	public Texture TextureHeaderCareerImage;

	public GUIStyle StyleButtonLeftArrow;

	public GUIStyle StyleButtonRightArrow;

	public GUIStyle StyleButtonSelectTrack;

	public GUIStyle StyleButtonContinue;

	public GUIStyle StyleButtonBack;

	public GUIStyle StyleButtonBuy;

	public GUIStyle StyleButtonUpgradeCar;

	public Texture CareerInfoBoardTexture;

	public AudioSource ClickSoundAudioSource;

	/// <summary>
	/// Lock flag for each car, one entry per ArrayOfCars element: 1 means locked and 0 unlocked.
	/// OnGUI also uses the flag directly as an index into ListOfLockTextures, so that list needs at
	/// least two entries.
	/// </summary>
	public int[] ArrayOfInfoAboutCarLocked;

	public List<Texture2D> ListOfLockTextures = new List<Texture2D>();

	public Texture TextureMoney;

	public int Money;

	public List<Texture2D> ListOfNumberTextures = new List<Texture2D>();

	/// <summary>
	/// Digits of Money, most significant first, each used as an index into ListOfNumberTextures;
	/// for example 7200 gives a length of 4 and the digits 7,2,0,0.
	/// </summary>
	public int NumberOfDigitsInMoneyNow;

	public int[] ArrayOfDigitsInMoneyNow;

	public List<Texture2D> ListOfCarPriceTextures = new List<Texture2D>();

	/// <summary>
	/// Filled in Awake with four prices and indexed by ChosenCarIndex, so it needs an entry for
	/// each car that can be bought.
	/// </summary>
	public int[] ArrayOfCarPrices;

	public List<Texture2D> ListOfInfoTextures = new List<Texture2D>();

	/// <summary>
	/// Set by the button handlers: 0 after an arrow press, 1 when a locked car costs more than
	/// Money, 2 when Continue or Upgrade is pressed on a locked car, 3 when Buy is pressed on an
	/// unlocked car, and 4 after a purchase.
	/// </summary>
	public int InfoTextureIndex;

	/// <summary>
	/// Set just before a level load so the loading texture is drawn over the menu, and cleared on
	/// any pass where Application.isLoadingLevel is false.
	/// </summary>
	private bool LoadingScreenOn;

	public Texture TextureLoadingScreen;

	public GameObject[] ArrayOfCars;

	public int ChosenCarIndex;

	public void Main()
	{
	}

	/// <summary>
	/// Immediate-mode GUI that can run several times per frame. It redraws everything at positions
	/// given as fractions of sw and sh, so the layout scales with the resolution, and it handles
	/// button clicks in the same pass.
	/// </summary>
	public virtual void OnGUI()
	{
		sw = Screen.width;
		sh = Screen.height;
		// Rect is a struct, so the inset is copied, edited and assigned back in order to stretch
		// the background over the whole screen on each pass.
		Rect backgroundInset = GUITextureBackgroundImage.pixelInset;
		backgroundInset.width = sw;
		GUITextureBackgroundImage.pixelInset = backgroundInset;
		backgroundInset = GUITextureBackgroundImage.pixelInset;
		backgroundInset.height = sh;
		GUITextureBackgroundImage.pixelInset = backgroundInset;
		GUI.DrawTexture(new Rect(sw * 0.325f, sh * 0f, sw * 0.36f, sh * 0.17f), TextureHeaderCareerImage);
		GUI.DrawTexture(new Rect(sw * 0.7f, sh * 0.11f, sw * 0.32f, sh * 0.07f), TextureMoney);
		// Each digit sits 0.014 of the screen width to the right of the previous one, starting at
		// 0.8. On a 1000-pixel-wide screen, 7200 draws its digits at x 800, 814, 828 and 842.
		for (int i = 0; i < NumberOfDigitsInMoneyNow; i++)
		{
			GUI.DrawTexture(new Rect(sw * (0.8f + i * 0.014f), sh * 0.115f, sw * 0.03f, sh * 0.06f), ListOfNumberTextures[ArrayOfDigitsInMoneyNow[i]]);
		}
		GUI.DrawTexture(new Rect(sw * 0.06f, sh * 0.15f, sw * 0.3f, sh * 0.5f), CareerInfoBoardTexture);
		GUI.DrawTexture(new Rect(sw * 0.385f, sh * 0.7f, sw * 0.32f, sh * 0.07f), ListOfCarPriceTextures[ChosenCarIndex]);
		GUI.DrawTexture(new Rect(sw * 0.391f, sh * 0.6f, sw * 0.7f, sh * 0.07f), ListOfInfoTextures[InfoTextureIndex]);
		float buttonWidth = 0.25f;
		float buttonHeight = 0.16f;
		GUI.DrawTexture(new Rect(sw * 0.615f, sh * 0.2f, sw * 0.05f, sh * 0.085f), ListOfLockTextures[ArrayOfInfoAboutCarLocked[ChosenCarIndex]]);
		if (GUI.Button(new Rect(sw * 0.05f, sh * 0.53f, sw * buttonWidth, sh * buttonHeight), string.Empty, StyleButtonContinue))
		{
			// The click sound plays only when the "SFX" preference is not 0 (on by default) and
			// the previous click sound has finished, so rapid clicks do not restart it.
			if (PlayerPrefs.GetInt("SFX", 1) != 0 && !ClickSoundAudioSource.isPlaying)
			{
				ClickSoundAudioSource.Play();
			}
			// Only an unlocked car moves on to track selection; a locked car just changes the info
			// message.
			if (ArrayOfInfoAboutCarLocked[ChosenCarIndex] == 1)
			{
				InfoTextureIndex = 2;
			}
			else
			{
				LoadingScreenOn = true;
				Application.LoadLevel("SelectCareerLevel");
			}
		}
		if (GUI.Button(new Rect(sw * 0.05f, sh * 0.66f, sw * buttonWidth, sh * buttonHeight), string.Empty, StyleButtonBack))
		{
			if (PlayerPrefs.GetInt("SFX", 1) != 0 && !ClickSoundAudioSource.isPlaying)
			{
				ClickSoundAudioSource.Play();
			}
			Application.LoadLevel("SelectRaceType");
		}
		float arrowWidth = 0.14f;
		float arrowHeight = 0.16f;
		if (GUI.Button(new Rect(sw * 0.35f, sh * 0.36f, sw * arrowWidth, sh * arrowHeight), string.Empty, StyleButtonLeftArrow))
		{
			if (PlayerPrefs.GetInt("SFX", 1) != 0 && !ClickSoundAudioSource.isPlaying)
			{
				ClickSoundAudioSource.Play();
			}
			// Resetting to 0 clears any earlier purchase or warning message when the shown car
			// changes.
			InfoTextureIndex = 0;
			ShowNextCarObjectOnTheLeft();
		}
		if (GUI.Button(new Rect(sw * 0.8f, sh * 0.36f, sw * arrowWidth, sh * arrowHeight), string.Empty, StyleButtonRightArrow))
		{
			if (PlayerPrefs.GetInt("SFX", 1) != 0 && !ClickSoundAudioSource.isPlaying)
			{
				ClickSoundAudioSource.Play();
			}
			InfoTextureIndex = 0;
			ShowNextCarObjectOnTheRight();
		}
		if (GUI.Button(new Rect(sw * 0.63f, sh * 0.66f, sw * 0.17f, sh * 0.15f), string.Empty, StyleButtonUpgradeCar))
		{
			if (PlayerPrefs.GetInt("SFX", 1) != 0 && !ClickSoundAudioSource.isPlaying)
			{
				ClickSoundAudioSource.Play();
			}
			if (ArrayOfInfoAboutCarLocked[ChosenCarIndex] == 1)
			{
				InfoTextureIndex = 2;
			}
			else if (ArrayOfInfoAboutCarLocked[ChosenCarIndex] == 0)
			{
				Application.LoadLevel("Upgrades");
			}
		}
		if (GUI.Button(new Rect(sw * 0.8f, sh * 0.66f, sw * 0.15f, sh * 0.15f), string.Empty, StyleButtonBuy))
		{
			if (PlayerPrefs.GetInt("SFX", 1) != 0 && !ClickSoundAudioSource.isPlaying)
			{
				ClickSoundAudioSource.Play();
			}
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
				// Purchase: the car is unlocked in memory and in PlayerPrefs, then the price is
				// taken from the stored money rather than from the Money field. For example, 10000
				// stored minus 7200 leaves 2800, shown as the digits 2,8,0,0.
				ArrayOfInfoAboutCarLocked[ChosenCarIndex] = 0;
				PlayerPrefs.SetInt("Car" + ChosenCarIndex + "Locked", 0);
				int money = PlayerPrefs.GetInt("Money", 0);
				money -= ArrayOfCarPrices[ChosenCarIndex];
				Money = money;
				PlayerPrefs.SetInt("Money", Money);
				NumberOfDigitsInMoneyNow = money.ToString().Length;
				ArrayOfDigitsInMoneyNow = new int[NumberOfDigitsInMoneyNow];
				for (int digitIndex = NumberOfDigitsInMoneyNow - 1; digitIndex >= 0; digitIndex--)
				{
					ArrayOfDigitsInMoneyNow[digitIndex] = money % 10;
					money /= 10;
				}
				InfoTextureIndex = 4;
			}
		}
		// The loading texture is centred using its own pixel size, and the lower GUI.depth draws
		// it above the rest of the GUI.
		if (LoadingScreenOn)
		{
			GUI.depth = -10;
			GUI.Box(new Rect((Screen.width - TextureLoadingScreen.width) / 2, (Screen.height - TextureLoadingScreen.height) / 2, TextureLoadingScreen.width, TextureLoadingScreen.height), TextureLoadingScreen);
		}
		if (!Application.isLoadingLevel)
		{
			LoadingScreenOn = false;
		}
	}

	/// <summary>
	/// Runs before any OnGUI call, so every array that OnGUI indexes is filled before drawing
	/// starts.
	/// </summary>
	public virtual void Awake()
	{
		sw = Screen.width;
		sh = Screen.height;
		// Music runs only when the "MusicOn" preference is on and a jukebox instance exists. Music
		// that is already playing below the maximum volume is faded up, and silent music is
		// started at volume 0 and then faded in.
		if (PlayerPrefs.GetInt("MusicOn", 1) != 0 && JukeboxScript.instance != null)
		{
			if (JukeboxScript.instance.AudioSourceMenuBackgroundMusic.isPlaying == true && JukeboxScript.instance.AudioSourceMenuBackgroundMusic.volume < JukeboxScript.instance.MaxBackgroundMusicVolume)
			{
				StartCoroutine_Auto(JukeboxScript.instance.FadeMenuBackgroundMusicIn());
			}
			if (!JukeboxScript.instance.AudioSourceMenuBackgroundMusic.isPlaying)
			{
				JukeboxScript.instance.Play();
				JukeboxScript.instance.AudioSourceMenuBackgroundMusic.volume = 0f;
				StartCoroutine_Auto(JukeboxScript.instance.FadeMenuBackgroundMusicIn());
			}
		}
		Rect backgroundInset = GUITextureBackgroundImage.pixelInset;
		backgroundInset.width = sw;
		GUITextureBackgroundImage.pixelInset = backgroundInset;
		backgroundInset = GUITextureBackgroundImage.pixelInset;
		backgroundInset.height = sh;
		GUITextureBackgroundImage.pixelInset = backgroundInset;
		ArrayOfCarPrices = new int[4];
		ArrayOfCarPrices[0] = 7200;
		ArrayOfCarPrices[1] = 8900;
		ArrayOfCarPrices[2] = 10300;
		ArrayOfCarPrices[3] = 11700;
		// The saved index must lie within ArrayOfCars. Only that car is activated here, and the
		// arrow methods later find it through activeInHierarchy.
		ChosenCarIndex = PlayerPrefs.GetInt("ChosenCar", 0);
		ArrayOfCars[ChosenCarIndex].SetActive(true);
		// Written before the read loop so the first car always reads as unlocked; every other car
		// defaults to 1, locked, until it is bought.
		PlayerPrefs.SetInt("Car0Locked", 0);
		ArrayOfInfoAboutCarLocked = new int[ArrayOfCars.Length];
		for (int i = 0; i < ArrayOfCars.Length; i++)
		{
			ArrayOfInfoAboutCarLocked[i] = PlayerPrefs.GetInt("Car" + i + "Locked", 1);
		}
		int money = PlayerPrefs.GetInt("Money", 0);
		Money = money;
		NumberOfDigitsInMoneyNow = money.ToString().Length;
		ArrayOfDigitsInMoneyNow = new int[NumberOfDigitsInMoneyNow];
		for (int digitIndex = NumberOfDigitsInMoneyNow - 1; digitIndex >= 0; digitIndex--)
		{
			ArrayOfDigitsInMoneyNow[digitIndex] = money % 10;
			money /= 10;
		}
	}

	/// <summary>
	/// Finds the first active car, hides it and activates the one before it, wrapping from index 0
	/// to the last car. If no car is active, carIndex stays 0, so the last car is activated. The
	/// result is saved under "ChosenCar" and copied to ChosenCarIndex.
	/// </summary>
	public virtual void ShowNextCarObjectOnTheLeft()
	{
		int carIndex = 0;
		for (int i = 0; i < ArrayOfCars.Length; i++)
		{
			if (ArrayOfCars[i].activeInHierarchy == true)
			{
				carIndex = i;
				ArrayOfCars[carIndex].SetActive(false);
				break;
			}
		}
		if (carIndex == 0)
		{
			carIndex = ArrayOfCars.Length - 1;
			ArrayOfCars[carIndex].SetActive(true);
		}
		else
		{
			carIndex--;
			ArrayOfCars[carIndex].SetActive(true);
		}
		PlayerPrefs.SetInt("ChosenCar", carIndex);
		ChosenCarIndex = carIndex;
	}

	/// <summary>
	/// Works like the left version but steps forward, wrapping from the last car to 0; with four
	/// cars, 3 becomes 0. If no car is active and there is more than one car, car 1 is activated.
	/// </summary>
	public virtual void ShowNextCarObjectOnTheRight()
	{
		int carIndex = 0;
		for (int i = 0; i < ArrayOfCars.Length; i++)
		{
			if (ArrayOfCars[i].activeInHierarchy == true)
			{
				carIndex = i;
				ArrayOfCars[carIndex].SetActive(false);
				break;
			}
		}
		if (carIndex == ArrayOfCars.Length - 1)
		{
			carIndex = 0;
			ArrayOfCars[carIndex].SetActive(true);
		}
		else
		{
			carIndex++;
			ArrayOfCars[carIndex].SetActive(true);
		}
		PlayerPrefs.SetInt("ChosenCar", carIndex);
		ChosenCarIndex = carIndex;
	}
}
