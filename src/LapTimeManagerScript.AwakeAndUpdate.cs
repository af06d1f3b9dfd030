using UnityEngine;
using System.Collections;

public partial class LapTimeManagerScript : MonoBehaviour 
{
	public void Awake () 
	{
		AdMobAndroid.hideBanner(true);
		// Awake is called before Start, which should make the LevelSelectionScript calling of the LoadNextLevel(...)-function possible that it is called roughly at the same time as Awake here.		
		LineFinishGameObject =GameObject.Find("LineFinish").gameObject;
		// get the tree childs from the car : box, star, distance, thus I can activate/deactivate them, depending on the choice of the chosen car
		Cargos0 = GameObject.Find("Cargos0").gameObject;
		Cargos1 = GameObject.Find("Cargos1").gameObject;
		Cargos2 = GameObject.Find("Cargos2").gameObject;
		Cargos3 = GameObject.Find("Cargos3").gameObject;
		Cargos0ForTrailer = GameObject.Find("Cargos0ForTrailer").gameObject;
		Cargos1ForTrailer = GameObject.Find("Cargos1ForTrailer").gameObject;
		Cargos2ForTrailer = GameObject.Find("Cargos2ForTrailer").gameObject;
		Cargos3ForTrailer = GameObject.Find("Cargos3ForTrailer").gameObject;
		// I want them to be initially not active, if a track has no cargos...
		Cargos0.SetActive(false);
		Cargos1.SetActive(false);
		Cargos2.SetActive(false);
		Cargos3.SetActive(false);
		Cargos0ForTrailer.SetActive(false);
		Cargos1ForTrailer.SetActive(false);
		Cargos2ForTrailer.SetActive(false);
		Cargos3ForTrailer.SetActive(false);
		TrailerForCar0 = GameObject.Find("TrailerForCar0").gameObject;
		TrailerForCar1 = GameObject.Find("TrailerForCar1").gameObject;
		TrailerForCar2 = GameObject.Find("TrailerForCar2").gameObject;
		TrailerForCar3 = GameObject.Find("TrailerForCar3").gameObject;
		TrailerForCar0.SetActive(false);
		TrailerForCar1.SetActive(false);
		TrailerForCar2.SetActive(false);
		TrailerForCar3.SetActive(false);
		ShowRaceTime = false; // typically set to false!
		ShowCountdownTimer = false; // typically set to false!
		ShowStarsCollected = true; // typically set to false!
		ShowDistance = true; // typically set to false!
		ShowDistanceWhole = true; // typically set to false!
		ShowCargo = true; // typically set to false!
		// With ShowCountdownTimer set to false, this block, the countdown digits and the time-out
		// ending in UpdateCountdownTimerDigits never run.
		if (ShowCountdownTimer)
		{
			GUITextureCountdownTimer = (GUITexture)GameObject.Find("CounterCountdownTimerImage").GetComponent(typeof(GUITexture));
			GUITextureCountdownTimer.enabled = true;
		}
		if (ShowStarsCollected)
			GUITextureCounterStar = (GUITexture)GameObject.Find("CounterStarImage").GetComponent(typeof(GUITexture));
		if (ShowDistance)
			GUITextureCounterDistance = (GUITexture)GameObject.Find("CounterDistanceImage").GetComponent(typeof(GUITexture));
		if (ShowCargo)
		{
			GUITextureCounterBox = (GUITexture)GameObject.Find("CounterBoxImage").GetComponent(typeof(GUITexture));
			GUITextureCounterBox.enabled = true;
		}
		SpriteGameOver = GameObject.Find("SpriteGameOver").gameObject;
		SpriteGameOver.transform.localScale = new Vector3(12, 12, 0);
		SpriteGameOver.gameObject.renderer.enabled = false;
		SpriteComplete = GameObject.Find("SpriteComplete").gameObject;
		SpriteComplete.transform.localScale = new Vector3(12, 12, 0);
		SpriteComplete.gameObject.renderer.enabled = false;
		
		StarValue = 1; // the value which is added to the counter (star) when the player's car grabs a starship...
		
		MaxNumberOfDigitsInArray = 5;
		ArrayOfDigitsOfCounterValue = new int[MaxNumberOfDigitsInArray];
		MaxNumberOfDigitsInArrayForDistance = 4;
		ArrayOfDigitsOfCounterValueForDistance = new int[MaxNumberOfDigitsInArrayForDistance];
		MaxNumberOfDigitsInArrayForDistanceWhole = 4;
		ArrayOfDigitsOfCounterValueForDistanceWhole = new int[MaxNumberOfDigitsInArrayForDistanceWhole];
		
		// try to prevent the screen from wiggling up/down slightly
		// idea from the forum thread: 	http://answers.unity3d.com/questions/260078/frame-rate-variation-and-wiggle.html or:
		// 								http://forum.unity3d.com/threads/115998-My-iPhone-app-wiggles-weirdly-Has-anyone-experienced-this 
		// still this wiggling issue is not resolved by that, but at least I have a fixed frame rate at 30 fps
		Application.targetFrameRate = 30;
		
		// get "my" cameras's(Camera in my scene : Main Camera) CameraScript-script, thus I can later use its public functions/variables:
		ScriptForCamera = (CameraScript)GameObject.Find("Main Camera").GetComponent(typeof(CameraScript) );
		ScriptForMoon = (MoonScript)GameObject.Find("Moon").GetComponent(typeof(MoonScript));
		
		// get the touch input script (currently all in one object in the scene...)
		TouchInput = (TouchInputScript)GameObject.Find("TouchInput").GetComponent(typeof(TouchInputScript) );
		
		RaceFinishedForPlayer = false;
		
		ReleaseTouchInputs = false;
		
		PlayerCrossedFinishLine = false;
		
		RaceStartedForPlayer = false;
		
		LoadResultsSceneCalled = false; // only needed for the problem in macs: loadlevel(other level) crashes in macs...
		
		PlayBackgroundMusicCalled = false; // background music should only be played once...
		
		ChosenTrackNumber = 0;
		
		ChosenCarNumber = 0;
		
		RaceTimeForCar = 0;
		
		SecondsToWaitAfterRaceFinished = 6;
		
		Time.timeScale = 1;
	
	
		// Now start all game objects, that are chosen by the user:
		ChosenTrackNumber = PlayerPrefs.GetInt("ChosenTrack", 0);
		ChosenCarNumber = PlayerPrefs.GetInt("ChosenCar", 0);
		ChosenCargoNumber = PlayerPrefs.GetInt("ChosenCargo", 0);
		// ChosenCar from PlayerPrefs indexes ListOfPlayerCarGameObjects directly, so it has to be
		// a valid index into that list.
		ChosenCarObject = ListOfPlayerCarGameObjects[ChosenCarNumber];
		ChosenCarObject.SetActive(true);
		
		
		// perform the following lines, if a car has a trailer:
		if (ChosenCarNumber == 0)
		{
			TrailerForCar0.SetActive(true);
			
			// The trailer hinge is added at runtime so it can connect to whichever car was chosen.
			// It turns about the z axis, keeping the motion in the 2D plane.
			TrailerForCar0.gameObject.AddComponent("HingeJoint");
			HingeJoint hinge;
			hinge = (HingeJoint)TrailerForCar0.gameObject.GetComponent(typeof(HingeJoint) );	
			hinge.connectedBody = ChosenCarObject.rigidbody;
			hinge.anchor = new Vector3(2, 0, 0);
			hinge.axis = new Vector3(0, 0, 1);
			
			// autoConfigureConnectedAnchor is turned off so the hand-set connectedAnchor on the
			// car's rigidbody is used. The anchor pairs differ for each car to line up its hitch.
			hinge.autoConfigureConnectedAnchor = false;
			hinge.connectedAnchor = new Vector3(-2, 0, 0);
			
			hinge.useSpring = true;
			// JointSpring is a struct, so it is copied, changed and then assigned back. Changing
			// hinge.spring.spring in place would not compile.
			JointSpring spring = hinge.spring;
			spring.spring = 500;
			hinge.spring = spring;
		}
		else if (ChosenCarNumber == 1)
		{
			TrailerForCar1.SetActive(true);
			
			TrailerForCar1.gameObject.AddComponent("HingeJoint");
			HingeJoint hinge;
			hinge = (HingeJoint)TrailerForCar1.gameObject.GetComponent(typeof(HingeJoint) );	
			hinge.connectedBody = ChosenCarObject.rigidbody;
			hinge.anchor = new Vector3(2.1f, 0.3f, 0);
			hinge.axis = new Vector3(0, 0, 1);
			
			hinge.autoConfigureConnectedAnchor = false;
			hinge.connectedAnchor = new Vector3(-2, 0.25f, 0);
			
			hinge.useSpring = true;
			JointSpring spring = hinge.spring;
			spring.spring = 500;
			hinge.spring = spring;
		}
		else if (ChosenCarNumber == 2)
		{

		}
		else if (ChosenCarNumber == 3)
		{
			TrailerForCar3.SetActive(true);
			
			TrailerForCar3.gameObject.AddComponent("HingeJoint");
			HingeJoint hinge;
			hinge = (HingeJoint)TrailerForCar3.gameObject.GetComponent(typeof(HingeJoint) );	
			hinge.connectedBody = ChosenCarObject.rigidbody;
			hinge.anchor = new Vector3(2, 0, 0);
			hinge.axis = new Vector3(0, 0, 1);
			
			hinge.autoConfigureConnectedAnchor = false;
			hinge.connectedAnchor = new Vector3(-2.5f, 0, 0);
			
			hinge.useSpring = true;
			JointSpring spring = hinge.spring;
			spring.spring = 500;
			hinge.spring = spring;
		}
		// Cars 0 and 1 carry cargo only on the trailer, car 2 only on the car, and car 3 on both.
		// Any cargo or car number outside 0 to 3 shows no cargo.
		if (ChosenCargoNumber == 0)
		{
			if (ChosenCarNumber == 0)
				Cargos0ForTrailer.SetActive(true);
			else if (ChosenCarNumber == 1)
				Cargos0ForTrailer.SetActive(true);
			else if (ChosenCarNumber == 2)
				Cargos0.SetActive(true);
			else if (ChosenCarNumber == 3)
			{
				Cargos0.SetActive(true);
				Cargos0ForTrailer.SetActive(true);
			}
		}
		else if (ChosenCargoNumber == 1)
		{
			if (ChosenCarNumber == 0)
				Cargos1ForTrailer.SetActive(true);
			else if (ChosenCarNumber == 1)
				Cargos1ForTrailer.SetActive(true);
			else if (ChosenCarNumber == 2)
				Cargos1.SetActive(true);
			else if (ChosenCarNumber == 3)
			{
				Cargos1.SetActive(true);
				Cargos1ForTrailer.SetActive(true);
			}
			
		}
		else if (ChosenCargoNumber == 2)
		{
			if (ChosenCarNumber == 0)
				Cargos2ForTrailer.SetActive(true);
			else if (ChosenCarNumber == 1)
				Cargos2ForTrailer.SetActive(true);
			else if (ChosenCarNumber == 2)
				Cargos2.SetActive(true);
			else if (ChosenCarNumber == 3)
			{
				Cargos2.SetActive(true);
				Cargos2ForTrailer.SetActive(true);
			}
		}
		else if (ChosenCargoNumber == 3)
			if (ChosenCarNumber == 0)
				Cargos3ForTrailer.SetActive(true);
			else if (ChosenCarNumber == 1)
				Cargos3ForTrailer.SetActive(true);
			else if (ChosenCarNumber == 2)
				Cargos3.SetActive(true);
			else if (ChosenCarNumber == 3)
			{
				Cargos3.SetActive(true);
				Cargos3ForTrailer.SetActive(true);
			}
		// update the transform of the car to which the camera script is pointing at, so that the camera can follow this particular car
		ScriptForCamera.Target = ChosenCarObject.transform;
		ScriptForMoon.ChosenCarTransform = ChosenCarObject.transform;
		
		// get the car script from the current chosen car
		ScriptForCar = (CarScript)ChosenCarObject.GetComponent("CarScript");
		
		// set up the ListOfXXX-arrays containing the needed GUITextures
		InitListOfNumberTextures();
		
		// and init all needed GUITextrues which are needed for displaying the time and so on for the player
		if (ShowRaceTime)
			InitializeRaceTimeDigits();
		if (ShowStarsCollected)
			InitializeStarDigits();
		if (ShowDistance)
			InitializeDistanceDigits();
		if (ShowDistanceWhole)
			InitializeDistanceWholeDigits();
		if (ShowCargo)
			InitializeBoxDigits();
		if (ShowCountdownTimer)
			InitializeCountdownTimerDigits();
		
		// Init the other GUITextures
		InitializeOtherGUITextures();
		
		// Scale them:
		ScaleGUITextures();
		
		
		if (ShowRaceTime)
		{
			// Set initially active:
			GUITextureHolderRaceTimeDigitsGameObject.gameObject.SetActive(true);
			
			SetRaceTimeDigitGUITexturesPosition();
			
			ListOfRMinutes[0].gameObject.SetActive(true);
			ListOfRTensOfSeconds[0].gameObject.SetActive(true);
			ListOfROnesOfSeconds[0].gameObject.SetActive(true);
			ListOfROneTenthOfSeconds[0].gameObject.SetActive(true);
			
			// Init the previous active game objects:
			RPreviousActiveMinutesGameObject = ListOfRMinutes[0].gameObject;
			RPreviousActiveTensOfSecondsGameObject = ListOfRTensOfSeconds[0].gameObject;
			RPreviousActiveOnesOfSecondsGameObject = ListOfROnesOfSeconds[0].gameObject;
			RPreviousActiveOneTenthOfSecondsGameObject = ListOfROneTenthOfSeconds[0].gameObject;
		}
		if (ShowCountdownTimer)
		{
			// The countdown starts blinking, and its sound starts playing, once ten or fewer whole
			// seconds remain.
			BlinkCountdownTimerLimit = 10;
			// Set initially active
			GUITextureHolderCountdownTimerDigitsGameObject.gameObject.SetActive(true);
			
			// Change this part, since the countdown timer format is XX:Y, where XX is TensOfSeconds, e.g. 26:4
			// whereas in the race time format it is X:XX:Y, where X is Minutes, XX is TensOfSeconds, e.g. 1:26:9
			SetCountdownTimerDigitGUITexturesPosition();
			
			// The first digits shown must match CountdownTimerStartValueInSeconds: 30 is tens 3,
			// ones 0, and 75 is tens 7, ones 5. Only tracks 0 and 1 get a start value and initial
			// digits here.
			if (ChosenTrackNumber == 0)
			{
				CountdownTimerStartValueInSeconds = 30;
				ListOfCTensOfSeconds[3].gameObject.SetActive(true);
				ListOfCOnesOfSeconds[0].gameObject.SetActive(true);
				ListOfCOneTenthOfSeconds[0].gameObject.SetActive(true);
			
				// Init the previous game objects:
				CPreviousActiveTensOfSecondsGameObject = ListOfCTensOfSeconds[3].gameObject;
				CPreviousActiveOnesOfSecondsGameObject = ListOfCOnesOfSeconds[0].gameObject;
				CPreviousActiveOneTenthOfSecondsGameObject = ListOfCOneTenthOfSeconds[0].gameObject;
			}
			else if (ChosenTrackNumber == 1)
			{
				CountdownTimerStartValueInSeconds = 75;
				ListOfCTensOfSeconds[7].gameObject.SetActive(true);
				ListOfCOnesOfSeconds[5].gameObject.SetActive(true);
				ListOfCOneTenthOfSeconds[0].gameObject.SetActive(true);
			
				// Init the previous game objects:
				CPreviousActiveTensOfSecondsGameObject = ListOfCTensOfSeconds[7].gameObject;
				CPreviousActiveOnesOfSecondsGameObject = ListOfCOnesOfSeconds[5].gameObject;
				CPreviousActiveOneTenthOfSecondsGameObject = ListOfCOneTenthOfSeconds[0].gameObject;
			}
		}
		if (ShowStarsCollected)
		{
			// Set initially active:
			GUITextureHolderStarDigitsGameObject.gameObject.SetActive(true);
			
			SetStarDigitGUITexturesPosition();
			
			ListOfSOnes[0].gameObject.SetActive(true);
			
			// Init the previous game objects:
			SPreviousActiveOnesGameObject = ListOfSOnes[0].gameObject;
			SPreviousActiveTensGameObject = ListOfSTens[0].gameObject;
			SPreviousActiveHundredsGameObject = ListOfSHundreds[0].gameObject;
			SPreviousActiveThousandsGameObject = ListOfSThousands[0].gameObject;
			SPreviousActiveTensOfThousandsGameObject = ListOfSTensOfThousands[0].gameObject;
		}
		if (ShowDistance)
		{
			// Set initially active:
			GUITextureHolderDistanceDigitsGameObject.gameObject.SetActive(true);
			
			SetDistanceDigitGUITexturesPosition();
			
			ListOfDOnes[0].gameObject.SetActive(true);
			
			// Init the previous game objects:
			DPreviousActiveOnesGameObject = ListOfDOnes[0].gameObject;
			DPreviousActiveTensGameObject = ListOfDTens[0].gameObject;
			DPreviousActiveHundredsGameObject = ListOfDHundreds[0].gameObject;
			DPreviousActiveThousandsGameObject = ListOfDThousands[0].gameObject;
		}
		if (ShowDistanceWhole)
		{
			// Set initially active:
			GUITextureHolderDistanceWholeDigitsGameObject.gameObject.SetActive(true);
			
			SetDistanceWholeDigitGUITexturesPosition();
			
			// Init the previous game objects:
			WPreviousActiveOnesGameObject = ListOfWOnes[0].gameObject;
			WPreviousActiveTensGameObject = ListOfWTens[0].gameObject;
			WPreviousActiveHundredsGameObject = ListOfWHundreds[0].gameObject;
			WPreviousActiveThousandsGameObject = ListOfWThousands[0].gameObject;
			
			// Now call the following function which sets the needed xxxx.gameObject.SetActive(true)
			UpdateDistanceWholeDigits();
			// This way, the initial value of 0 for the whole distance digits is displayed instantly...
		}
		if (ShowCargo)
		{
			// Set initially active:
			GUITextureHolderBoxDigitsGameObject.gameObject.SetActive(true);
			
			SetBoxDigitGUITexturesPosition();
			
			// has to be corrected 'manually'. The reason: SetBoxDigitGUITexturesPosition() only performs the calculations for the index values 0 and 5, since BFirstNumber = 5; and the display of two digits ( e.g. 10 counter boxes are not reached yet etc. ); this issue is solved in the UpdateBoxDigits(), however, for the initial view, it is not used; so just do it here:
			// for 1 cargo left to pick up: (e.g. 1/2)
			ListOfBFirstNumber[ImportantStaticLevelVariablesScript.CounterBox].gameObject.SetActive(true);
			ListOfBSlash[0].gameObject.SetActive(true);
			ListOfBSecondNumber[ImportantStaticLevelVariablesScript.CounterBox].gameObject.SetActive(true);
			
			// Init the previous game objects:
			BPreviousActiveFirstNumberGameObject = ListOfBFirstNumber[ImportantStaticLevelVariablesScript.CounterBox].gameObject;
			BPreviousActiveSlashGameObject = ListOfBSlash[0].gameObject;
			BPreviousActiveSecondNumberGameObject = ListOfBSecondNumber[ImportantStaticLevelVariablesScript.CounterBox].gameObject;
			
			// BFirstNumber and BPreviousFirstNumber start equal to the displayed value, so the
			// first update only swaps objects once the box count actually changes.
			BFirstNumber = ImportantStaticLevelVariablesScript.CounterBox;
			BPreviousFirstNumber = ImportantStaticLevelVariablesScript.CounterBox;
			
		}
	}
	
	
	public void Update () 
	{
		// Digits only change between the race start and finish. Until RaceStartedForPlayer becomes
		// true, the initial values set in Awake stay on screen.
		if (RaceFinishedForPlayer == false && RaceStartedForPlayer == true)
		{	
			if (ShowRaceTime)
				UpdateRaceTimeDigits(); // e.g. 1:18:1
		
			if (ShowCountdownTimer)
				UpdateCountdownTimerDigits();
			
			if (ShowStarsCollected)
				UpdateStarDigits(); // e.g. 1001, omg
		
			if (ShowDistance)
				UpdateDistanceDigits(); // e.g. 1001, omg
			
			// no UpdateBoxDigits() here, since the counter box updating is only relevant for races and not needed in Time Trial
		}
	}
	
	
	public void UpdateRaceTimeDigits()
	{
		// Race time runs from StartTimeForTimer, not from the level load. Example: loaded 4.0 s
		// ago with StartTimeForTimer = 1.5 gives RaceTimeForCar = 2.5.
		RaceTimeForCar = Time.timeSinceLevelLoad - StartTimeForTimer;
		
		// Worked example for 78.37 s: minutes 1, seconds 18, tens 1, ones 8, tenths (int)(783.7) %
		// 10 = 3, shown as 1:18:3. ListOfRMinutes must hold an entry for every minute the race can
		// reach.
		RMinutes = (int)(RaceTimeForCar / 60);
		RSeconds = (int)(RaceTimeForCar % 60);
		RTensOfSeconds = RSeconds / 10;
		ROnesOfSeconds = RSeconds % 10;
		ROneTenthOfSeconds = (int)(RaceTimeForCar * 10);
		ROneTenthOfSeconds = ROneTenthOfSeconds % 10;
		
		// Each digit slot keeps exactly one active digit object, so only a slot whose digit
		// changed swaps its active object, hiding the previous one first.
		if (RMinutes != RPreviousMinutes)
		{
			RPreviousActiveMinutesGameObject.SetActive(false);
			ListOfRMinutes[RMinutes].gameObject.SetActive(true);
			RPreviousActiveMinutesGameObject = ListOfRMinutes[RMinutes].gameObject;
			RPreviousMinutes = RMinutes;
		}
		if (RTensOfSeconds != RPreviousTensOfSeconds)
		{
			RPreviousActiveTensOfSecondsGameObject.SetActive(false);
			ListOfRTensOfSeconds[RTensOfSeconds].gameObject.SetActive(true);
			RPreviousActiveTensOfSecondsGameObject = ListOfRTensOfSeconds[RTensOfSeconds].gameObject;
			RPreviousTensOfSeconds = RTensOfSeconds;
		}
		if (ROnesOfSeconds != RPreviousOnesOfSeconds)
		{
			RPreviousActiveOnesOfSecondsGameObject.SetActive(false);
			ListOfROnesOfSeconds[ROnesOfSeconds].gameObject.SetActive(true);
			RPreviousActiveOnesOfSecondsGameObject = ListOfROnesOfSeconds[ROnesOfSeconds].gameObject;
			RPreviousOnesOfSeconds = ROnesOfSeconds;
		}
		if (ROneTenthOfSeconds != RPreviousOneTenthOfSeconds)
		{
			RPreviousActiveOneTenthOfSecondsGameObject.SetActive(false);
			ListOfROneTenthOfSeconds[ROneTenthOfSeconds].gameObject.SetActive(true);
			RPreviousActiveOneTenthOfSecondsGameObject = ListOfROneTenthOfSeconds[ROneTenthOfSeconds].gameObject;
			RPreviousOneTenthOfSeconds = ROneTenthOfSeconds;
		}
	}
	
	
	public void UpdateCountdownTimerDigits()
	{
		// for a counter bar+digts, e.g. starting at 59:0
		RaceTimeForCar = Time.timeSinceLevelLoad - StartTimeForTimer;
		// Example for the 75 s track after 12.34 s of racing: 62.66 remaining, so CSeconds 62,
		// tens 6, ones 2, tenths 6.
		CountdownTimerCurrentValueFloat = CountdownTimerStartValueInSeconds - RaceTimeForCar;
		
		CSeconds = (int)CountdownTimerCurrentValueFloat;
		// lets say at 30.0, the counter stops and waits until the player collects all boxes, thus no negative values can occur:
		if (CSeconds <= 0)
		{
			CSeconds = 0;
			CountdownTimerCurrentValueFloat = 0;
		}
		
		CTensOfSeconds = CSeconds / 10;
		COnesOfSeconds = CSeconds % 10;
		COneTenthOfSeconds = (int)(CountdownTimerCurrentValueFloat * 10);
		COneTenthOfSeconds = COneTenthOfSeconds % 10;
		
		if (CTensOfSeconds != CPreviousTensOfSeconds)
		{
			// At zero tens the old tens digit is hidden and no new one is shown, so the display
			// reads e.g. "9:4" instead of "09:4". CPreviousTensOfSeconds is not updated here, so
			// this branch runs again on every later frame while the tens digit stays zero.
			if (CTensOfSeconds <= 0)
				CPreviousActiveTensOfSecondsGameObject.SetActive(false);				
			else
			{
				CPreviousActiveTensOfSecondsGameObject.SetActive(false);
				ListOfCTensOfSeconds[CTensOfSeconds].gameObject.SetActive(true);
				CPreviousActiveTensOfSecondsGameObject = ListOfCTensOfSeconds[CTensOfSeconds].gameObject;
				CPreviousTensOfSeconds = CTensOfSeconds;
			}
		}
		if (COnesOfSeconds != CPreviousOnesOfSeconds)
		{
			CPreviousActiveOnesOfSecondsGameObject.SetActive(false);
			ListOfCOnesOfSeconds[COnesOfSeconds].gameObject.SetActive(true);
			CPreviousActiveOnesOfSecondsGameObject = ListOfCOnesOfSeconds[COnesOfSeconds].gameObject;
			CPreviousOnesOfSeconds = COnesOfSeconds;
		}
		if (COneTenthOfSeconds != CPreviousOneTenthOfSeconds)
		{
			CPreviousActiveOneTenthOfSecondsGameObject.SetActive(false);
			ListOfCOneTenthOfSeconds[COneTenthOfSeconds].gameObject.SetActive(true);
			CPreviousActiveOneTenthOfSecondsGameObject = ListOfCOneTenthOfSeconds[COneTenthOfSeconds].gameObject;
			CPreviousOneTenthOfSeconds = COneTenthOfSeconds;
		}
		
		// BlinkCountdownTimerCalled ensures the blink coroutine and the countdown sound start only
		// once, the first frame CSeconds falls to BlinkCountdownTimerLimit or below. With a limit
		// of 10 and a start of 30, that is about 20 seconds after StartTimeForTimer.
		if (CSeconds <= BlinkCountdownTimerLimit && !BlinkCountdownTimerCalled)
		{
			BlinkCountdownTimerCalled = true;
			StartCoroutine(BlinkCountdownTimer());
			if (PlayerPrefs.GetInt("MusicOn", 1) != 0 && AudiosSourceCountdownTimer != null)
				if (AudiosSourceCountdownTimer.isPlaying == false)
					AudiosSourceCountdownTimer.Play();
		}
		
		// Once the remaining time is clamped to zero, FinishRace is called. From then on it is
		// only reached again while RaceFinishedForPlayer stays false, since Update checks that
		// flag first.
		if (CSeconds == 0)
		{
			TimeIsOut = true;
			FinishRace();
		}
	}
	
	
	public System.Collections.IEnumerator BlinkCountdownTimer()
	{
		// I want to blink it, just as long as CSeconds is > 0
		while (CSeconds > 0)
		{
			GUITextureHolderCountdownTimerDigitsGameObject.SetActive(true);
			yield return new WaitForSeconds(0.5f);
			GUITextureHolderCountdownTimerDigitsGameObject.SetActive(false);
			yield return new WaitForSeconds(0.5f);
		}
		// but do not set it off
		if (CSeconds <= 0)
		{
			GUITextureHolderCountdownTimerDigitsGameObject.SetActive(true);
		
			// if the countdown timer sound is played, it should be stopped at the time, 
			// when the countdown timer is out of time..
			if (PlayerPrefs.GetInt("MusicOn", 1) != 0 && AudiosSourceCountdownTimer != null)
				if (AudiosSourceCountdownTimer.isPlaying == true)
					AudiosSourceCountdownTimer.Stop();
		}
	}
		
	
	
