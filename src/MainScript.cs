/*
 * Draws the main menu every frame with immediate-mode GUI: a background, four buttons (play, rate,
 * credits, quit), a credits window, a loading overlay and two animated promo tiles. Each button
 * plays a click sound when SFX is on before it acts. Awake creates the bottom banner ad and
 * requests an interstitial once per process through a static flag. It also fills the first promo
 * link list and starts or fades in menu music. OnGUI starts short coroutines, and their Called
 * flags keep only one of each running; the coroutines advance each tile's image index every few
 * seconds and set the wobble angle that OnGUI applies around each tile's centre.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MainScript : MonoBehaviour
{
	/// <summary>
	/// Screen width and height in pixels, refreshed at the top of each OnGUI call so that every
	/// rectangle is a fraction of the current screen; on an 800-pixel-wide screen, sw*0.15f gives a
	/// 120-pixel button.
	/// </summary>
	private float sw;
	private float sh;

	/// <summary>
	/// Base font size for the credits window, scaled by Screen.width/800 in DrawCreditsWindow, so
	/// on a 1600-pixel screen 20 becomes 40.
	/// </summary>
	public static float FontSizeBasePopUpWindow_MoldPapa = 20;

	public Texture TextureBackgroundImage;
	public Texture TextureCarImage;
	public Texture TextureGameNameImage;
	public Texture TextureLoadingScreen;

	public GUIStyle StyleButtonPlay;
	public GUIStyle StyleButtonRate;
	public GUIStyle StyleButtonCredits;
	public GUIStyle StyleButtonQuit;

	public AudioSource ClickSoundAudioSource;

	public static string RateAddress = "market://details?id=com.telnevo.motocrossracing";
	public static bool AskToRate = true;

	public static int RatePoppingFrequency = 7;

	/// <summary>
	/// Set by the Credits button and cleared by the window's own button; while it is true, OnGUI
	/// draws the credits window every frame.
	/// </summary>
	private bool CreditsButtonIsPressed = false;
	private Rect CreditsWindowRect;

	public GUISkin SkinCreditsWindow;

	public JukeboxScript Jukebox;

	private bool IsPressedOnce;

	private bool TextureLoadingScreenOn;

	public GUIStyle StyleButtonEmpty;

	private bool ShowMyAd1 = true;
	public Texture TextureAdHeaderImage1;
	private bool CalledJiggleMyAd1;
	private float RotationAngle1;
	public List<Texture> ListOfMyAd1Images = new List<Texture>();
	public List<string> ListOfMyAd1GameAddresses = new List<string>();

	/// <summary>
	/// True while a GetMyAd1Index coroutine is waiting out its interval, which stops OnGUI from
	/// starting a second one each frame.
	/// </summary>
	private bool CalledGetMyAd1Index;
	/// <summary>
	/// Makes only the first GetMyAd1Index call pick a random index; later calls step through the
	/// list in order.
	/// </summary>
	private bool CalledGetMyAd1IndexFirstTime;
	private int MyAd1Index;
	/// <summary>
	/// Seconds that each image stays on the first tile before GetMyAd1Index moves to the next.
	/// </summary>
	private int myAd1ChangingFrequency = 4;

	private bool ShowMyAd2 = true;
	public Texture TextureAdHeaderImage2;
	private bool CalledJiggleMyAd2;
	private float RotationAngle2;
	public List<Texture> ListOfMyAd2Images = new List<Texture>();
	public List<string> ListOfMyAd2GameAddresses = new List<string>();

	private bool CalledGetMyAd2Index;
	private bool CalledGetMyAd2IndexFirstTime;
	private int MyAd2Index;
	private int myAd2ChangingFrequency = 4;

	public static string IdBanner = string.Empty;
	public static string IdInterstitial = string.Empty;

	public static bool BannerInitAndCreated = false;
	/// <summary>
	/// Static, so it survives scene reloads; Awake requests the interstitial only while it is
	/// false.
	/// </summary>
	public static bool InterstitialRequested = false;

	public static int InterstitialCounter = 0;
	public static int InterstitialPoppingFrequency = 1;
	public static bool InterstitialShownInSelectRaceType = false;

	public void OnGUI()
	{
		// Read every frame so the layout follows resolution or orientation changes.
		sw = Screen.width;
		sh = Screen.height;
		
		GUI.DrawTexture(new Rect(0, 0, sw, sh), TextureBackgroundImage);
		
		GUI.DrawTexture(new Rect(sw*0.14f, sh*0.02f, sw*0.45f, sh*0.4f), TextureGameNameImage);
		GUI.DrawTexture(new Rect(sw*0.14f, sh*0.27f, sw*0.37f, sh*0.61f), TextureCarImage);
		
		// Each button is placed DifferenceBetweenButtonYHalf below the one before, so with a 0.25
		// start and a 0.12 step the four tops sit at 25%, 37%, 49% and 61% of the screen height.
		float ButtonHalfWidth = 0.15f;
		float ButtonHalfHeight = 0.13f;
		
		float ButtonStartX = 0.555f;
		float ButtonStartY = 0.25f;
		
		float DifferenceBetweenButtonYHalf = 0.12f;
		
		if(GUI.Button(new Rect(sw*ButtonStartX, sh*(ButtonStartY+0*DifferenceBetweenButtonYHalf), sw*ButtonHalfWidth, sh*ButtonHalfHeight), "", StyleButtonPlay))
		{	
			// SFX defaults to 1, so sound is on until 0 is stored; the isPlaying check stops
			// repeated clicks from restarting the clip.
			if(PlayerPrefs.GetInt("SFX", 1) != 0)
			{
				if(ClickSoundAudioSource.isPlaying == false)
					ClickSoundAudioSource.Play();
			}
			
			// Set before LoadLevel so the loading image is drawn while the level loads; the
			// isLoadingLevel check below clears it once loading ends.
			TextureLoadingScreenOn = true;
			Application.LoadLevel("SelectCar");
		}
		
		if(GUI.Button(new Rect(sw*ButtonStartX, sh*(ButtonStartY+1*DifferenceBetweenButtonYHalf), sw*ButtonHalfWidth, sh*ButtonHalfHeight), "", StyleButtonRate))
		{
			if(PlayerPrefs.GetInt("SFX", 1) != 0)
			{
				if(ClickSoundAudioSource.isPlaying == false)
					ClickSoundAudioSource.Play();
			}
			
			// Records under the RateButtonIsPressed key that the player pressed Rate, before
			// opening RateAddress.
			PlayerPrefs.SetInt("RateButtonIsPressed", 1);
			Application.OpenURL(RateAddress);
		}
		
		if(GUI.Button(new Rect(sw*ButtonStartX, sh*(ButtonStartY+2*DifferenceBetweenButtonYHalf), sw*ButtonHalfWidth, sh*ButtonHalfHeight), "", StyleButtonCredits))
		{
			if(PlayerPrefs.GetInt("SFX", 1) != 0)
			{
				if(ClickSoundAudioSource.isPlaying == false)
					ClickSoundAudioSource.Play();
			}
			
			CreditsButtonIsPressed = true;
		}
		
		
		if(GUI.Button(new Rect(sw*ButtonStartX, sh*(ButtonStartY+3*DifferenceBetweenButtonYHalf), sw*ButtonHalfWidth, sh*ButtonHalfHeight), "", StyleButtonQuit))
		{	
			if(PlayerPrefs.GetInt("SFX", 1) != 0)
			{
				if(ClickSoundAudioSource.isPlaying == false)
					ClickSoundAudioSource.Play();
			}
			
			Application.Quit();
		}
		
		
		// Credits Window
		if(CreditsButtonIsPressed)
		{
			// On a 1000-pixel-wide screen the left edge is 500 - 210 = 290 and the width is 400,
			// so the window spans 290 to 690.
			CreditsWindowRect = new Rect(sw/2 - sw*0.21f, sh/2 - sh*0.30f, sw*0.4f, sh*0.58f);
			// The window function ignores the id, and its returned rectangle is thrown away next
			// frame because the line above rebuilds it every call.
			CreditsWindowRect = GUI.Window(0, CreditsWindowRect, windowId => DrawCreditsWindow(), "", SkinCreditsWindow.window);
		}
		
		
		if(TextureLoadingScreenOn)
		{
			// Lower GUI.depth values draw on top, so the overlay covers GUI drawn by scripts with
			// a higher depth.
			GUI.depth = -10;

			// Draws the loading texture at its own pixel size, centred on screen, instead of using
			// the screen-relative layout used elsewhere.
			GUI.Box(new Rect((Screen.width - TextureLoadingScreen.width)/2, (Screen.height - TextureLoadingScreen.height)/2, TextureLoadingScreen.width, TextureLoadingScreen.height), TextureLoadingScreen);
		}
		
		if(!Application.isLoadingLevel)
			TextureLoadingScreenOn = false;
		
		
		// ADS BEGIN
		if(ShowMyAd1)
		{
		// header ads
		
		float myad1AdXPosition = sw*0.75f;
		// The tile covers 12% by 21% of the screen at 75%, 24%; the header starts 2% left and 13%
		// above it and is 16% wide, so it overhangs the tile by 2% on each side.
		float myad1AdYPosition = sh*0.24f;
		
		float myad1AdSizeX = sw*0.12f;
		float myad1AdSizeY = sh*0.21f;
		
		GUI.DrawTexture(new Rect(myad1AdXPosition - sw*0.02f, myad1AdYPosition - sh*0.13f, sw*0.16f, sh*0.14f), TextureAdHeaderImage1);
		
		// look for ad index
		if(CalledGetMyAd1Index == false)
		StartCoroutine(GetMyAd1Index());
		
		// This invisible button opens the link at the same index as the image shown, so
		// ListOfMyAd1GameAddresses must line up entry for entry with ListOfMyAd1Images.
		if(GUI.Button(new Rect(myad1AdXPosition, myad1AdYPosition, myad1AdSizeX, myad1AdSizeY), "", StyleButtonEmpty))
			Application.OpenURL(ListOfMyAd1GameAddresses[MyAd1Index]);

			
		Vector2 RotationCenterPosition1 = new Vector2(myad1AdXPosition + myad1AdSizeX/2, myad1AdYPosition + myad1AdSizeY/2);
		
		if(CalledJiggleMyAd1 == false)
			StartCoroutine(JiggleMyAd1());

			// RotateAroundPivot changes GUI.matrix, and the matching negative rotation after
			// drawing undoes it so that later GUI is not tilted; the angle comes from JiggleMyAd1.
			GUIUtility.RotateAroundPivot(RotationAngle1, RotationCenterPosition1);
		
			GUI.DrawTexture(new Rect(myad1AdXPosition, myad1AdYPosition, myad1AdSizeX, myad1AdSizeY), ListOfMyAd1Images[MyAd1Index], ScaleMode.ScaleToFit, true);
			
			GUIUtility.RotateAroundPivot(-RotationAngle1, RotationCenterPosition1);
		}
		
		if(ShowMyAd2)
		{
			
			
			float myad2AdXPosition = sw*0.75f;
			// The second tile uses the same size 30% lower on screen; its header starts 10.5%
			// above it rather than 13%.
			float myad2AdYPosition = sh*0.54f;
			
			float myad2AdSizeX = sw*0.12f;
			float myad2AdSizeY = sh*0.21f;
			
			GUI.DrawTexture(new Rect(myad2AdXPosition - sw*0.02f, myad2AdYPosition - sh*0.105f, sw*0.16f, sh*0.14f), TextureAdHeaderImage2);
			
			// look for ad index
			if(CalledGetMyAd2Index == false)
			StartCoroutine(GetMyAd2Index());
			
			// Opens the entry of ListOfMyAd2GameAddresses at the index of the image shown, so that
			// list must line up with ListOfMyAd2Images.
			if(GUI.Button(new Rect(myad2AdXPosition, myad2AdYPosition, myad2AdSizeX, myad2AdSizeY), "", StyleButtonEmpty))
				Application.OpenURL(ListOfMyAd2GameAddresses[MyAd2Index]);
			
			Vector2 RotationCenterPosition2 = new Vector2(myad2AdXPosition + myad2AdSizeX/2, myad2AdYPosition + myad2AdSizeY/2);
			
			if(CalledJiggleMyAd2 == false)
				StartCoroutine(JiggleMyAd2());

			GUIUtility.RotateAroundPivot(RotationAngle2, RotationCenterPosition2);
		
			GUI.DrawTexture(new Rect(myad2AdXPosition, myad2AdYPosition, myad2AdSizeX, myad2AdSizeY), ListOfMyAd2Images[MyAd2Index], ScaleMode.ScaleToFit, true);
			
			GUIUtility.RotateAroundPivot(-RotationAngle2, RotationCenterPosition2);
		}
		// ADS END	
	}

	/// <summary>
	/// Sets the busy flag, then either picks a random start index on its first run or steps to the
	/// next index, wrapping to 0 past the end; with three images and a start of 1 the sequence is
	/// 1, 2, 0, 1. After myAd1ChangingFrequency seconds it clears the flag, so OnGUI starts the
	/// next cycle.
	/// </summary>
	public IEnumerator GetMyAd1Index()
	{
		CalledGetMyAd1Index = true;
		
		if(!CalledGetMyAd1IndexFirstTime)
		{
		CalledGetMyAd1IndexFirstTime = true;
		MyAd1Index = Random.Range(0, ListOfMyAd1Images.Count);
		}
		else
		{
			MyAd1Index = MyAd1Index+1;
			if(MyAd1Index > (ListOfMyAd1Images.Count - 1))
				MyAd1Index = 0;
		}
		

		yield return new WaitForSeconds(myAd1ChangingFrequency);
		CalledGetMyAd1Index = false;
	}

	/// <summary>
	/// Same cycle as GetMyAd1Index for the second tile, with its own flags, index and interval.
	/// </summary>
	public IEnumerator GetMyAd2Index()
	{
		CalledGetMyAd2Index = true;
		
		if(!CalledGetMyAd2IndexFirstTime)
		{
		CalledGetMyAd2IndexFirstTime = true;
		MyAd2Index = Random.Range(0, ListOfMyAd2Images.Count);
		}
		else
		{
			MyAd2Index = MyAd2Index+1;
			if(MyAd2Index > (ListOfMyAd2Images.Count - 1))
				MyAd2Index = 0;
		}
		
		yield return new WaitForSeconds(myAd2ChangingFrequency);
		CalledGetMyAd2Index = false;
	}

	/// <summary>
	/// Keeps the tile level for five steps (0.625 s), then swings between +1.7 and -1.7 degrees
	/// every 0.125 s, so one cycle lasts 1.125 s. The final +1.7 is replaced by 0 as soon as OnGUI
	/// starts the next cycle.
	/// </summary>
	public IEnumerator JiggleMyAd1()
	{
		float rotationValue = 1.7f;
			
		float yieldTime = 0.125f;
			
		CalledJiggleMyAd1 = true;
		RotationAngle1 = 0;
			
		yield return new WaitForSeconds(yieldTime*5);
			
			RotationAngle1 = rotationValue;
			
			yield return new WaitForSeconds(yieldTime);
			
			RotationAngle1 = -rotationValue;
			
			yield return new WaitForSeconds(yieldTime);
			
			RotationAngle1 = rotationValue;
			
			yield return new WaitForSeconds(yieldTime);
			
			RotationAngle1 = -rotationValue;
			
			yield return new WaitForSeconds(yieldTime);
			
			RotationAngle1 = rotationValue;
		
		CalledJiggleMyAd1 = false;
	}

	/// <summary>
	/// Same pattern as JiggleMyAd1 but with 0.105 s steps, so a cycle lasts 0.945 s and the two
	/// tiles drift out of step.
	/// </summary>
	public IEnumerator JiggleMyAd2()
	{
		float rotationValue = 1.7f;
			
		float yieldTime = 0.105f;
			
		CalledJiggleMyAd2 = true;
		RotationAngle2 = 0;
			
		yield return new WaitForSeconds(yieldTime*5);
			
			RotationAngle2 = rotationValue;
			
			yield return new WaitForSeconds(yieldTime);
			
			RotationAngle2 = -rotationValue;
			
			yield return new WaitForSeconds(yieldTime);
			
			RotationAngle2 = rotationValue;
			
			yield return new WaitForSeconds(yieldTime);
			
			RotationAngle2 = -rotationValue;
			
			yield return new WaitForSeconds(yieldTime);
			
			RotationAngle2 = rotationValue;
		
		CalledJiggleMyAd2 = false;
	}


	/// <summary>
	/// Runs inside GUI.Window, so its rectangles are relative to the window; padding and font size
	/// are recomputed on every draw from CreditsWindowRect and the screen width.
	/// </summary>
	public void DrawCreditsWindow()
	{
		float GuiScreenWidth = 800;
		
		float GuiToDevScreenWidth = Screen.width/GuiScreenWidth;

		SkinCreditsWindow.label.alignment = TextAnchor.UpperCenter;
		SkinCreditsWindow.label.padding.top = (int)(CreditsWindowRect.width*0.03f);
		SkinCreditsWindow.label.padding.left = (int)(CreditsWindowRect.width*0.1f);
		SkinCreditsWindow.label.padding.right = (int)(CreditsWindowRect.width*0.12f);
		
		// The cast truncates: at 1024 pixels wide the factor is 1.28, giving 25.6, which is stored
		// as 25.
		SkinCreditsWindow.label.fontSize = (int)(FontSizeBasePopUpWindow_MoldPapa*GuiToDevScreenWidth);
		
		string textForCreditsWindow = "Programming and design:\nTelnevo\n\nMusic:\nLumen Sound";
		
		GUI.Label(new Rect(0, CreditsWindowRect.height*0.08f, CreditsWindowRect.width, CreditsWindowRect.height), textForCreditsWindow, SkinCreditsWindow.label);
		
		// Close button at 70% of the window height; pressing it clears CreditsButtonIsPressed, so
		// the window is not drawn from the next frame on.
		if(GUI.Button(new Rect(CreditsWindowRect.width*0.5f - (CreditsWindowRect.width*0.25f)/2, CreditsWindowRect.height*0.7f, CreditsWindowRect.width*0.23f, CreditsWindowRect.height*0.25f), "", SkinCreditsWindow.button))
		{
			if(PlayerPrefs.GetInt("SFX", 1) != 0)
			{
				if(ClickSoundAudioSource.isPlaying == false)
					ClickSoundAudioSource.Play();
			}
			
			CreditsButtonIsPressed = false;
		}
	}

	/// <summary>
	/// Runs each time the menu scene loads. The banner is created and shown every time, but because
	/// InterstitialRequested is static the interstitial is requested only once per process.
	/// </summary>
	public void Awake()
	{	
		AdMobAndroid.createBanner(IdBanner, AdMobAndroidAd.smartBanner, AdMobAdPlacement.BottomCenter);
		AdMobAndroid.hideBanner(false);

		if(!InterstitialRequested)
		{
			InterstitialRequested = true;
			AdMobAndroid.requestInterstital(IdInterstitial);
		}

		// ADS BEGIN
		ListOfMyAd1GameAddresses.Add("market://details?id=com.telnevo.truckchallenge");
		// Order matters: the link at index i opens when image i of ListOfMyAd1Images is clicked.
		ListOfMyAd1GameAddresses.Add("market://details?id=com.telnevo.taxiparkingsimulation");
		ListOfMyAd1GameAddresses.Add("market://details?id=com.telnevo.racingrc");
		ListOfMyAd1GameAddresses.Add("market://details?id=com.telnevo.truckdelivery3d");
		ListOfMyAd1GameAddresses.Add("market://details?id=com.telnevo.laneracer3d");
		ListOfMyAd1GameAddresses.Add("market://details?id=com.telnevo.offroadtruckchallenge");
		
		// ADS END
		
		if(PlayerPrefs.GetInt("MusicOn", 1) != 0)
		{
			// Music starts only when a jukebox instance exists, and a fade-in starts only if the
			// menu track is already playing below MaxBackgroundMusicVolume.
			if(JukeboxScript.instance != null)
			{
				JukeboxScript.instance.Play();
				
				if(JukeboxScript.instance.AudioSourceMenuBackgroundMusic.isPlaying == true)
				{
					float CurrentBGMusicValue = JukeboxScript.instance.AudioSourceMenuBackgroundMusic.volume;
					float MaxBGMusicValue = JukeboxScript.instance.MaxBackgroundMusicVolume;
					
					if(CurrentBGMusicValue < MaxBGMusicValue)
						StartCoroutine(JukeboxScript.instance.FadeMenuBackgroundMusicIn());
				}
			}
		}
	}
}
