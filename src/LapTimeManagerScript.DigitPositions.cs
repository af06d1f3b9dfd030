/*
 * Lays out groups of digit textures on screen by writing viewport-space x and y values into each
 * holder's transform, with 0 to 1 running left to right and bottom to top. Each layout method puts
 * its first holder at a fixed start point. It then places each following holder to the right by
 * reading the x it just wrote for the previous holder and adding a fixed step, so the calls inside
 * a method must stay in their order. Two static helpers change one axis at a time and keep the
 * other coordinates. Only the health layout takes its steps from a texture's pixel width relative
 * to Screen.width.
 */
using UnityEngine;

public partial class LapTimeManagerScript : MonoBehaviour
{
	/// <summary>
	/// Transform.position returns a Vector3 struct by value, so the value is edited locally and
	/// assigned back; y and z stay as they were.
	/// </summary>
	private static void SetPositionX(Component holder, float x)
	{
		Vector3 position = holder.transform.position;
		position.x = x;
		holder.transform.position = position;
	}

	/// <summary>
	/// Same read, edit and assign pattern as SetPositionX, but it changes only y and keeps x and z.
	/// </summary>
	private static void SetPositionY(Component holder, float y)
	{
		Vector3 position = holder.transform.position;
		position.y = y;
		holder.transform.position = position;
	}

	public virtual void SetRaceTimeDigitGUITexturesPosition ()
	{
		float adjust;
		float height;		
		float rMinutesWidth = ListOfRMinutes[0].pixelInset.width / Screen.width;
		float rMinutesHeight = ListOfRMinutes[0].pixelInset.height / Screen.height;

		//base height chosen
		adjust = 0.3f;
		// Places this row near the top: 0.93 is 93% of the screen height measured from the bottom.
		height = 0.93f;
		
		// With adjust 0.3 the first holder starts at x = 0.44.
		float startX = adjust + 0.14f;// because mid point should be moved to the right based on two char width
		
		//Minutes
		SetPositionX(GUITextureRHolderMinutes, startX);
		SetPositionY(GUITextureRHolderMinutes, height);
		
		// Each x builds on the holder placed just before it: 0.44, then 0.458, 0.476, 0.5 (the
		// ones digit gets a wider 0.024 step), 0.518 and 0.536. Reordering these calls would read
		// a stale position.
		SetPositionX(GUITextureRHolderDoublePointFirst, GUITextureRHolderMinutes.transform.position.x + 0.018f);
		// The y values copy the first holder's y, so changing height alone moves the whole row.
		SetPositionY(GUITextureRHolderDoublePointFirst, GUITextureRHolderMinutes.transform.position.y);
		
		//Tens of seconds
		SetPositionX(GUITextureRHolderTensOfSeconds, GUITextureRHolderDoublePointFirst.transform.position.x + 0.018f);
		SetPositionY(GUITextureRHolderTensOfSeconds, GUITextureRHolderMinutes.transform.position.y);
		
		//Ones of seconds
		SetPositionX(GUITextureRHolderOnesOfSeconds, GUITextureRHolderTensOfSeconds.transform.position.x + 0.024f);
		SetPositionY(GUITextureRHolderOnesOfSeconds, GUITextureRHolderMinutes.transform.position.y);
		
		//Double point second
		SetPositionX(GUITextureRHolderDoublePointSecond, GUITextureRHolderOnesOfSeconds.transform.position.x + 0.018f);
		SetPositionY(GUITextureRHolderDoublePointSecond, GUITextureRHolderMinutes.transform.position.y);
		
		//Tenth of seconds
		SetPositionX(GUITextureRHolderOneTenthOfSeconds, GUITextureRHolderDoublePointSecond.transform.position.x + 0.018f);
		SetPositionY(GUITextureRHolderOneTenthOfSeconds, GUITextureRHolderMinutes.transform.position.y);	
	}	
	
