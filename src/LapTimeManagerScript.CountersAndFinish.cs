/*
 * Runs the race HUD counters and the end-of-race sequence. The distance counter takes its value
 * from the finish line's x position, splits it into ones, tens, hundreds and thousands, and shows
 * each place by switching on one prebuilt digit object. The heart and box counters decrement
 * static counters in ImportantStaticLevelVariablesScript and swap the visible digit object only
 * when the value changes. Each box update then calls FinishRace, which is guarded by
 * LoadResultsSceneCalled, so one coroutine waits two seconds, shows an interstitial on some calls
 * and loads the Results scene. InitListOfNumberTextures must run before InitializeRaceTimeDigits,
 * because the latter looks up ListOfNumberTextures by digit value.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public partial class LapTimeManagerScript : MonoBehaviour 
{
	public virtual void UpdateDistanceWholeDigits()
	{

		// The cast truncates toward zero after subtracting one, so an x of 1234.7 becomes 1233.
		CounterForDistanceWhole = (int)(LineFinishGameObject.transform.position.x - 1);
		CounterValueForDistanceWhole = CounterForDistanceWhole;
		// Amount is the number of characters in the decimal text, so 1233 gives four passes of the
		// loop below.
		int Amount = (CounterValueForDistanceWhole).ToString().Length;
		int CounterValue = CounterValueForDistanceWhole;
		for( var i = 0; i < Amount; i++ )
		{
  			// Digits come out lowest place first: 1233 stores 3, 3, 2, 1 at indices 0 to 3.
  			ArrayOfDigitsOfCounterValueForDistanceWhole[i] = CounterValue % 10;
  			CounterValue /= 10;
		}

		// Indices 0 to 3 are read unconditionally, so the digit array must hold at least four
		// entries.
		WOnes = ArrayOfDigitsOfCounterValueForDistanceWhole[0];	
		WTens = ArrayOfDigitsOfCounterValueForDistanceWhole[1];			
		WHundreds = ArrayOfDigitsOfCounterValueForDistanceWhole[2];		
		WThousands = ArrayOfDigitsOfCounterValueForDistanceWhole[3];					
		
		// Each place hides its recorded previous object and then shows the digit object whose
		// index is the place's value. The Previous fields are not reassigned in this method.
		WPreviousActiveOnesGameObject.SetActive(false);
		ListOfWOnes[WOnes].gameObject.SetActive(true);	
		WPreviousActiveTensGameObject.SetActive(false);
		ListOfWTens[WTens].gameObject.SetActive(true);	
		WPreviousActiveHundredsGameObject.SetActive(false);
		ListOfWHundreds[WHundreds].gameObject.SetActive(true);	
		WPreviousActiveThousandsGameObject.SetActive(false);
		ListOfWThousands[WThousands].gameObject.SetActive(true);	
		
		// This suppresses leading zeros in a chain. Thousands hides when it is zero. Hundreds
		// hides only if thousands was also zero, and tens only if both higher places were zero.
		// Ones always stays visible. For example, 45 shows "45", while 405 keeps its middle zero
		// because the nonzero hundreds stops the chain.
		if (WThousands == 0)
		{
			ListOfWThousands[WThousands].gameObject.SetActive(false);
			if (WHundreds == 0)
			{
				ListOfWHundreds[WHundreds].gameObject.SetActive(false);
				if (WTens == 0)
				{
					ListOfWTens[WTens].gameObject.SetActive(false);
				}
			}
		}
	}
	
	
	
	
	public virtual void UpdateHeartDigits()
	{
		// The shared static counter is decremented before it is read, and the result indexes
		// ListOfHFirstNumber, so it has to stay within that list's range.
		ImportantStaticLevelVariablesScript.CounterHeart--;			
		HFirstNumber = ImportantStaticLevelVariablesScript.CounterHeart;

		// Objects are swapped only when the value differs from the last one shown. The newly shown
		// object is recorded so the next change can hide it.
		if (HFirstNumber != HPreviousFirstNumber)
		{	
			HPreviousActiveFirstNumberGameObject.SetActive(false);
			ListOfHFirstNumber[HFirstNumber].gameObject.SetActive(true);
			HPreviousActiveFirstNumberGameObject = ListOfHFirstNumber[HFirstNumber].gameObject;
			HPreviousFirstNumber = HFirstNumber;
		}		
	}
	
	
	
	public virtual void UpdateBoxDigits()
	{	
		// Same pattern as the heart counter: decrement the shared static counter, then use it as
		// an index into ListOfBFirstNumber.
		ImportantStaticLevelVariablesScript.CounterBox--;	
		BFirstNumber =  ImportantStaticLevelVariablesScript.CounterBox;
		
		if ( BFirstNumber != BPreviousFirstNumber)
		{
			BPreviousActiveFirstNumberGameObject.SetActive(false);
			ListOfBFirstNumber[BFirstNumber].gameObject.SetActive(true);
			BPreviousActiveFirstNumberGameObject = ListOfBFirstNumber[BFirstNumber].gameObject;
			BPreviousFirstNumber = BFirstNumber;			
		}	

		// Every call ends by requesting the finish sequence, so the first box update already
		// starts it.
		this.FinishRace();
	}
	
	

	public virtual void FinishRace()
	{	
		// The flag makes repeated calls start only one coroutine, and nothing here resets it.
		if (!LoadResultsSceneCalled)
		{	
			LoadResultsSceneCalled = true;
			StartCoroutine(this.LoadRaceOverTexture());					
		}
	}	
	
	
	public virtual IEnumerator LoadRaceOverTexture()
	{
		// WaitForSeconds uses scaled game time, so a changed Time.timeScale stretches or shortens
		// this pause.
		yield return new WaitForSeconds(2.0f);
		
		this.LoadResultsScene();
	}
	

	
	public virtual void LoadResultsScene( )
	{
		// The ad logic runs before the scene change is requested.
		this.ShowInterstitial();
		Application.LoadLevel("Results");
	}
	
	
	public virtual void ShowInterstitial( )
	{
		// An ad is shown when the counter is a multiple of the frequency. For example, with a
		// frequency of 4, counters 8 and 12 show one and 9 does not.
		if ( SelectCarScript.InterstitialCounter % SelectCarScript.InterstitialPoppingFrequency == 0)
		{
			AdMobAndroid.displayInterstital();
			// After an interstitial is displayed, the next one is requested with the stored id.
			AdMobAndroid.requestInterstital( SelectCarScript.IdInterstitial );
		}
		
		// The counter advances on every results load, whether or not an ad was shown.
		SelectCarScript.InterstitialCounter++;
			
		// Once the counter passes 6, the frequency becomes 4. For example, when the counter moves
		// from 6 to 7, later ads appear at counters 8, 12, 16.
		if (SelectCarScript.InterstitialCounter > 6)
		{
			SelectCarScript.InterstitialPoppingFrequency = 4;
		}
	}
	
	
	//Fisher Yates shuffling algorithm
	public virtual void RandomizeBuiltinIntArray(int[] arr)
	{
		// The shuffle works in place from the last index down. The integer Random.Range excludes
		// its upper bound, so rnd falls in 0 to i inclusive and an element may swap with itself.
		// Arrays of length 0 or 1 are left unchanged.
		for( var i = arr.Length - 1 ; i > 0 ; i-- )
		{
			var rnd = UnityEngine.Random.Range(0, i + 1);
			var temp = arr[i];
			arr[i] = arr[rnd];
			arr[rnd] = temp;
		}
	}	
	
	
	public virtual void RandomizeBuiltinFloatArray(float[] arr)
	{
		for( var i = arr.Length - 1 ; i > 0 ; i-- )
		{
			// This uses the same in-place walk as the int version. The integer overload of
			// Random.Range keeps rnd a valid index.
			var rnd = UnityEngine.Random.Range(0, i + 1);
			var temp = arr[i];
			arr[i] = arr[rnd];
			arr[rnd] = temp;
		}
	}	
	
	
		

	public virtual void InitListOfNumberTextures( )
	{				
		// Indices 0 to 9 receive the textures loaded from Numbers/0 to Numbers/9, so a digit's
		// value equals its index in this list.
		for (int i = 0; i < 10; i++)
		{
			ListOfNumberTextures.Add( (Texture2D)Resources.Load("Numbers/" + i, typeof(Texture2D)) );						
		}	

		// The three symbol textures are appended after the digits, at indices 10, 11 and 12.
		// Calling this method again appends another thirteen entries.
		ListOfNumberTextures.Add( (Texture2D)Resources.Load("Numbers/SlashForward", typeof(Texture2D)) );	
		ListOfNumberTextures.Add( (Texture2D)Resources.Load("Numbers/KaarisulkuVasen", typeof(Texture2D)) );	
		ListOfNumberTextures.Add( (Texture2D)Resources.Load("Numbers/KaarisulkuOikea", typeof(Texture2D)) );			
	}
		
	 	
	
	
	
	/// <summary>
	/// Holders are looked up by hierarchy path, and GameObject.Find only returns active objects.
	/// These paths must therefore exist and be active when this runs, or GetComponent is called on
	/// null.
	/// </summary>
	public virtual void InitializeRaceTimeDigits( )
	{
		//Find the race time point holders and assign them to the corresponding game objects
		GUITextureRHolderMinutes = (GUITexture)GameObject.Find("GUITextures/RaceTimeDigits/Minutes").GetComponent(typeof(GUITexture));		
		GUITextureRHolderDoublePointFirst = (GUITexture)GameObject.Find("GUITextures/RaceTimeDigits/DoublePointFirst").GetComponent(typeof(GUITexture));	
		GUITextureRHolderDoublePointSecond = (GUITexture)GameObject.Find("GUITextures/RaceTimeDigits/DoublePointSecond").GetComponent(typeof(GUITexture));	
		GUITextureRHolderOnesOfSeconds = (GUITexture)GameObject.Find("GUITextures/RaceTimeDigits/OnesOfSeconds").GetComponent(typeof(GUITexture));	
		GUITextureRHolderTensOfSeconds = (GUITexture)GameObject.Find("GUITextures/RaceTimeDigits/TensOfSeconds").GetComponent(typeof(GUITexture));					
		GUITextureRHolderOneTenthOfSeconds = (GUITexture)GameObject.Find("GUITextures/RaceTimeDigits/OneTenthOfSeconds").GetComponent(typeof(GUITexture));	
		
		
		//Load and assign the doublepoint symbol to their holders
		GUITextureRHolderDoublePointFirst.guiTexture.texture = (Texture2D)Resources.Load("Numbers/DoublePoint", typeof(Texture2D));
		// Both separator holders get the same texture.
		GUITextureRHolderDoublePointSecond.guiTexture.texture = (Texture2D)Resources.Load("Numbers/DoublePoint", typeof(Texture2D));		
		

		//Minutes

		ListOfRMinutes.Add( (GUITexture)GameObject.Find("GUITextures/RaceTimeDigits/Minutes/0").GetComponent(typeof(GUITexture)) );						
		ListOfRMinutes.Add( (GUITexture)GameObject.Find("GUITextures/RaceTimeDigits/Minutes/1").GetComponent(typeof(GUITexture)) );			
		ListOfRMinutes.Add( (GUITexture)GameObject.Find("GUITextures/RaceTimeDigits/Minutes/2").GetComponent(typeof(GUITexture)) );			
		ListOfRMinutes.Add( (GUITexture)GameObject.Find("GUITextures/RaceTimeDigits/Minutes/3").GetComponent(typeof(GUITexture)) );			
		ListOfRMinutes.Add( (GUITexture)GameObject.Find("GUITextures/RaceTimeDigits/Minutes/4").GetComponent(typeof(GUITexture)) );			
		ListOfRMinutes.Add( (GUITexture)GameObject.Find("GUITextures/RaceTimeDigits/Minutes/5").GetComponent(typeof(GUITexture)) );			
		ListOfRMinutes.Add( (GUITexture)GameObject.Find("GUITextures/RaceTimeDigits/Minutes/6").GetComponent(typeof(GUITexture)) );			
		ListOfRMinutes.Add( (GUITexture)GameObject.Find("GUITextures/RaceTimeDigits/Minutes/7").GetComponent(typeof(GUITexture)) );			
		ListOfRMinutes.Add( (GUITexture)GameObject.Find("GUITextures/RaceTimeDigits/Minutes/8").GetComponent(typeof(GUITexture)) );			
		ListOfRMinutes.Add( (GUITexture)GameObject.Find("GUITextures/RaceTimeDigits/Minutes/9").GetComponent(typeof(GUITexture)) );					
		
		// All minute digit objects start hidden, so none shows until some display code enables the
		// one matching the time.
		ListOfRMinutes[0].gameObject.SetActive(false);
		ListOfRMinutes[1].gameObject.SetActive(false);
		ListOfRMinutes[2].gameObject.SetActive(false);
		ListOfRMinutes[3].gameObject.SetActive(false);
		ListOfRMinutes[4].gameObject.SetActive(false);
		ListOfRMinutes[5].gameObject.SetActive(false);
		ListOfRMinutes[6].gameObject.SetActive(false);
		ListOfRMinutes[7].gameObject.SetActive(false);
		ListOfRMinutes[8].gameObject.SetActive(false);
		ListOfRMinutes[9].gameObject.SetActive(false);
				
	
		//OnesOfSeconds
	
		ListOfROnesOfSeconds.Add( (GUITexture)GameObject.Find("GUITextures/RaceTimeDigits/OnesOfSeconds/0").GetComponent(typeof(GUITexture)) );			
		// Ones of seconds uses ten digit objects, 0 to 9, built the same way as the minutes.
		ListOfROnesOfSeconds.Add( (GUITexture)GameObject.Find("GUITextures/RaceTimeDigits/OnesOfSeconds/1").GetComponent(typeof(GUITexture)) );			
		ListOfROnesOfSeconds.Add( (GUITexture)GameObject.Find("GUITextures/RaceTimeDigits/OnesOfSeconds/2").GetComponent(typeof(GUITexture)) );			
		ListOfROnesOfSeconds.Add( (GUITexture)GameObject.Find("GUITextures/RaceTimeDigits/OnesOfSeconds/3").GetComponent(typeof(GUITexture)) );			
		ListOfROnesOfSeconds.Add( (GUITexture)GameObject.Find("GUITextures/RaceTimeDigits/OnesOfSeconds/4").GetComponent(typeof(GUITexture)) );			
		ListOfROnesOfSeconds.Add( (GUITexture)GameObject.Find("GUITextures/RaceTimeDigits/OnesOfSeconds/5").GetComponent(typeof(GUITexture)) );			
		ListOfROnesOfSeconds.Add( (GUITexture)GameObject.Find("GUITextures/RaceTimeDigits/OnesOfSeconds/6").GetComponent(typeof(GUITexture)) );			
		ListOfROnesOfSeconds.Add( (GUITexture)GameObject.Find("GUITextures/RaceTimeDigits/OnesOfSeconds/7").GetComponent(typeof(GUITexture)) );			
		ListOfROnesOfSeconds.Add( (GUITexture)GameObject.Find("GUITextures/RaceTimeDigits/OnesOfSeconds/8").GetComponent(typeof(GUITexture)) );			
		ListOfROnesOfSeconds.Add( (GUITexture)GameObject.Find("GUITextures/RaceTimeDigits/OnesOfSeconds/9").GetComponent(typeof(GUITexture)) );			
		
		ListOfROnesOfSeconds[0].gameObject.SetActive(false);
		ListOfROnesOfSeconds[1].gameObject.SetActive(false);
		ListOfROnesOfSeconds[2].gameObject.SetActive(false);
		ListOfROnesOfSeconds[3].gameObject.SetActive(false);
		ListOfROnesOfSeconds[4].gameObject.SetActive(false);
		ListOfROnesOfSeconds[5].gameObject.SetActive(false);
		ListOfROnesOfSeconds[6].gameObject.SetActive(false);
		ListOfROnesOfSeconds[7].gameObject.SetActive(false);
		ListOfROnesOfSeconds[8].gameObject.SetActive(false);
		ListOfROnesOfSeconds[9].gameObject.SetActive(false);
	
	
		//One tenth of seconds 
		
		ListOfROneTenthOfSeconds.Add( (GUITexture)GameObject.Find("GUITextures/RaceTimeDigits/OneTenthOfSeconds/0").GetComponent(typeof(GUITexture)) );						
		// Tenths of seconds also uses ten digit objects, hidden right after lookup.
		ListOfROneTenthOfSeconds.Add( (GUITexture)GameObject.Find("GUITextures/RaceTimeDigits/OneTenthOfSeconds/1").GetComponent(typeof(GUITexture)) );			
		ListOfROneTenthOfSeconds.Add( (GUITexture)GameObject.Find("GUITextures/RaceTimeDigits/OneTenthOfSeconds/2").GetComponent(typeof(GUITexture)) );			
		ListOfROneTenthOfSeconds.Add( (GUITexture)GameObject.Find("GUITextures/RaceTimeDigits/OneTenthOfSeconds/3").GetComponent(typeof(GUITexture)) );			
		ListOfROneTenthOfSeconds.Add( (GUITexture)GameObject.Find("GUITextures/RaceTimeDigits/OneTenthOfSeconds/4").GetComponent(typeof(GUITexture)) );			
		ListOfROneTenthOfSeconds.Add( (GUITexture)GameObject.Find("GUITextures/RaceTimeDigits/OneTenthOfSeconds/5").GetComponent(typeof(GUITexture)) );			
		ListOfROneTenthOfSeconds.Add( (GUITexture)GameObject.Find("GUITextures/RaceTimeDigits/OneTenthOfSeconds/6").GetComponent(typeof(GUITexture)) );			
		ListOfROneTenthOfSeconds.Add( (GUITexture)GameObject.Find("GUITextures/RaceTimeDigits/OneTenthOfSeconds/7").GetComponent(typeof(GUITexture)) );			
		ListOfROneTenthOfSeconds.Add( (GUITexture)GameObject.Find("GUITextures/RaceTimeDigits/OneTenthOfSeconds/8").GetComponent(typeof(GUITexture)) );			
		ListOfROneTenthOfSeconds.Add( (GUITexture)GameObject.Find("GUITextures/RaceTimeDigits/OneTenthOfSeconds/9").GetComponent(typeof(GUITexture)) );					
		
		ListOfROneTenthOfSeconds[0].gameObject.SetActive(false);
		ListOfROneTenthOfSeconds[1].gameObject.SetActive(false);
		ListOfROneTenthOfSeconds[2].gameObject.SetActive(false);
		ListOfROneTenthOfSeconds[3].gameObject.SetActive(false);
		ListOfROneTenthOfSeconds[4].gameObject.SetActive(false);
		ListOfROneTenthOfSeconds[5].gameObject.SetActive(false);
		ListOfROneTenthOfSeconds[6].gameObject.SetActive(false);
		ListOfROneTenthOfSeconds[7].gameObject.SetActive(false);
		ListOfROneTenthOfSeconds[8].gameObject.SetActive(false);
		ListOfROneTenthOfSeconds[9].gameObject.SetActive(false);
	
		//TensOfSeconds
	
		ListOfRTensOfSeconds.Add( (GUITexture)GameObject.Find("GUITextures/RaceTimeDigits/TensOfSeconds/0").GetComponent(typeof(GUITexture)) );			
		ListOfRTensOfSeconds.Add( (GUITexture)GameObject.Find("GUITextures/RaceTimeDigits/TensOfSeconds/1").GetComponent(typeof(GUITexture)) );			
		ListOfRTensOfSeconds.Add( (GUITexture)GameObject.Find("GUITextures/RaceTimeDigits/TensOfSeconds/2").GetComponent(typeof(GUITexture)) );			
		ListOfRTensOfSeconds.Add( (GUITexture)GameObject.Find("GUITextures/RaceTimeDigits/TensOfSeconds/3").GetComponent(typeof(GUITexture)) );			
		ListOfRTensOfSeconds.Add( (GUITexture)GameObject.Find("GUITextures/RaceTimeDigits/TensOfSeconds/4").GetComponent(typeof(GUITexture)) );			
		ListOfRTensOfSeconds.Add( (GUITexture)GameObject.Find("GUITextures/RaceTimeDigits/TensOfSeconds/5").GetComponent(typeof(GUITexture)) );			
		
		ListOfRTensOfSeconds[0].gameObject.SetActive(false);
		ListOfRTensOfSeconds[1].gameObject.SetActive(false);
		ListOfRTensOfSeconds[2].gameObject.SetActive(false);
		ListOfRTensOfSeconds[3].gameObject.SetActive(false);
		ListOfRTensOfSeconds[4].gameObject.SetActive(false);
		ListOfRTensOfSeconds[5].gameObject.SetActive(false);
	
		
		// Counter lines up each list position with the texture list, so object n gets the texture
		// for digit n. This depends on InitListOfNumberTextures having filled indices 0 to 9
		// first.
		int Counter = 0;
		
		foreach (GUITexture RMinuteTexture in ListOfRMinutes)
		{
			RMinuteTexture.guiTexture.texture = ListOfNumberTextures[Counter];
			Counter++;		
		}
		
		Counter = 0;

		// The counter is reset before each list, so every place starts again at the texture for
		// zero.
		foreach (GUITexture ROnesOfSecondsTexture in ListOfROnesOfSeconds)
		{
			ROnesOfSecondsTexture.guiTexture.texture = ListOfNumberTextures[Counter];
			Counter++;		
		}
		
		Counter = 0;		
	
		foreach (GUITexture ROneTenthOfSecondsTexture in ListOfROneTenthOfSeconds)
		{
			ROneTenthOfSecondsTexture.guiTexture.texture = ListOfNumberTextures[Counter];
			Counter++;		
		}
		
		Counter = 0;		
		
		// This list has only six entries, so it receives textures 0 to 5 and never the symbol
		// textures.
		foreach (GUITexture RTensOfSecondsTexture in ListOfRTensOfSeconds)
		{
			RTensOfSecondsTexture.guiTexture.texture = ListOfNumberTextures[Counter];
			Counter++;		
		}	
	
	}	



}