	public void UpdateStarDigits()
	{
		counterValue = ImportantStaticLevelVariablesScript.CounterStar;
		
		// Digit objects are swapped only when the star count changes, not on every frame.
		if (counterValue != previousCounterValue)
		{
			// lets say the certain value for the counter = 1001...
			int digits = counterValue.ToString().Length;
		
			// create the needed array depending on the value of counterValue, e.g. if counterValue = 6001, numberOfDigitsInValue = 4, thus number[0] = 1. number[1] = 0, number[2] = 0, number[3] = 6:
			if (digits > MaxNumberOfDigitsInArray)
			{
				// save a little performance, e.g. only 7 digits, MaxNumberOfDigitsInArray = 5
				for (int i = MaxNumberOfDigitsInArray-1; i >= 0; i--)
					ArrayOfDigitsOfCounterValue[i] = 9;
			}
			else
			{
				// Digits are stored lowest first, e.g. 307 gives [7, 0, 3]. Entries above the
				// current length keep their earlier values, which is fine as long as the counter
				// only grows.
				int tmp = counterValue;
			
				// create the number-array:
				for (int i=0; i < digits; i++)
				{
					ArrayOfDigitsOfCounterValue[i] = (tmp % 10);
					tmp = tmp / 10;
				}
			
				// e.g. set any game object active (ListOfDOnes.length := 10):
				SOnes = ArrayOfDigitsOfCounterValue[0];
				STens = ArrayOfDigitsOfCounterValue[1];
				SHundreds = ArrayOfDigitsOfCounterValue[2];
				SThousands = ArrayOfDigitsOfCounterValue[3];
				STensOfThousands = ArrayOfDigitsOfCounterValue[4];
				
				SPreviousActiveOnesGameObject.SetActive(false);
				ListOfSOnes[SOnes].gameObject.SetActive(true);
				SPreviousActiveOnesGameObject = ListOfSOnes[SOnes].gameObject;
				SPreviousOnes = SOnes;
				
				SPreviousActiveTensGameObject.SetActive(false);
				ListOfSTens[STens].gameObject.SetActive(true);
				SPreviousActiveTensGameObject = ListOfSTens[STens].gameObject;
				SPreviousTens = STens;
				
				SPreviousActiveHundredsGameObject.SetActive(false);
				ListOfSHundreds[SHundreds].gameObject.SetActive(true);
				SPreviousActiveHundredsGameObject = ListOfSHundreds[SHundreds].gameObject;
				SPreviousHundreds = SHundreds;
				
				SPreviousActiveThousandsGameObject.SetActive(false);
				ListOfSThousands[SThousands].gameObject.SetActive(true);
				SPreviousActiveThousandsGameObject = ListOfSThousands[SThousands].gameObject;
				SPreviousThousands = SThousands;
				
				SPreviousActiveTensOfThousandsGameObject.SetActive(false);
				ListOfSTensOfThousands[STensOfThousands].gameObject.SetActive(true);
				SPreviousActiveTensOfThousandsGameObject = ListOfSTensOfThousands[STensOfThousands].gameObject;
				SPreviousTensOfThousands = STensOfThousands;
			}
			// update previous-value-var for the next call
			previousCounterValue = counterValue;
			
			
			// handle the diaply of the digits: so, if the counterValue = 10, e.g. 10 stars, then display 0 1 0 instead of 0 0 0 0 1 0:
			// if the tensOfThousands gameObject is not needed, then deactivate it:
			if (STensOfThousands == 0)
			{
				ListOfSTensOfThousands[STensOfThousands].gameObject.SetActive(false);
				// if Thousands = 0, then we dont need ... Hundreds = 0, then ... Tens != 0 & Ones != 0.. 
				if (SThousands == 0)
				{
					ListOfSThousands[SThousands].gameObject.SetActive(false);
					if (SHundreds == 0)
					{
						ListOfSHundreds[SHundreds].gameObject.SetActive(false);
						if (STens == 0)
							ListOfSTens[STens].gameObject.SetActive(false);
					}
				}
			}
		}
	}
	
	
	public void UpdateDistanceDigits()
	{
		// The distance is the car's x position plus a fixed offset of 3, truncated toward zero.
		// Example: x = 41.8 gives 44.
		ImportantStaticLevelVariablesScript.CounterDistance = (int)(ChosenCarObject.transform.position.x + 3); // +3 for correction value...
		CounterForDistance = ImportantStaticLevelVariablesScript.CounterDistance;
		
		// the following lines are needed for the sprites, since the following case may occur(if no corrections would be made)
		// counterValue = -500, UpdateDistanceDigits() is called for the first time..., MaxNumberOfDigitsInArray(number of sprites which can be activated/deactivated) = 4, thus the following error message will be called in the unity editor... IndexOutOfRangeException: Array index is out of range.
		// ---- thus the following correction part:
		CounterValueForDistance = CounterForDistance;
		// A negative distance would make ToString include a "-", so the digit count would be off
		// and tmp % 10 would give negative indices. Clamping to 0 keeps every index in the range 0
		// to 9.
		if (CounterValueForDistance < 0)
			CounterValueForDistance = 0;
		
		if (CounterValueForDistance != PreviousCounterValueForDistance)
		{
			// lets say the certain value for the counter = 1001...
			int digits = CounterValueForDistance.ToString().Length;
		
			// create the needed array depending on the value of counterValue, e.g. if counterValue = 6001, numberOfDigitsInValue = 4, thus number[0] = 1. number[1] = 0, number[2] = 0, number[3] = 6:
			if (digits > MaxNumberOfDigitsInArrayForDistance)
			{
				for (int i = MaxNumberOfDigitsInArrayForDistance-1; i >= 0; i--)
					ArrayOfDigitsOfCounterValueForDistance[i] = 9;
			}
			else
			{
				int tmp = CounterValueForDistance;
			
				// create the number-array:
				for (int i=0; i < MaxNumberOfDigitsInArrayForDistance; i++)
				{
					ArrayOfDigitsOfCounterValueForDistance[i] = (tmp % 10);
					tmp = tmp / 10;
				}
				
				// e.g. set any game object active (ListOfDOnes.length := 10):
				DOnes = ArrayOfDigitsOfCounterValueForDistance[0];
				DTens = ArrayOfDigitsOfCounterValueForDistance[1];
				DHundreds = ArrayOfDigitsOfCounterValueForDistance[2];
				DThousands = ArrayOfDigitsOfCounterValueForDistance[3];
				
				if (DOnes != DPreviousOnes)
				{
					DPreviousActiveOnesGameObject.SetActive(false);
					ListOfDOnes[DOnes].gameObject.SetActive(true);
					DPreviousActiveOnesGameObject = ListOfDOnes[DOnes].gameObject;
					DPreviousOnes = DOnes;
				}
			
				if (DTens != DPreviousTens)
				{
					DPreviousActiveTensGameObject.SetActive(false);
					ListOfDTens[DTens].gameObject.SetActive(true);
					DPreviousActiveTensGameObject = ListOfDTens[DTens].gameObject;
					DPreviousTens = DTens;
				}
			
				if (DHundreds != DPreviousHundreds)
				{
					DPreviousActiveHundredsGameObject.SetActive(false);
					ListOfDHundreds[DHundreds].gameObject.SetActive(true);
					DPreviousActiveHundredsGameObject = ListOfDHundreds[DHundreds].gameObject;
					DPreviousHundreds = DHundreds;
				}
			
				if (DThousands != DPreviousThousands)
				{
					DPreviousActiveThousandsGameObject.SetActive(false);
					ListOfDThousands[DThousands].gameObject.SetActive(true);
					DPreviousActiveThousandsGameObject = ListOfDThousands[DThousands].gameObject;
					DPreviousThousands = DThousands;
				}
			}
			// update previous-value-var for the next call
			PreviousCounterValueForDistance = CounterValueForDistance;
			
			
			// handle the diaply of the digits: so, if the counterValue = 10, e.g. 10 m, then display 0 1 0 instead of 0 0 0 image digits:
			// if the tensOfThousands gameObject is not needed, then deactivate it:
			if (DThousands == 0)
			{
				ListOfDThousands[DThousands].gameObject.SetActive(false);
				// if Thousands = 0, then we dont need ... Hundreds = 0, then ... Tens != 0 & Ones != 0.. 
				if (DHundreds == 0)
				{
					ListOfDHundreds[DHundreds].gameObject.SetActive(false);
					if (DTens == 0)
						ListOfDTens[DTens].gameObject.SetActive(false);
				}
			}
		}
	}
}