	public virtual void  SetCountdownTimerDigitGUITexturesPosition()
	{
		//base width and height chosen
		float adjust = 0.31f;
		float height = 0.925f;
		
		// Starts at 0.31 + 0.14 = 0.45, and the following holders land at 0.47, 0.488 and 0.506.
		float startX = adjust + 0.14f;// because mid point should be moved to the right based on two char width
		
		//Tens of seconds
		SetPositionX(GUITextureCHolderTensOfSeconds, startX);
		SetPositionY(GUITextureCHolderTensOfSeconds, height);
		
		SetPositionX(GUITextureCHolderOnesOfSeconds, GUITextureCHolderTensOfSeconds.transform.position.x + 0.020f);
		SetPositionY(GUITextureCHolderOnesOfSeconds, GUITextureCHolderTensOfSeconds.transform.position.y);
		
		SetPositionX(GUITextureCHolderDoublePointSecond, GUITextureCHolderOnesOfSeconds.transform.position.x + 0.018f);
		SetPositionY(GUITextureCHolderDoublePointSecond, GUITextureCHolderTensOfSeconds.transform.position.y);
				
		SetPositionX(GUITextureCHolderOneTenthOfSeconds, GUITextureCHolderDoublePointSecond.transform.position.x + 0.018f);
		SetPositionY(GUITextureCHolderOneTenthOfSeconds, GUITextureCHolderTensOfSeconds.transform.position.y);
	}
	
	public virtual void  SetHealthDigitGUITexturesPosition()
	{
		float adjust;
		float height;
		
		// Divides the first texture's pixelInset width by Screen.width to get the digit width as a
		// fraction of the screen. ListOfRMinutes must have an element at index 0. Example: 32 px
		// on a 1280 px screen gives 0.025.
		float thirdHeight = ListOfRMinutes[0].pixelInset.width / Screen.width;
		float fourthHeight = ListOfRMinutes[0].pixelInset.height / Screen.height;		

		//base height chosen
		adjust = 0.36f;
		// Puts this row near the bottom edge.
		height = 0.02f;
		
		float startX = adjust + 0.14f;// because mid point should be moved to the right based on two char width
		
		//Hundreds
		SetPositionX(GUITextureHolderHundreds, startX);
		SetPositionY(GUITextureHolderHundreds, height);
		
		// Each step is the measured width minus a fixed overlap. With a width of 0.025 the holders
		// land at 0.5, 0.505, 0.511 and 0.524. On a narrower screen the width fraction grows, so
		// the gaps widen.
		SetPositionX(GUITextureHolderTens, GUITextureHolderHundreds.transform.position.x + thirdHeight - 0.02f);
		SetPositionY(GUITextureHolderTens, GUITextureHolderHundreds.transform.position.y);
		
		//Ones
		SetPositionX(GUITextureHolderOnes, GUITextureHolderTens.transform.position.x + thirdHeight - 0.019f);
		SetPositionY(GUITextureHolderOnes, GUITextureHolderTens.transform.position.y);
		
		//Percent
		SetPositionX(GUITextureHolderPercent, GUITextureHolderOnes.transform.position.x + thirdHeight - 0.012f);
		SetPositionY(GUITextureHolderPercent, GUITextureHolderOnes.transform.position.y);		
	}
	
	public virtual void  SetStarDigitGUITexturesPosition()
	{
		//base width and height chosen
		float adjust = 0.045f;
		float height = 0.925f;
		
		float thirdHeight = ListOfSOnes[0].pixelInset.width / Screen.width;
		float fourthHeight = ListOfSOnes[0].pixelInset.height / Screen.height;		
		//starts from left to right

		float startX = adjust;
		// Unlike the timer and health rows, this row adds no 0.14 offset; it starts at the left
		// edge area at 0.045. The holders land at 0.045, 0.065, 0.085, 0.105 and 0.127.
		SetPositionX(GUITextureSHolderTensOfThousands, startX);
		SetPositionY(GUITextureSHolderTensOfThousands, height);
		
		SetPositionX(GUITextureSHolderThousands, GUITextureSHolderTensOfThousands.transform.position.x + 0.02f);
		// Every holder in this row uses the same height constant rather than the first holder's y.
		SetPositionY(GUITextureSHolderThousands, height);
		
		SetPositionX(GUITextureSHolderHundreds, GUITextureSHolderThousands.transform.position.x + 0.02f);
		SetPositionY(GUITextureSHolderHundreds, height);
				
		SetPositionX(GUITextureSHolderTens, GUITextureSHolderHundreds.transform.position.x + 0.02f);
		SetPositionY(GUITextureSHolderTens, height);
				
		SetPositionX(GUITextureSHolderOnes, GUITextureSHolderTens.transform.position.x + 0.022f);
		SetPositionY(GUITextureSHolderOnes, height);
	}
	
