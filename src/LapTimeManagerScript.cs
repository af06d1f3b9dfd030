/*
 * Holds the Inspector-assigned references and per-instance state for a set of on-screen digit
 * counters, each built from GUITexture holders, lists of per-digit textures, current and previous
 * digit values, and the GameObject last shown for each digit. Static fields carry race-wide flags
 * and choices that outlive any single instance. The only behaviour here is switching the device's
 * screen sleep timeout when the component is enabled and disabled.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public partial class LapTimeManagerScript : MonoBehaviour
{
	////////////////For Race Logo Timer
	public GUITexture GUITextureHolderTargetTimeLabel;
	public GUITexture GUITextureHolderTargetTimeValueLabel;
	public GameObject GUITextureHolderRaceTimeDigitsGameObject;
	public GUITexture GUITextureRHolderMinutes;
	public GUITexture GUITextureRHolderDoublePointFirst;
	public GUITexture GUITextureRHolderDoublePointSecond;
	public GUITexture GUITextureRHolderOnesOfSeconds;
	public GUITexture GUITextureRHolderTensOfSeconds;
	public GUITexture GUITextureRHolderOneTenthOfSeconds;
	/// <summary>
	/// Initialized inline so each list exists as an empty list, then Unity replaces it with
	/// whatever was saved for the component.
	/// </summary>
	public List<GUITexture> ListOfRMinutes = new List<GUITexture>();
	public List<GUITexture> ListOfROnesOfSeconds = new List<GUITexture>();
	public List<GUITexture> ListOfRTensOfSeconds = new List<GUITexture>();
	public List<GUITexture> ListOfROneTenthOfSeconds = new List<GUITexture>();
	/// <summary>
	/// Private and without SerializeField, so Unity does not save these; every new instance starts
	/// them at zero.
	/// </summary>
	int RMinutes;
	int RSeconds;
	int RTensOfSeconds;
	int ROnesOfSeconds;
	int ROneTenthOfSeconds;
	/// <summary>
	/// Each Previous field starts at zero like its matching current field, so the pair compares
	/// equal until one of them is written.
	/// </summary>
	int RPreviousMinutes;
	int RPreviousSeconds;
	int RPreviousTensOfSeconds;
	int RPreviousOnesOfSeconds;
	int RPreviousOneTenthOfSeconds;
	/// <summary>
	/// Not serialized, so these start as null on every instance.
	/// </summary>
	GameObject RPreviousActiveMinutesGameObject;
	GameObject RPreviousActiveTensOfSecondsGameObject;
	GameObject RPreviousActiveOnesOfSecondsGameObject;
	GameObject RPreviousActiveOneTenthOfSecondsGameObject;
	
	
	///////////////For Countdown Timer
	public int CountdownTimerStartValueInSeconds;
	public float CountdownTimerCurrentValueFloat;
	public bool BlinkCountdownTimerCalled;
	public int BlinkCountdownTimerLimit;
	/// <summary>
	/// Starts false on every new instance unless set in the Inspector.
	/// </summary>
	public bool TimeIsOut;
	
	public GUITexture GUITextureCountdownTimer;
	public GameObject GUITextureHolderCountdownTimerDigitsGameObject;
	public GUITexture GUITextureCHolderDoublePointSecond;
	public GUITexture GUITextureCHolderOnesOfSeconds;
	public GUITexture GUITextureCHolderTensOfSeconds;
	public GUITexture GUITextureCHolderOneTenthOfSeconds;
	public List<GUITexture> ListOfCOnesOfSeconds = new List<GUITexture>();
	public List<GUITexture> ListOfCTensOfSeconds = new List<GUITexture>();
	public List<GUITexture> ListOfCOneTenthOfSeconds = new List<GUITexture>();
	int CSeconds;
	int CTensOfSeconds;
	int COnesOfSeconds;
	int COneTenthOfSeconds;
	int CPreviousSeconds;
	int CPreviousTensOfSeconds;
	int CPreviousOnesOfSeconds;
	int CPreviousOneTenthOfSeconds;
	GameObject CPreviousActiveTensOfSecondsGameObject;
	GameObject CPreviousActiveOnesOfSecondsGameObject;
	GameObject CPreviousActiveOneTenthOfSecondsGameObject;

	public GameObject GUITextureHolderHealthDigitsGameObject;
	public GUITexture GUITextureHolderHundreds;
	public GUITexture GUITextureHolderTens;
	public GUITexture GUITextureHolderOnes;
	public GUITexture GUITextureHolderPercent;
	/// <summary>
	/// Only the tens and ones digits have texture lists; the hundreds and percent holders are
	/// single GUITexture references.
	/// </summary>
	public List<GUITexture> ListOfTens = new List<GUITexture>();
	public List<GUITexture> ListOfOnes = new List<GUITexture>();
	int Hundreds;
	int Tens;
	int Ones;
	int PreviousHundreds;
	int PreviousTens;
	int PreviousOnes;
	GameObject PreviousActiveHundredsGameObject;
	GameObject PreviousActiveTensGameObject;
	GameObject PreviousActiveOnesGameObject;

	////////////////For Star Counter
		
	public GUITexture GUITextureCounterStar;
	public GameObject GUITextureHolderStarDigitsGameObject;
	public GUITexture GUITextureSHolderOnes;
	public GUITexture GUITextureSHolderTens;
	public GUITexture GUITextureSHolderHundreds;
	public GUITexture GUITextureSHolderThousands;
	public GUITexture GUITextureSHolderTensOfThousands;
	public List<GUITexture> ListOfSOnes = new List<GUITexture>();
	public List<GUITexture> ListOfSTens = new List<GUITexture>();
	public List<GUITexture> ListOfSHundreds = new List<GUITexture>();
	public List<GUITexture> ListOfSThousands = new List<GUITexture>();
	public List<GUITexture> ListOfSTensOfThousands = new List<GUITexture>();
	int SOnes;
	int STens;
	int SHundreds;
	int SThousands;
	int STensOfThousands;
	int SPreviousOnes;
	int SPreviousTens;
	int SPreviousHundreds;
	int SPreviousThousands;
	int SPreviousTensOfThousands;
	GameObject SPreviousActiveOnesGameObject;
	GameObject SPreviousActiveTensGameObject;
	GameObject SPreviousActiveHundredsGameObject;
	GameObject SPreviousActiveThousandsGameObject;
	GameObject SPreviousActiveTensOfThousandsGameObject;
	

	////////////////For Heart Counter
	
	public GUITexture GUITextureCounterHeart;
	public GameObject GUITextureHolderHeartDigitsGameObject;
	public GUITexture GUITextureHHolderFirstNumber;
	public GUITexture GUITextureHHolderSlash;
	public GUITexture GUITextureHHolderSecondNumber;
	public List<GUITexture> ListOfHFirstNumber = new List<GUITexture>();
	public List<GUITexture> ListOfHSlash = new List<GUITexture>();
	public List<GUITexture> ListOfHSecondNumber = new List<GUITexture>();
	/// <summary>
	/// Public, so Unity serializes it and other scripts can read it, while the slash and
	/// second-number values stay private and unsaved.
	/// </summary>
	public int HFirstNumber;
	int HSlash;
	int HSecondNumber;
	public int HPreviousFirstNumber;
	int HPreviousSlash;
	int HPreviousSecondNumber;
	GameObject HPreviousActiveFirstNumberGameObject;
	GameObject HPreviousActiveSlashGameObject;
	GameObject HPreviousActiveSecondNumberGameObject;


	public GUITexture GUITextureCounterBox;
	public GameObject GUITextureHolderBoxDigitsGameObject;
	public GUITexture GUITextureBHolderFirstNumber;
	public GUITexture GUITextureBHolderSlash;
	public GUITexture GUITextureBHolderSecondNumber;
	public List<GUITexture> ListOfBFirstNumber = new List<GUITexture>();
	public List<GUITexture> ListOfBSlash = new List<GUITexture>();
	public List<GUITexture> ListOfBSecondNumber = new List<GUITexture>();
	/// <summary>
	/// Public, like the heart first-number fields above, while the slash and second number stay
	/// private.
	/// </summary>
	public int BFirstNumber;
	int BSlash;
	int BSecondNumber;
	public int BPreviousFirstNumber;
	int BPreviousSlash;
	int BPreviousSecondNumber;
	GameObject BPreviousActiveFirstNumberGameObject;
	GameObject BPreviousActiveSlashGameObject;
	GameObject BPreviousActiveSecondNumberGameObject;

	/////////////////For Distance counter
	public GUITexture GUITextureCounterDistance;
	public GameObject GUITextureHolderDistanceDigitsGameObject;
	public GUITexture GUITextureDHolderOnes;
	public GUITexture GUITextureDHolderTens;
	public GUITexture GUITextureDHolderHundreds;
	public GUITexture GUITextureDHolderThousands;
	public List<GUITexture> ListOfDOnes = new List<GUITexture>();
	public List<GUITexture> ListOfDTens = new List<GUITexture>();
	public List<GUITexture> ListOfDHundreds = new List<GUITexture>();
	public List<GUITexture> ListOfDThousands = new List<GUITexture>();
	int DOnes;
	int DTens;
	int DHundreds;
	int DThousands;
	int DPreviousOnes;
	int DPreviousTens;
	int DPreviousHundreds;
	int DPreviousThousands;
	GameObject DPreviousActiveOnesGameObject;
	GameObject DPreviousActiveTensGameObject;
	GameObject DPreviousActiveHundredsGameObject;
	GameObject DPreviousActiveThousandsGameObject;

	public GUITexture GUITextureCounterDistanceWhole;
	public GameObject GUITextureHolderDistanceWholeDigitsGameObject;
	/// <summary>
	/// This holder and the Oikea one are single textures with no list, unlike the four digit
	/// positions between them.
	/// </summary>
	public GUITexture GUITextureWHolderKaarisulkuVasen;
	public GUITexture GUITextureWHolderOnes;
	public GUITexture GUITextureWHolderTens;
	public GUITexture GUITextureWHolderHundreds;
	public GUITexture GUITextureWHolderThousands;
	public GUITexture GUITextureWHolderKaarisulkuOikea;
	public List<GUITexture> ListOfWOnes = new List<GUITexture>();
	public List<GUITexture> ListOfWTens = new List<GUITexture>();
	public List<GUITexture> ListOfWHundreds = new List<GUITexture>();
	public List<GUITexture> ListOfWThousands = new List<GUITexture>();
	int WOnes;
	int WTens;
	int WHundreds;
	int WThousands;
	int WPreviousOnes;
	int WPreviousTens;
	int WPreviousHundreds;
	int WPreviousThousands;
	GameObject WPreviousActiveOnesGameObject;
	GameObject WPreviousActiveTensGameObject;
	GameObject WPreviousActiveHundredsGameObject;
	GameObject WPreviousActiveThousandsGameObject;
	
	/// <summary>
	/// Static, so one value is shared by every instance and is not reset when a scene reloads. The
	/// initializer runs once, when the type is first loaded.
	/// </summary>
	public static bool LoadResultsSceneCalled = false;	
	public static bool PlayBackgroundMusicCalled = false;
	public static int ChosenTrackNumber = 0;
	public static int ChosenCarNumber = 0;	
	
	/// <summary>
	/// No initializer, so it reads as zero until something assigns it.
	/// </summary>
	public static float RaceTimeForCar;
	public static int SecondsToWaitAfterRaceFinished;
	
	public static int ChosenCargoNumber = 0;
	
	public static int StarValue = 0;
	
	public static bool RaceStartedForPlayer = false;
	
	public static bool RaceFinishedForPlayer = false;
	public static bool ReleaseTouchInputs = false;
	
	public static bool LevelCompleted = false;
	/// <summary>
	/// An instance field, so unlike the static LevelCompleted it starts false again on each new
	/// instance.
	/// </summary>
	public bool AllBoxesDropped = false;
	
	public static bool PlayerCrossedFinishLine = false;
	
	
	/// <summary>
	/// Private and unserialized, so it starts empty on every instance and is filled only by code.
	/// </summary>
	List<Texture2D> ListOfNumberTextures = new List<Texture2D>();
	
	

	
	
	
	
	public AudioSource AudiosSourceRaceBackgroundMusic;
	public AudioSource AudiosSourceCountdownTimer;
	
	/// <summary>
	/// Defaults to zero unless the Inspector sets another value.
	/// </summary>
	public float StartTimeForTimer = 0f;
	
	public  List<GameObject> ListOfPlayerCarGameObjects = new List<GameObject>();
	public GameObject ChosenCarObject;
	
	public bool UpdateHeartDigitsCalled = false;
	/// <summary>
	/// Defaults to false, the same as the explicitly initialized UpdateHeartDigitsCalled above.
	/// </summary>
	public bool PlayerDiedButHeartsLeftCalled;
	
	public bool UpdateBoxDigitsCalled = false;
	public bool PlayerDiedButBoxesLeftCalled;
	
	public GameObject SpriteGameOver;
	public GameObject SpriteComplete;
	
	public GameObject SpriteTimeout;

	/// <summary>
	/// With no initializer these default to false, which equals the explicit false on ShowDistance
	/// and the fields after it; the Inspector can override any of them.
	/// </summary>
	public bool ShowRaceTime;
	public bool ShowStarsCollected;
	public bool ShowDistance = false;
	public bool ShowDistanceWhole = false;
	public bool ShowCargo = false;
	public bool ShowCountdownTimer;

	/// <summary>
	/// Four cargo objects and, below, four trailer-cargo and four trailer objects.
	/// </summary>
	public GameObject Cargos0;
	public GameObject Cargos1;
	public GameObject Cargos2;
	public GameObject Cargos3;

	public GameObject Cargos0ForTrailer;
	public GameObject Cargos1ForTrailer;
	public GameObject Cargos2ForTrailer;
	public GameObject Cargos3ForTrailer;
	
	
	public GameObject TrailerForCar0;
	public GameObject TrailerForCar1;
	public GameObject TrailerForCar2;
	public GameObject TrailerForCar3;
	
	/// <summary>
	/// Public, so Unity serializes it and it is set in the Inspector.
	/// </summary>
	public GUIText ApuTeksti;
	
	
	
	
	public int counter = 0;
	public int counterValue = 0;
	/// <summary>
	/// Public arrays are serialized by Unity, so their contents come from the saved component data.
	/// </summary>
	public int[] ArrayOfDigitsOfCounterValue;
	public int MaxNumberOfDigitsInArray;
	public int previousCounterValue = 0;
	
	public int CounterForDistance = 0;
	public int CounterValueForDistance = 0;
	public int[] ArrayOfDigitsOfCounterValueForDistance;
	public int MaxNumberOfDigitsInArrayForDistance;
	public int PreviousCounterValueForDistance = 0;
	
	public int CounterForDistanceWhole = 0;
	public int CounterValueForDistanceWhole = 0;
	public int[] ArrayOfDigitsOfCounterValueForDistanceWhole;
	public int MaxNumberOfDigitsInArrayForDistanceWhole;
	public int PreviousCounterValueForDistanceWhole = 0;
	
	
	
	/// <summary>
	/// Public references filled in the Inspector; they hold null until assigned.
	/// </summary>
	public CameraScript ScriptForCamera;	
	public TouchInputScript TouchInput;	
	public CarScript ScriptForCar;
	public MoonScript ScriptForMoon;
	
	/// <summary>
	/// Assigned in the Inspector like the other public references.
	/// </summary>
	public GameObject LineFinishGameObject;
	
	/// <summary>
	/// Holds null until assigned in the Inspector.
	/// </summary>
	public GUITexture GUITextureHolderGameOverLabel;
	public GUITexture GUITextureHolderHealthLabel;

	/// <summary>
	/// Unity calls this each time the component becomes enabled and active, including when its
	/// scene loads. NeverSleep keeps the display from dimming on its own while the component is
	/// enabled.
	/// </summary>
	void OnEnable()
	{
		//Disable sleep
		//This has to be here and in OnDisable because we are going back and
		//forth between scenes. Together these prevent screen from turning off during race
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}
	/// <summary>
	/// Unity also calls this when the object is destroyed, including on a scene change.
	/// SystemSetting hands control back to the device's own sleep timeout until some OnEnable sets
	/// NeverSleep again.
	/// </summary>
	void OnDisable()
	{
		//Enable sleep
		//This has to be here and in OnEnable because we are going back and
		//forth between scenes. Together these prevent screen from turning off during race
		Screen.sleepTimeout = SleepTimeout.SystemSetting;
	}
}
