/*
 * Runs the upgrade shop for the chosen car using immediate-mode GUI. Awake reads the chosen car,
 * the money and the engine, suspension and tire levels from PlayerPrefs, and derives each part's
 * price from its level. OnGUI redraws the screen on every pass and opens a pop-up window when a
 * part image is clicked. Each window's draw method shows a description, and its buy button checks
 * the money and the level cap of 4, stores the new level and calls CalculateMoneyNow, which
 * deducts, saves and splits the balance into display digits. PopUpWindowIsShowing is set inside
 * the windows and hides the part buttons while one is open.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class UpgradesScript : MonoBehaviour 
{
	/// <summary>
	/// Screen width and height in pixels, refreshed at the start of OnGUI and Awake; every layout
	/// rect is a fraction of these two.
	/// </summary>
	private float sw;
	private float sh;
	
	public GUITexture GUITextureBackgroundImage;
	
	public Texture TextureHeaderUpgradesImage;
	public Texture TextureMoney;
	
	public AudioSource ClickSoundAudioSource;
	public AudioSource BuySoundAudioSource;
	
	/// <summary>
	/// While true, OnGUI draws the loading texture over the screen; it is cleared on any pass where
	/// no level is loading.
	/// </summary>
	private bool LoadingScreenOn;
	public Texture TextureLoadingScreen;
	
	public GameObject[] ArrayOfCars;
	/// <summary>
	/// Read from the "ChosenCar" pref and joined into per-car pref keys, so car 2's engine level
	/// lives under "Car2EngineUpgrade".
	/// </summary>
	public int ChosenCarIndex;
	
	/// <summary>
	/// Indexed by a single decimal digit, so it needs textures for 0 through 9.
	/// </summary>
	public List<Texture2D> ListOfNumberTextures = new List<Texture2D>();
	public int NumberOfDigitsInMoneyNow;
	/// <summary>
	/// Money's decimal digits, most significant first; a balance of 3450 is held as {3, 4, 5, 0}.
	/// </summary>
	public int[] ArrayOfDigitsInMoneyNow;
	public int Money;
	
	public Texture TextureEngine;
	public Texture TextureSuspension;
	public Texture TextureTires;
	
	/// <summary>
	/// Indexed by the part's current level, which buying stops raising at 4, so each list needs
	/// entries for levels 0 to 4.
	/// </summary>
	public List<Texture2D> ListOfEngineTextures = new List<Texture2D>();
	public List<Texture2D> ListOfSuspensionTextures = new List<Texture2D>();
	public List<Texture2D> ListOfTiresTextures = new List<Texture2D>();
	
	public int EngineCurrentUpgradeInt;
	public int SuspensionCurrentUpgradeInt;
	public int TiresCurrentUpgradeInt;
	
	/// <summary>
	/// Price of the next level, level * 1200 + 1200: 1200 at level 0 and 4800 at level 3.
	/// </summary>
	public int EngineUpgradeCurrentPrice;
	public int SuspensionUpgradeCurrentPrice;
	public int TiresUpgradeCurrentPrice;
	
	public List<Texture2D> ListOfInfoTextures = new List<Texture2D>();
	/// <summary>
	/// Chooses the message strip under the parts; a buy press sets 1 when the part is already at
	/// level 4 and 2 when money is short.
	/// </summary>
	public int InfoTextureIndex;
	[System.NonSerialized]
	public static float FontSizeBasePopUpWindow_MoldPapa = 20;
	
	public GUIStyle StyleButtonBack;
	public GUIStyle StyleButtonBuy;
	public GUIStyle StyleButtonCancel;
	
	public bool EngineButtonIsPressed;
	public Rect EngineWindowRect;
	public GUISkin SkinEngineWindow;
	public GUIStyle StyleButtonEngine;
	
	public bool SuspensionButtonIsPressed;
	public Rect SuspensionWindowRect;
	public GUISkin SkinSuspensionWindow;
	public GUIStyle StyleButtonSuspension;
	
	public bool TiresButtonIsPressed;
	public Rect TiresWindowRect;
	public GUISkin SkinTiresWindow;
	public GUIStyle StyleButtonTires;
	
	/// <summary>
	/// Set true by whichever pop-up draw method runs and false by its cancel or buy button; while
	/// it is true, OnGUI skips the three part buttons so they cannot be clicked through the window.
	/// </summary>
	public bool PopUpWindowIsShowing;
	
	public virtual void OnGUI()
	{
		sw = Screen.width;
		sh = Screen.height;
		// pixelInset returns a copy of a Rect struct, so each dimension is changed on a local and
		// assigned back. Setting a field on the property directly would not compile. Doing this
		// every pass keeps the background stretched to the current resolution.
		Rect BackgroundInset = GUITextureBackgroundImage.pixelInset;
		BackgroundInset.width = sw; GUITextureBackgroundImage.pixelInset = BackgroundInset;
		BackgroundInset = GUITextureBackgroundImage.pixelInset;
		BackgroundInset.height = sh; GUITextureBackgroundImage.pixelInset = BackgroundInset;
		
		GUI.DrawTexture(new Rect(sw * 0.325f, sh * 0f, sw * 0.36f, sh * 0.17f), TextureHeaderUpgradesImage);
		
		GUI.DrawTexture(new Rect(sw * 0.75f, sh * 0.05f, sw * 0.32f, sh * 0.07f), TextureMoney);
		// Digits are spaced 0.014 of the screen width apart from 0.85, so at 800 pixels wide the
		// third digit (i = 2) starts at x = 702.4.
		for(float i=0; i<NumberOfDigitsInMoneyNow; i+=1)
				GUI.DrawTexture(new Rect(sw * (0.85f + i * 0.014f), sh * 0.055f, sw * 0.03f, sh * 0.06f), ListOfNumberTextures[ArrayOfDigitsInMoneyNow[(int)i]]);
		
		GUI.DrawTexture(new Rect(sw * 0.2f, sh * 0.6f, sw * 0.7f, sh * 0.07f), ListOfInfoTextures[InfoTextureIndex]);
		
		//Current window size
		float upgradeImageWidth = 0.21f;
		// The part buttons below reuse these sizes and the image positions, so each click area
		// covers its part image exactly.
		float upgradeImageHeight = 0.35f;
		float backButtonWidth = 0.17f;
		float backButtonHeight = 0.14f;
		
		//Engine
		GUI.DrawTexture(new Rect(sw * 0.24f, sh * 0.18f, sw * 0.32f, sh * 0.07f), TextureEngine);
		GUI.DrawTexture(new Rect(sw * 0.19f, sh * 0.25f, sw * upgradeImageWidth, sh * upgradeImageHeight), ListOfEngineTextures[EngineCurrentUpgradeInt]);
		
		//Suspension
		GUI.DrawTexture(new Rect(sw * 0.42f, sh * 0.18f, sw * 0.32f, sh * 0.07f), TextureSuspension);
		GUI.DrawTexture(new Rect(sw * 0.4f, sh * 0.25f, sw * upgradeImageWidth, sh * upgradeImageHeight), ListOfSuspensionTextures[SuspensionCurrentUpgradeInt]);
			
		//Tires
		GUI.DrawTexture(new Rect(sw * 0.67f, sh * 0.18f, sw * 0.32f, sh * 0.07f), TextureTires);
		GUI.DrawTexture(new Rect(sw * 0.61f, sh * 0.25f, sw * upgradeImageWidth, sh * upgradeImageHeight), ListOfTiresTextures[TiresCurrentUpgradeInt]);
		
		
		
		//Return button
		if(GUI.Button(new Rect(sw * 0.03f, sh * 0.62f, sw * backButtonWidth, sh * backButtonHeight), "", StyleButtonBack))
		{
			// Sound plays unless the "SFX" pref is 0 (missing means on); the isPlaying check keeps
			// a second click from restarting a sound that is still playing.
			if(PlayerPrefs.GetInt("SFX", 1) != 0)
				if(ClickSoundAudioSource.isPlaying == false)
					ClickSoundAudioSource.Play();

			// Leaves the shop for the "SelectCar" scene without saving anything further; purchases
			// are already stored when they happen.
			Application.LoadLevel("SelectCar");
		}
		
		// The part buttons exist only while no pop-up is open, so only one part window can be
		// opened at a time.
		if(PopUpWindowIsShowing == false)
		{
			//Button to bring up the Engine window - visible only in the non-popup state
			if(GUI.Button(new Rect(sw * 0.19f, sh * 0.25f, sw * upgradeImageWidth, sh * upgradeImageHeight), "", StyleButtonEngine))
			{
				if(PlayerPrefs.GetInt("SFX", 1) != 0)
					if(ClickSoundAudioSource.isPlaying == false)
						ClickSoundAudioSource.Play();

				// This only sets the flag; the engine window is drawn further down on this pass
				// and on every later pass until cancel or buy clears it.
				EngineButtonIsPressed = true;
			}
			
			//Button to bring up the Suspension window - visible only in the non-popup state
			if(GUI.Button(new Rect(sw * 0.4f, sh * 0.25f, sw * upgradeImageWidth, sh * upgradeImageHeight), "", StyleButtonSuspension))
			{
				if(PlayerPrefs.GetInt("SFX", 1) != 0)
					if(ClickSoundAudioSource.isPlaying == false)
						ClickSoundAudioSource.Play();

				SuspensionButtonIsPressed = true;
			}
			
			//Button to bring up the Tires window - visible only in the non-popup state
			if(GUI.Button(new Rect(sw * 0.61f, sh * 0.25f, sw * upgradeImageWidth, sh * upgradeImageHeight), "", StyleButtonTires))
			{
				if(PlayerPrefs.GetInt("SFX", 1) != 0)
					if(ClickSoundAudioSource.isPlaying == false)
						ClickSoundAudioSource.Play();

				TiresButtonIsPressed = true;
			}
		}
		
		//Pop-up window to show the description of Engine upgrade
		if(EngineButtonIsPressed)
		{
			// The rect is rebuilt from the screen size on every pass, so the window always returns
			// to this spot. At 800 by 480 it is at x 242.4, y 96, and measures 320 by 278.4.
			EngineWindowRect = new Rect(sw/2 - sw*0.197f, sh/2 - sh*0.3f, sw*0.4f, sh*0.58f);
			// The lambda ignores the window id and draws the engine content; all three windows are
			// opened with id 0.
			EngineWindowRect = GUI.Window (0, EngineWindowRect, id => DrawEngineWindow(), "", SkinEngineWindow.window);
		}
		
		//Pop-up window to show the description of Suspension upgrade
		if(SuspensionButtonIsPressed)
		{
			SuspensionWindowRect = new Rect(sw/2 - sw*0.197f, sh/2 - sh*0.3f, sw*0.4f, sh*0.58f);
			SuspensionWindowRect = GUI.Window (0, SuspensionWindowRect, id => DrawSuspensionWindow(), "", SkinSuspensionWindow.window);
		}
		
		//Pop-up window to show the description of Tires upgrade
		if(TiresButtonIsPressed)
		{
			TiresWindowRect = new Rect(sw/2 - sw*0.197f, sh/2 - sh*0.3f, sw*0.4f, sh*0.58f);
			TiresWindowRect = GUI.Window (0, TiresWindowRect, id => DrawTiresWindow(), "", SkinTiresWindow.window);
		}
		
		//Loading screen
		if(LoadingScreenOn)
		{
			// A lower GUI.depth draws in front of GUI from scripts with a higher depth, so the
			// loading box covers the shop.
			GUI.depth = -10;
			// Centres the texture at its own pixel size, using integer division of the leftover
			// screen space.
			GUI.Box(new Rect((Screen.width-TextureLoadingScreen.width)/2, (Screen.height-TextureLoadingScreen.height)/2, TextureLoadingScreen.width, TextureLoadingScreen.height), TextureLoadingScreen);
		}
		
		//Turn off the loading screen
		if(Application.isLoadingLevel == false)
		{
			// This runs after the overlay is drawn, so the overlay shows for at least the pass
			// that drew it.
			LoadingScreenOn = false;
		}
	}
	
	public virtual void DrawEngineWindow()
	{
		// This is set again on every pass that draws the window, which keeps the part buttons
		// hidden for as long as it is open.
		PopUpWindowIsShowing = true;
		
		float referenceWidth = 800;
		// The font scales with screen width against an 800-pixel reference, so a base of 20 gives
		// 20 at 800 wide and 40 at 1600.
		float ScaleFactor = Screen.width / referenceWidth;
		SkinEngineWindow.label.alignment = TextAnchor.UpperCenter;
		// Padding follows the window width; a 320-pixel window gets 9 top, 32 left and 38 right.
		SkinEngineWindow.label.padding.top = (int)(EngineWindowRect.width * 0.03f);
		SkinEngineWindow.label.padding.left = (int)(EngineWindowRect.width * 0.10f);
		SkinEngineWindow.label.padding.right = (int)(EngineWindowRect.width * 0.12f);
		SkinEngineWindow.label.fontSize = (int)(FontSizeBasePopUpWindow_MoldPapa * ScaleFactor);
		
		string PopUpText = "Improved engine gives you more horsepower. You get better acceleration and more power to climb hills";
		// The coordinates are relative to the window, not the screen; the label starts 8% down and
		// spans the full window width.
		GUI.Label(new Rect(0, EngineWindowRect.height * 0.08f, EngineWindowRect.width, EngineWindowRect.height), PopUpText, SkinEngineWindow.label);
		
		//Cancel button
		if(GUI.Button(new Rect(EngineWindowRect.width * 0.5f - EngineWindowRect.width * 0.435f, EngineWindowRect.height * 0.7f, EngineWindowRect.width * 0.45f, EngineWindowRect.height * 0.25f), "", StyleButtonCancel))
		{	
			if(PlayerPrefs.GetInt("SFX", 1) != 0)
				if(ClickSoundAudioSource.isPlaying == false)
					ClickSoundAudioSource.Play();

			EngineButtonIsPressed = false;
			PopUpWindowIsShowing = false;
		}
		
		//Buy button
		if(GUI.Button(new Rect(EngineWindowRect.width * 0.5f + EngineWindowRect.width * 0f, EngineWindowRect.height * 0.7f, EngineWindowRect.width * 0.45f, EngineWindowRect.height * 0.25f), "", StyleButtonBuy))
		{	
			// A purchase needs both enough money and a level below 4. When both fail, the level-4
			// branch wins, so a maxed part shows message 1 even when money is also short.
			if(Money >= EngineUpgradeCurrentPrice && EngineCurrentUpgradeInt < 4)
			{
				if(BuySoundAudioSource.isPlaying == false)
					BuySoundAudioSource.Play();
				
				// Saves the new level under the per-car key before the field is raised; both end
				// up holding the same value.
				PlayerPrefs.SetInt("Car" + ChosenCarIndex + "EngineUpgrade", EngineCurrentUpgradeInt+1);
				EngineCurrentUpgradeInt += 1;
				
				// Charges the price of the level just bought, then prices the next one; buying
				// level 1 for 1200 makes level 2 cost 2400.
				CalculateMoneyNow(EngineUpgradeCurrentPrice);
				EngineUpgradeCurrentPrice = EngineCurrentUpgradeInt * 1200 + 1200;
			}
			
			else if(EngineCurrentUpgradeInt == 4)
			{
				if(PlayerPrefs.GetInt("SFX", 1) != 0)
					if(ClickSoundAudioSource.isPlaying == false)
						ClickSoundAudioSource.Play();

				InfoTextureIndex = 1;
			}
			
			else if(Money < EngineUpgradeCurrentPrice)
			{
				if(PlayerPrefs.GetInt("SFX", 1) != 0)
					if(ClickSoundAudioSource.isPlaying == false)
						ClickSoundAudioSource.Play();

				InfoTextureIndex = 2;
			}
			
			// Any buy press closes the window, whether or not the purchase went through.
			EngineButtonIsPressed = false;
			PopUpWindowIsShowing = false;
		}
	}
	
	/// <summary>
	/// Suspension counterpart of DrawEngineWindow, with its own skin, rect, flag, pref key and
	/// text; the price formula and the level-4 cap are the same.
	/// </summary>
	public virtual void DrawSuspensionWindow()
	{
		PopUpWindowIsShowing = true;
		
		float referenceWidth = 800;
		float ScaleFactor = Screen.width / referenceWidth;
		SkinSuspensionWindow.label.alignment = TextAnchor.UpperCenter;
		SkinSuspensionWindow.label.padding.top = (int)(SuspensionWindowRect.width * 0.03f);
		SkinSuspensionWindow.label.padding.left = (int)(SuspensionWindowRect.width * 0.10f);
		SkinSuspensionWindow.label.padding.right = (int)(SuspensionWindowRect.width * 0.12f);
		SkinSuspensionWindow.label.fontSize = (int)(FontSizeBasePopUpWindow_MoldPapa * ScaleFactor);
		
		string PopUpText = "Improved suspension gives better shock absorption. It makes the car and the cargo more stable.";
		GUI.Label(new Rect(0, SuspensionWindowRect.height * 0.08f, SuspensionWindowRect.width, SuspensionWindowRect.height), PopUpText, SkinSuspensionWindow.label);
		
		//Cancel button
		if(GUI.Button(new Rect(SuspensionWindowRect.width * 0.5f - SuspensionWindowRect.width * 0.435f, SuspensionWindowRect.height * 0.7f, SuspensionWindowRect.width * 0.45f, SuspensionWindowRect.height * 0.25f), "", StyleButtonCancel))
		{
			if(PlayerPrefs.GetInt("SFX", 1) != 0)
				if(ClickSoundAudioSource.isPlaying == false)
					ClickSoundAudioSource.Play();

			SuspensionButtonIsPressed = false;
			PopUpWindowIsShowing = false;
		}
		
		//Buy button
		if(GUI.Button(new Rect(SuspensionWindowRect.width * 0.5f + SuspensionWindowRect.width * 0f, SuspensionWindowRect.height * 0.7f, SuspensionWindowRect.width * 0.45f, SuspensionWindowRect.height * 0.25f), "", StyleButtonBuy))
		{							
			if(Money >= SuspensionUpgradeCurrentPrice && SuspensionCurrentUpgradeInt < 4)
			{
				if(BuySoundAudioSource.isPlaying == false)
					BuySoundAudioSource.Play();
				
				// Persists under "Car" + index + "SuspensionUpgrade", the key Awake reads back on
				// the next visit.
				PlayerPrefs.SetInt("Car" + ChosenCarIndex + "SuspensionUpgrade", SuspensionCurrentUpgradeInt+1);
				SuspensionCurrentUpgradeInt += 1;
				
				CalculateMoneyNow(SuspensionUpgradeCurrentPrice);
				SuspensionUpgradeCurrentPrice = SuspensionCurrentUpgradeInt * 1200 + 1200;
			}
			
			else if(SuspensionCurrentUpgradeInt == 4)
			{
				if(PlayerPrefs.GetInt("SFX", 1) != 0)
					if(ClickSoundAudioSource.isPlaying == false)
						ClickSoundAudioSource.Play();

				InfoTextureIndex = 1;
			}
			
			else if(Money < SuspensionUpgradeCurrentPrice)
			{
				if(PlayerPrefs.GetInt("SFX", 1) != 0)
					if(ClickSoundAudioSource.isPlaying == false)
						ClickSoundAudioSource.Play();

				InfoTextureIndex = 2;
			}
			
			SuspensionButtonIsPressed = false;
			PopUpWindowIsShowing = false;
		}
	}
	
	/// <summary>
	/// Tire counterpart of DrawEngineWindow, using the tire skin, rect, flag and "TiresUpgrade"
	/// pref key with the same pricing and cap.
	/// </summary>
	public virtual void DrawTiresWindow()
	{
		PopUpWindowIsShowing = true;
		
		float referenceWidth = 800;
		float ScaleFactor = Screen.width / referenceWidth;
		SkinTiresWindow.label.alignment = TextAnchor.UpperCenter;
		SkinTiresWindow.label.padding.top = (int)(TiresWindowRect.width * 0.03f);
		SkinTiresWindow.label.padding.left = (int)(TiresWindowRect.width * 0.10f);
		SkinTiresWindow.label.padding.right = (int)(TiresWindowRect.width * 0.12f);
		SkinTiresWindow.label.fontSize = (int)(FontSizeBasePopUpWindow_MoldPapa * ScaleFactor);
		
		string PopUpText = "Better tires gives improved traction to the ground. It helps in acceleration, braking and hill climbing.";
		GUI.Label(new Rect(0, TiresWindowRect.height * 0.08f, TiresWindowRect.width, TiresWindowRect.height), PopUpText, SkinTiresWindow.label);
		
		//Cancel button
		if(GUI.Button(new Rect(TiresWindowRect.width * 0.5f - TiresWindowRect.width * 0.435f, TiresWindowRect.height * 0.7f, TiresWindowRect.width * 0.45f, TiresWindowRect.height * 0.25f), "", StyleButtonCancel))
		{
			if(PlayerPrefs.GetInt("SFX", 1) != 0)
				if(ClickSoundAudioSource.isPlaying == false)
					ClickSoundAudioSource.Play();

			TiresButtonIsPressed = false;
			PopUpWindowIsShowing = false;
		}
		
		//Buy button
		if(GUI.Button(new Rect(TiresWindowRect.width * 0.5f + TiresWindowRect.width * 0f, TiresWindowRect.height * 0.7f, TiresWindowRect.width * 0.45f, TiresWindowRect.height * 0.25f), "", StyleButtonBuy))
		{	
			if(Money >= TiresUpgradeCurrentPrice && TiresCurrentUpgradeInt < 4)
			{
				if(BuySoundAudioSource.isPlaying == false)
					BuySoundAudioSource.Play();
				
				// Persists under "Car" + index + "TiresUpgrade", the key Awake reads back on the
				// next visit.
				PlayerPrefs.SetInt("Car" + ChosenCarIndex + "TiresUpgrade", TiresCurrentUpgradeInt+1);
				TiresCurrentUpgradeInt += 1;
				
				CalculateMoneyNow(TiresUpgradeCurrentPrice);
				TiresUpgradeCurrentPrice = TiresCurrentUpgradeInt * 1200 + 1200;
			}
			
			else if(TiresCurrentUpgradeInt == 4)
			{
				if(PlayerPrefs.GetInt("SFX", 1) != 0)
					if(ClickSoundAudioSource.isPlaying == false)
						ClickSoundAudioSource.Play();

				InfoTextureIndex = 1;
			}
			
			else if(Money < TiresUpgradeCurrentPrice)
			{
				if(PlayerPrefs.GetInt("SFX", 1) != 0)
					if(ClickSoundAudioSource.isPlaying == false)
						ClickSoundAudioSource.Play();

				InfoTextureIndex = 2;
			}
			
			TiresButtonIsPressed = false;
			PopUpWindowIsShowing = false;
		}
	}
	
	/// <summary>
	/// Runs before the first OnGUI, so the digits, levels and prices are ready before anything
	/// indexes the texture lists with them.
	/// </summary>
	public virtual void Awake()
	{
		AdMobAndroid.hideBanner(false);
		
		// Looks up the scene object named "BackgroundImage" by name and takes its GUITexture for
		// OnGUI to stretch.
		GUITextureBackgroundImage = GameObject.Find("BackgroundImage").guiTexture;
		
		sw = Screen.width;
		sh = Screen.height;
		Rect BackgroundInset = GUITextureBackgroundImage.pixelInset;
		BackgroundInset.width = sw; GUITextureBackgroundImage.pixelInset = BackgroundInset;
		BackgroundInset = GUITextureBackgroundImage.pixelInset;
		BackgroundInset.height = sh; GUITextureBackgroundImage.pixelInset = BackgroundInset;
		
		ChosenCarIndex = PlayerPrefs.GetInt("ChosenCar", 0);
		
		int NewMoney = PlayerPrefs.GetInt("Money", 0);
		Money = NewMoney;
		
		NumberOfDigitsInMoneyNow = NewMoney.ToString().Length;
		ArrayOfDigitsInMoneyNow = new int[NumberOfDigitsInMoneyNow];
		
		// Fills the array from the last index down with value % 10, then divides by 10; a balance
		// of 0 has length 1 and becomes {0}.
		for(int i=NumberOfDigitsInMoneyNow-1; i>=0; i--)
		{
			ArrayOfDigitsInMoneyNow[i] = NewMoney % 10;
			NewMoney /= 10;
		}
		
		// Missing keys default to level 0, so a car that has never been upgraded starts with every
		// part at 1200.
		EngineCurrentUpgradeInt = PlayerPrefs.GetInt("Car" + ChosenCarIndex + "EngineUpgrade", 0);
		SuspensionCurrentUpgradeInt = PlayerPrefs.GetInt("Car" + ChosenCarIndex + "SuspensionUpgrade", 0);
		TiresCurrentUpgradeInt = PlayerPrefs.GetInt("Car" + ChosenCarIndex + "TiresUpgrade", 0);
		
		EngineUpgradeCurrentPrice = EngineCurrentUpgradeInt * 1200 + 1200;
		SuspensionUpgradeCurrentPrice = SuspensionCurrentUpgradeInt * 1200 + 1200;
		TiresUpgradeCurrentPrice = TiresCurrentUpgradeInt * 1200 + 1200;
		
	}
	
	/// <summary>
	/// Callers pass only a price they have already checked Money covers, so the balance stays
	/// non-negative. For example, 5000 minus 1200 leaves 3800, which is saved and shown as {3, 8,
	/// 0, 0}.
	/// </summary>
	public virtual void CalculateMoneyNow(int moneyToReduce)
	{
		int NewMoney = Money;
		NewMoney -= moneyToReduce;
		Money = NewMoney;
		// Saved right away, so the deduction persists even if the scene is left before anything
		// else is written.
		PlayerPrefs.SetInt("Money", Money);
		
		NumberOfDigitsInMoneyNow = NewMoney.ToString().Length;
		ArrayOfDigitsInMoneyNow = new int[NumberOfDigitsInMoneyNow];
		
		for(int i=NumberOfDigitsInMoneyNow-1; i>=0; i--)
		{
			ArrayOfDigitsInMoneyNow[i] = NewMoney % 10;
			NewMoney /= 10;
		}
	}
	
	public virtual void InitializeGUITexturesAndTextures()
	{
	}
	
	public virtual void Main()
	{
	}
}