	public virtual void  SetDistanceDigitGUITexturesPosition()
	{
		//base width and height chosen
		float adjust = 0.795f;
		float height = 0.925f;
		
		float thirdHeight = ListOfDOnes[0].pixelInset.width / Screen.width;
		float fourthHeight = ListOfDOnes[0].pixelInset.height / Screen.height;		
		//starts from left to right

		float startX = adjust;
		// Near the right edge, the holders land at 0.795, 0.815, 0.837 (wider step) and 0.857.
		SetPositionX(GUITextureDHolderThousands, startX);
		SetPositionY(GUITextureDHolderThousands, height);
		
		SetPositionX(GUITextureDHolderHundreds, GUITextureDHolderThousands.transform.position.x + 0.02f);
		SetPositionY(GUITextureDHolderHundreds, height);
		
		SetPositionX(GUITextureDHolderTens, GUITextureDHolderHundreds.transform.position.x + 0.022f);
		SetPositionY(GUITextureDHolderTens, height);
				
		SetPositionX(GUITextureDHolderOnes, GUITextureDHolderTens.transform.position.x + 0.02f);
		SetPositionY(GUITextureDHolderOnes, height);
	}
	
	public virtual void SetDistanceWholeDigitGUITexturesPosition()
	{
		//base width and height chosen
		float adjust = 0.88f;
		float height = 0.925f;
		
		float thirdHeight = ListOfWOnes[0].pixelInset.width / Screen.width;
		float fourthHeight = ListOfWOnes[0].pixelInset.height / Screen.height;		
		//starts from left to right

		float startX = adjust;
		// The two outer holders take smaller steps of 0.016 and 0.017 around the three digits,
		// giving 0.88, 0.896, 0.916, 0.936 and 0.953.
		SetPositionX(GUITextureWHolderKaarisulkuVasen, startX);
		SetPositionY(GUITextureWHolderKaarisulkuVasen, height);
		
		SetPositionX(GUITextureWHolderHundreds, GUITextureWHolderKaarisulkuVasen.transform.position.x + 0.016f);
		SetPositionY(GUITextureWHolderHundreds, height);
		
		SetPositionX(GUITextureWHolderTens, GUITextureWHolderHundreds.transform.position.x + 0.02f);
		SetPositionY(GUITextureWHolderTens, height);
				
		SetPositionX(GUITextureWHolderOnes, GUITextureWHolderTens.transform.position.x + 0.02f);
		SetPositionY(GUITextureWHolderOnes, height);
		
		SetPositionX(GUITextureWHolderKaarisulkuOikea, GUITextureWHolderOnes.transform.position.x + 0.017f);
		SetPositionY(GUITextureWHolderKaarisulkuOikea, height);
	}

	public virtual void SetHeartDigitGUITexturesPosition()
	{
		//base width and height chosen
		float adjust = 0.195f;
		float height = 0.93f;
		
		float thirdHeight = ListOfHFirstNumber[0].pixelInset.width / Screen.width;
		float fourthHeight = ListOfHFirstNumber[0].pixelInset.height / Screen.height;		
		//starts from left to right

		float startX = adjust;
		// Three holders spaced 0.017 apart, at 0.195, 0.212 and 0.229.
		SetPositionX(GUITextureHHolderFirstNumber, startX);
		SetPositionY(GUITextureHHolderFirstNumber, height);
		
		SetPositionX(GUITextureHHolderSlash, GUITextureHHolderFirstNumber.transform.position.x + 0.017f);
		SetPositionY(GUITextureHHolderSlash, height);
		
		SetPositionX(GUITextureHHolderSecondNumber, GUITextureHHolderSlash.transform.position.x + 0.017f);
		SetPositionY(GUITextureHHolderSecondNumber, height);						
	}
	
	public virtual void  SetBoxDigitGUITexturesPosition()
	{
		//base width and height chosen
		float adjust = 0.22f;
		float height = 0.925f;
		
		float thirdHeight = ListOfBFirstNumber[0].pixelInset.width / Screen.width;
		float fourthHeight = ListOfBFirstNumber[0].pixelInset.height / Screen.height;		
		//starts from left to right

		float startX = adjust;
		// Same three-holder shape as the heart row but with 0.022 steps, at 0.22, 0.242 and 0.264.
		SetPositionX(GUITextureBHolderFirstNumber, startX);
		SetPositionY(GUITextureBHolderFirstNumber, height);
		
		SetPositionX(GUITextureBHolderSlash, GUITextureBHolderFirstNumber.transform.position.x + 0.022f);
		SetPositionY(GUITextureBHolderSlash, height);
		
		SetPositionX(GUITextureBHolderSecondNumber, GUITextureBHolderSlash.transform.position.x + 0.022f);
		SetPositionY(GUITextureBHolderSecondNumber, height);						
	}
	
	/// <summary>
	/// Has no body, so calling it positions nothing; each layout method has to be called on its
	/// own.
	/// </summary>
	public virtual void Main ()
	{
	}
}
