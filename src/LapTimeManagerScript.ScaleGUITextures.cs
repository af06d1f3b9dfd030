/*
 * Resizes the race HUD's GUITexture elements so artwork laid out for an 800-pixel-wide screen
 * grows or shrinks with the real screen width. One factor, Screen.width divided by 800, multiplies
 * the width and height of the pixel inset of each texture in every enabled group: race time,
 * countdown, stars, distance, whole distance and cargo. Each group has its own Show flag, and a
 * group whose flag is false has none of its textures read or changed. Insets are multiplied from
 * their current values, so the method expects the authored sizes to be in place when it runs.
 */
using UnityEngine;

public partial class LapTimeManagerScript : MonoBehaviour {
	
	
	/// <summary>
	/// Only pixelInset width and height change; the x and y offsets keep their authored values, so
	/// gaps between elements are not scaled. Each call multiplies again: at factor 2 a 40-pixel
	/// digit becomes 80, and a second call makes it 160.
	/// </summary>
	public virtual void  ScaleGUITextures (){
		
		// Reference width that all HUD sizes are authored against; changing it changes the factor
		// for every element at once.
		float WIDTH = 800; // HUD artwork area was made with width 800
		// Screen.width is an int, but dividing by the float WIDTH gives float division, so
		// fractional factors are kept. For example, 1280 / 800 = 1.6, 800 gives 1.0 (sizes
		// unchanged) and 400 gives 0.5. Only the width enters the factor, so heights scale by the
		// same amount and each element keeps its aspect ratio whatever the screen height.
		float ScaleWithDivider = Screen.width / WIDTH;
		
		// Race-time group: four digit lists (minutes, tens of seconds, ones of seconds, tenths)
		// and two separator textures all get the same factor. foreach leaves an empty list
		// untouched, but a null list field throws when the flag is true.
		if (ShowRaceTime) 
		{
			//Minutes:
			foreach (GUITexture R in ListOfRMinutes) {
					
				//Scale width
				float tempWidth = R.pixelInset.width * ScaleWithDivider;
				// pixelInset returns a Rect, which is a struct, so changing it in place would only
				// alter a copy. The copy is edited and then assigned back to the texture.
				Rect tempInset = R.pixelInset;
				tempInset.width = tempWidth;
				R.pixelInset = tempInset;
				
				//Scale height
				float tempHeight = R.pixelInset.height * ScaleWithDivider;
				// The inset is read again after the width was stored, so this copy already carries
				// the new width. The height comes from the unscaled value, so a 30x50 inset at
				// factor 1.6 ends at 48x80.
				tempInset = R.pixelInset;
				tempInset.height = tempHeight;
				R.pixelInset = tempInset;			
			}
		
			
				//Holders of points:
			
			//Scale width
			float tempWidthHolderFirstPoint = GUITextureRHolderDoublePointFirst.pixelInset.width * ScaleWithDivider;
			// The first separator is a single texture field rather than a list. It is scaled
			// directly with the same copy, edit and assign steps, and it must be assigned whenever
			// ShowRaceTime is true.
			Rect insetHolderFirstPoint = GUITextureRHolderDoublePointFirst.pixelInset;
			insetHolderFirstPoint.width = tempWidthHolderFirstPoint;
			GUITextureRHolderDoublePointFirst.pixelInset = insetHolderFirstPoint;
			
			//Scale height
			float tempHeightHolderFirstPoint = GUITextureRHolderDoublePointFirst.pixelInset.height * ScaleWithDivider;
			insetHolderFirstPoint = GUITextureRHolderDoublePointFirst.pixelInset;
			insetHolderFirstPoint.height = tempHeightHolderFirstPoint;
			GUITextureRHolderDoublePointFirst.pixelInset = insetHolderFirstPoint;
			
			
			//Multiples of ten seconds lap time
			foreach (GUITexture R in ListOfRTensOfSeconds) {
					
				//Scale width
				float tempWidth = R.pixelInset.width * ScaleWithDivider;
				// Tens-of-seconds digits use the factor from the top of the method, so they keep
				// the same proportion to the minute digits that the artwork had at 800 pixels.
				Rect tempInset = R.pixelInset;
				tempInset.width = tempWidth;
				R.pixelInset = tempInset;
				
				//Scale height
				float tempHeight = R.pixelInset.height * ScaleWithDivider;
				tempInset = R.pixelInset;
				tempInset.height = tempHeight;
				R.pixelInset = tempInset;			
			}
			
			//Seconds
			foreach (GUITexture R in ListOfROnesOfSeconds) {
					
				//Scale width
				float tempWidth = R.pixelInset.width * ScaleWithDivider;
				Rect tempInset = R.pixelInset;
				tempInset.width = tempWidth;
				R.pixelInset = tempInset;
				
				//Scale height
				float tempHeight = R.pixelInset.height * ScaleWithDivider;
				tempInset = R.pixelInset;
				tempInset.height = tempHeight;
				R.pixelInset = tempInset;			
			}
			
			//Tenths of seconds (decimal)
			foreach (GUITexture R in ListOfROneTenthOfSeconds) {
					
				//Scale width
				float tempWidth = R.pixelInset.width * ScaleWithDivider;
				// Tenths digits get the same treatment. With a factor below 1, such as 0.5, a
				// 16-pixel-wide digit shrinks to 8.
				Rect tempInset = R.pixelInset;
				tempInset.width = tempWidth;
				R.pixelInset = tempInset;
				
				//Scale height
				float tempHeight = R.pixelInset.height * ScaleWithDivider;
				tempInset = R.pixelInset;
				tempInset.height = tempHeight;
				R.pixelInset = tempInset;			
			}
			
			//Holders of points:
			
			//Scale width
			float tempWidthHolderSecondPoint = GUITextureRHolderDoublePointSecond.pixelInset.width * ScaleWithDivider;
			// The second separator is scaled on its own, like the first. Both are only touched
			// while ShowRaceTime is true.
			Rect insetHolderSecondPoint = GUITextureRHolderDoublePointSecond.pixelInset;
			insetHolderSecondPoint.width = tempWidthHolderSecondPoint;
			GUITextureRHolderDoublePointSecond.pixelInset = insetHolderSecondPoint;
			
			//Scale height
			float tempHeightHolderSecondPoint = GUITextureRHolderDoublePointSecond.pixelInset.height * ScaleWithDivider;
			insetHolderSecondPoint = GUITextureRHolderDoublePointSecond.pixelInset;
			insetHolderSecondPoint.height = tempHeightHolderSecondPoint;
			GUITextureRHolderDoublePointSecond.pixelInset = insetHolderSecondPoint;
			
		}
		
		
		// Countdown group: one timer texture, three digit lists (tens, ones, tenths) and one
		// separator. This group has no minutes list.
		if (ShowCountdownTimer) 
		{
			//Countdowns:
			
			
			//Scale width
			float tempWidthHolder = GUITextureCountdownTimer.pixelInset.width * ScaleWithDivider;
			// The countdown's single texture is read before any of its digits. If this field is
			// unassigned while ShowCountdownTimer is true, reading pixelInset throws, and no later
			// element in the method gets scaled.
			Rect insetHolder = GUITextureCountdownTimer.pixelInset;
			insetHolder.width = tempWidthHolder;
			GUITextureCountdownTimer.pixelInset = insetHolder;
			
			//Scale height
			float tempHeightHolder = GUITextureCountdownTimer.pixelInset.height * ScaleWithDivider;
			insetHolder = GUITextureCountdownTimer.pixelInset;
			insetHolder.height = tempHeightHolder;
			GUITextureCountdownTimer.pixelInset = insetHolder;
			
			
			//Multiples of ten seconds countdown
			foreach (GUITexture C in ListOfCTensOfSeconds) {
					
				//Scale width
				float tempWidth = C.pixelInset.width * ScaleWithDivider;
				// Countdown digits use the same factor as the race time, so the two readouts keep
				// their relative sizes on any screen width.
				Rect tempInset = C.pixelInset;
				tempInset.width = tempWidth;
				C.pixelInset = tempInset;
				
				//Scale height
				float tempHeight = C.pixelInset.height * ScaleWithDivider;
				tempInset = C.pixelInset;
				tempInset.height = tempHeight;
				C.pixelInset = tempInset;			
			}
			
			//Seconds
			foreach (GUITexture C in ListOfCOnesOfSeconds) {
					
				//Scale width
				float tempWidth = C.pixelInset.width * ScaleWithDivider;
				Rect tempInset = C.pixelInset;
				tempInset.width = tempWidth;
				C.pixelInset = tempInset;
				
				//Scale height
				float tempHeight = C.pixelInset.height * ScaleWithDivider;
				tempInset = C.pixelInset;
				tempInset.height = tempHeight;
				C.pixelInset = tempInset;			
			}
			
			//Tenths of seconds (decimal)
			foreach (GUITexture C in ListOfCOneTenthOfSeconds) {
					
				//Scale width
				float tempWidth = C.pixelInset.width * ScaleWithDivider;
				Rect tempInset = C.pixelInset;
				tempInset.width = tempWidth;
				C.pixelInset = tempInset;
				
				//Scale height
				float tempHeight = C.pixelInset.height * ScaleWithDivider;
				tempInset = C.pixelInset;
				tempInset.height = tempHeight;
				C.pixelInset = tempInset;			
			}
			
			//Holders of points:
			
			//Scale width
			float tempWidthHolderSecondPoint = GUITextureCHolderDoublePointSecond.pixelInset.width * ScaleWithDivider;
			// The countdown separator is its own texture field, separate from the race-time
			// separators, and is scaled independently of them.
			Rect insetHolderSecondPoint = GUITextureCHolderDoublePointSecond.pixelInset;
			insetHolderSecondPoint.width = tempWidthHolderSecondPoint;
			GUITextureCHolderDoublePointSecond.pixelInset = insetHolderSecondPoint;
			
			//Scale height
			float tempHeightHolderSecondPoint = GUITextureCHolderDoublePointSecond.pixelInset.height * ScaleWithDivider;
			insetHolderSecondPoint = GUITextureCHolderDoublePointSecond.pixelInset;
			insetHolderSecondPoint.height = tempHeightHolderSecondPoint;
			GUITextureCHolderDoublePointSecond.pixelInset = insetHolderSecondPoint;
			
		}
		
		
		// Star group: five digit lists, from ones up to tens of thousands, then a counter icon.
		// The lists do not depend on one another, so an empty list adds nothing and the others are
		// still scaled.
		if (ShowStarsCollected) 
		{
		
			//Stars collected
			
			
			//Ones
			foreach (GUITexture S in ListOfSOnes) {
					
				//Scale width
				float tempWidth = S.pixelInset.width * ScaleWithDivider;
				Rect tempInset = S.pixelInset;
				tempInset.width = tempWidth;
				S.pixelInset = tempInset;
				
				//Scale height
				float tempHeight = S.pixelInset.height * ScaleWithDivider;
				tempInset = S.pixelInset;
				tempInset.height = tempHeight;
				S.pixelInset = tempInset;			
			}
			
			//Tens
			foreach (GUITexture S in ListOfSTens) {
					
				//Scale width
				float tempWidth = S.pixelInset.width * ScaleWithDivider;
				Rect tempInset = S.pixelInset;
				tempInset.width = tempWidth;
				S.pixelInset = tempInset;
				
				//Scale height
				float tempHeight = S.pixelInset.height * ScaleWithDivider;
				tempInset = S.pixelInset;
				tempInset.height = tempHeight;
				S.pixelInset = tempInset;			
			}
			
			//Hundreds
			foreach (GUITexture S in ListOfSHundreds) {
					
				//Scale width
				float tempWidth = S.pixelInset.width * ScaleWithDivider;
				Rect tempInset = S.pixelInset;
				tempInset.width = tempWidth;
				S.pixelInset = tempInset;
				
				//Scale height
				float tempHeight = S.pixelInset.height * ScaleWithDivider;
				tempInset = S.pixelInset;
				tempInset.height = tempHeight;
				S.pixelInset = tempInset;			
			}
			
			//Thousands
			foreach (GUITexture S in ListOfSThousands) {
					
				//Scale width
				float tempWidth = S.pixelInset.width * ScaleWithDivider;
				Rect tempInset = S.pixelInset;
				tempInset.width = tempWidth;
				S.pixelInset = tempInset;
				
				//Scale height
				float tempHeight = S.pixelInset.height * ScaleWithDivider;
				tempInset = S.pixelInset;
				tempInset.height = tempHeight;
				S.pixelInset = tempInset;			
			}
			
			//Tens of ThOUSANDS
			foreach (GUITexture S in ListOfSTensOfThousands) {
					
				//Scale width
				float tempWidth = S.pixelInset.width * ScaleWithDivider;
				Rect tempInset = S.pixelInset;
				tempInset.width = tempWidth;
				S.pixelInset = tempInset;
				
				//Scale height
				float tempHeight = S.pixelInset.height * ScaleWithDivider;
				tempInset = S.pixelInset;
				tempInset.height = tempHeight;
				S.pixelInset = tempInset;			
			}
			
			//Counter
			
			//Scale width
			float tempWidthCounterStar = GUITextureCounterStar.pixelInset.width * ScaleWithDivider;
			// The star counter icon is scaled after the digits. The order has no effect on the
			// result, because each assignment writes only its own texture's inset.
			Rect insetCounterStar = GUITextureCounterStar.pixelInset;
			insetCounterStar.width = tempWidthCounterStar;
			GUITextureCounterStar.pixelInset = insetCounterStar;
			
			//Scale height
			float tempHeightCounterStar = GUITextureCounterStar.pixelInset.height * ScaleWithDivider;
			insetCounterStar = GUITextureCounterStar.pixelInset;
			insetCounterStar.height = tempHeightCounterStar;
			GUITextureCounterStar.pixelInset = insetCounterStar;
		
		}
		
		
		// Distance group: four digit lists (ones to thousands) and a counter texture. It is
		// separate from ShowDistanceWhole, so when both flags are true both sets of textures are
		// scaled.
		if (ShowDistance) 
		{
		
			//Reached distance in meters and centimeters:
			
			//Ones
			foreach (GUITexture D in ListOfDOnes) {
					
				//Scale width
				float tempWidth = D.pixelInset.width * ScaleWithDivider;
				// Same two-step width and height update as the other digit lists. A 24x40 digit at
				// factor 1.25 becomes 30x50.
				Rect tempInset = D.pixelInset;
				tempInset.width = tempWidth;
				D.pixelInset = tempInset;
				
				//Scale height
				float tempHeight = D.pixelInset.height * ScaleWithDivider;
				tempInset = D.pixelInset;
				tempInset.height = tempHeight;
				D.pixelInset = tempInset;			
			}
			
			//Tens
			foreach (GUITexture D in ListOfDTens) {
					
				//Scale width
				float tempWidth = D.pixelInset.width * ScaleWithDivider;
				Rect tempInset = D.pixelInset;
				tempInset.width = tempWidth;
				D.pixelInset = tempInset;
				
				//Scale height
				float tempHeight = D.pixelInset.height * ScaleWithDivider;
				tempInset = D.pixelInset;
				tempInset.height = tempHeight;
				D.pixelInset = tempInset;			
			}
			
			//Hundreds
			foreach (GUITexture D in ListOfDHundreds) {
					
				//Scale width
				float tempWidth = D.pixelInset.width * ScaleWithDivider;
				Rect tempInset = D.pixelInset;
				tempInset.width = tempWidth;
				D.pixelInset = tempInset;
				
				//Scale height
				float tempHeight = D.pixelInset.height * ScaleWithDivider;
				tempInset = D.pixelInset;
				tempInset.height = tempHeight;
				D.pixelInset = tempInset;			
			}
			
			//Thousands
			foreach (GUITexture D in ListOfDThousands) {
					
				//Scale width
				float tempWidth = D.pixelInset.width * ScaleWithDivider;
				Rect tempInset = D.pixelInset;
				tempInset.width = tempWidth;
				D.pixelInset = tempInset;
				
				//Scale height
				float tempHeight = D.pixelInset.height * ScaleWithDivider;
				tempInset = D.pixelInset;
				tempInset.height = tempHeight;
				D.pixelInset = tempInset;			
			}
			
			//Counter:
			
			//Scale width
			float tempWidthCounterDistance = GUITextureCounterDistance.pixelInset.width * ScaleWithDivider;
			// The distance counter texture is scaled after the four distance digit lists.
			Rect insetCounterDistance = GUITextureCounterDistance.pixelInset;
			insetCounterDistance.width = tempWidthCounterDistance;
			GUITextureCounterDistance.pixelInset = insetCounterDistance;
			
			//Scale height
			float tempHeightCounterDistance = GUITextureCounterDistance.pixelInset.height * ScaleWithDivider;
			insetCounterDistance = GUITextureCounterDistance.pixelInset;
			insetCounterDistance.height = tempHeightCounterDistance;
			GUITextureCounterDistance.pixelInset = insetCounterDistance;
			
		}
		
		// Whole-meter distance group: GUITextureWHolderKaarisulkuVasen first, then four digit
		// lists (ones to thousands), then GUITextureWHolderKaarisulkuOikea. Both holder fields
		// must be assigned whenever ShowDistanceWhole is true.
		if (ShowDistanceWhole) 
		{
			
			//Reached distance in whole meters:
			
			//Holders (Kaarisulku)
			
			//Scale width
			float tempWidthHolderD = GUITextureWHolderKaarisulkuVasen.pixelInset.width * ScaleWithDivider;
			// The holder textures get the same factor as the digits, so they keep their size
			// relative to the numbers.
			Rect insetHolderD = GUITextureWHolderKaarisulkuVasen.pixelInset;
			insetHolderD.width = tempWidthHolderD;
			GUITextureWHolderKaarisulkuVasen.pixelInset = insetHolderD;
			
			//Scale height
			float tempHeightHolderD = GUITextureWHolderKaarisulkuVasen.pixelInset.height * ScaleWithDivider;
			insetHolderD = GUITextureWHolderKaarisulkuVasen.pixelInset;
			insetHolderD.height = tempHeightHolderD;
			GUITextureWHolderKaarisulkuVasen.pixelInset = insetHolderD;
			
			//Ones
			foreach (GUITexture W in ListOfWOnes) {
					
				//Scale width
				float tempWidth = W.pixelInset.width * ScaleWithDivider;
				Rect tempInset = W.pixelInset;
				tempInset.width = tempWidth;
				W.pixelInset = tempInset;
				
				//Scale height
				float tempHeight = W.pixelInset.height * ScaleWithDivider;
				tempInset = W.pixelInset;
				tempInset.height = tempHeight;
				W.pixelInset = tempInset;			
			}
			
			//Tens
			foreach (GUITexture W in ListOfWTens) {
					
				//Scale width
				float tempWidth = W.pixelInset.width * ScaleWithDivider;
				Rect tempInset = W.pixelInset;
				tempInset.width = tempWidth;
				W.pixelInset = tempInset;
				
				//Scale height
				float tempHeight = W.pixelInset.height * ScaleWithDivider;
				tempInset = W.pixelInset;
				tempInset.height = tempHeight;
				W.pixelInset = tempInset;			
			}
			
			//Hundreds
			foreach (GUITexture W in ListOfWHundreds) {
					
				//Scale width
				float tempWidth = W.pixelInset.width * ScaleWithDivider;
				Rect tempInset = W.pixelInset;
				tempInset.width = tempWidth;
				W.pixelInset = tempInset;
				
				//Scale height
				float tempHeight = W.pixelInset.height * ScaleWithDivider;
				tempInset = W.pixelInset;
				tempInset.height = tempHeight;
				W.pixelInset = tempInset;			
			}
			
			//Thousands
			foreach (GUITexture W in ListOfWThousands) {
					
				//Scale width
				float tempWidth = W.pixelInset.width * ScaleWithDivider;
				Rect tempInset = W.pixelInset;
				tempInset.width = tempWidth;
				W.pixelInset = tempInset;
				
				//Scale height
				float tempHeight = W.pixelInset.height * ScaleWithDivider;
				tempInset = W.pixelInset;
				tempInset.height = tempHeight;
				W.pixelInset = tempInset;			
			}
			
			//Holders (Kaarisulku)
			
			//Scale width
			float tempWidthHolderD2 = GUITextureWHolderKaarisulkuOikea.pixelInset.width * ScaleWithDivider;
			// The second holder gets the same copy, edit and assign steps as the first.
			Rect insetHolderD2 = GUITextureWHolderKaarisulkuOikea.pixelInset;
			insetHolderD2.width = tempWidthHolderD2;
			GUITextureWHolderKaarisulkuOikea.pixelInset = insetHolderD2;
			
			//Scale height
			float tempHeightHolderD2 = GUITextureWHolderKaarisulkuOikea.pixelInset.height * ScaleWithDivider;
			insetHolderD2 = GUITextureWHolderKaarisulkuOikea.pixelInset;
			insetHolderD2.height = tempHeightHolderD2;
			GUITextureWHolderKaarisulkuOikea.pixelInset = insetHolderD2;
			
		}
		
		
		// Cargo group: a counter texture, the first-number digit list, one slash texture taken
		// from a list, and the second-number digit list.
		if (ShowCargo) 
		{
		
			//Cargo boxes collected:
			
			//Counter:
			
			//Scale width
			float tempWidthCounterBox = GUITextureCounterBox.pixelInset.width * ScaleWithDivider;
			// The cargo counter texture is scaled first, before its digits.
			Rect insetCounterBox = GUITextureCounterBox.pixelInset;
			insetCounterBox.width = tempWidthCounterBox;
			GUITextureCounterBox.pixelInset = insetCounterBox;
			
			//Scale height
			float tempHeightCounterBox = GUITextureCounterBox.pixelInset.height * ScaleWithDivider;
			insetCounterBox = GUITextureCounterBox.pixelInset;
			insetCounterBox.height = tempHeightCounterBox;
			GUITextureCounterBox.pixelInset = insetCounterBox;
			
				//Firstnumber
			foreach (GUITexture B in ListOfBFirstNumber) {
					
				//Scale width
				float tempWidth = B.pixelInset.width * ScaleWithDivider;
				// The first-number digits are scaled one texture at a time. Only the size changes,
				// so the digits keep their authored offsets.
				Rect tempInset = B.pixelInset;
				tempInset.width = tempWidth;
				B.pixelInset = tempInset;
				
				//Scale height
				float tempHeight = B.pixelInset.height * ScaleWithDivider;
				tempInset = B.pixelInset;
				tempInset.height = tempHeight;
				B.pixelInset = tempInset;			
			}
			
			//Scale width
			float tempWidthSlashBox = ListOfBSlash[0].pixelInset.width * ScaleWithDivider;
			// Only index 0 of ListOfBSlash is scaled, and any further entries keep their authored
			// size. The list must hold at least one entry when ShowCargo is true, or indexing
			// throws.
			Rect insetSlashBox = ListOfBSlash[0].pixelInset;
			insetSlashBox.width = tempWidthSlashBox;
			ListOfBSlash[0].pixelInset = insetSlashBox;
			
			//Scale height
			float tempHeightSlashBox = ListOfBSlash[0].pixelInset.height * ScaleWithDivider;
			insetSlashBox = ListOfBSlash[0].pixelInset;
			insetSlashBox.height = tempHeightSlashBox;
			ListOfBSlash[0].pixelInset = insetSlashBox;
			
				//Secondnumber
			foreach (GUITexture B in ListOfBSecondNumber) {
					
				//Scale width
				float tempWidth = B.pixelInset.width * ScaleWithDivider;
				// The second-number digits are scaled like the first, and this is the last step of
				// the method. At factor 0.5, a 20x32 digit becomes 10x16.
				Rect tempInset = B.pixelInset;
				tempInset.width = tempWidth;
				B.pixelInset = tempInset;
				
				//Scale height
				float tempHeight = B.pixelInset.height * ScaleWithDivider;
				tempInset = B.pixelInset;
				tempInset.height = tempHeight;
				B.pixelInset = tempInset;			
			}
		
		}
	}
}
