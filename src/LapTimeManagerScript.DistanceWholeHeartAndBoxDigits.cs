/*
 * Finds the digit objects for three on-screen counter groups in the loaded scene, keeps their
 * GUITexture components in per-place lists, hides every digit, and gives each one a texture from
 * ListOfNumberTextures. In each list the index matches the child object's name, so the child named
 * n gets ListOfNumberTextures[n]; ListOfNumberTextures must already be filled before any of these
 * methods run. Every digit is looked up first and deactivated afterwards, because GameObject.Find
 * only returns active objects. Each call appends to the lists, so the lists stay indexed by digit
 * only when each initializer runs once. InitializeOtherGUITextures separately caches the root
 * objects of the displays whose Show flags are set.
 */
using UnityEngine;
public partial class LapTimeManagerScript : MonoBehaviour
{
	/// <summary>
	/// Prepares the whole-distance readout: two outer objects with textures loaded from Resources,
	/// and four place columns (ones, tens, hundreds, thousands) of ten hidden digits each.
	/// </summary>
	public virtual void InitializeDistanceWholeDigits()
    {
        // The holders are the parent objects of each column and are never deactivated here, so
        // showing a digit only needs its child switched on. GameObject.Find returns null for a
        // missing or inactive path, and the GetComponent call on that null throws, so every path
        // below must exist and be active when this runs.
        GUITextureWHolderKaarisulkuVasen = (GUITexture)GameObject.Find("GUITextures/DistanceWholeDigits/KaarisulkuVasen").GetComponent(typeof(GUITexture));
        GUITextureWHolderOnes = (GUITexture)GameObject.Find("GUITextures/DistanceWholeDigits/1").GetComponent(typeof(GUITexture));
        GUITextureWHolderTens = (GUITexture)GameObject.Find("GUITextures/DistanceWholeDigits/10").GetComponent(typeof(GUITexture));
        GUITextureWHolderHundreds = (GUITexture)GameObject.Find("GUITextures/DistanceWholeDigits/100").GetComponent(typeof(GUITexture));
        GUITextureWHolderThousands = (GUITexture)GameObject.Find("GUITextures/DistanceWholeDigits/1000").GetComponent(typeof(GUITexture));
        GUITextureWHolderKaarisulkuOikea = (GUITexture)GameObject.Find("GUITextures/DistanceWholeDigits/KaarisulkuOikea").GetComponent(typeof(GUITexture));
	
        // Children are added in name order 0 through 9, which makes ListOfWOnes[n] the object
        // named "n"; the texture loops below depend on this order.
        ListOfWOnes.Add((GUITexture)GameObject.Find("GUITextures/DistanceWholeDigits/1/0").GetComponent(typeof(GUITexture)));
        ListOfWOnes.Add((GUITexture)GameObject.Find("GUITextures/DistanceWholeDigits/1/1").GetComponent(typeof(GUITexture)));
        ListOfWOnes.Add((GUITexture)GameObject.Find("GUITextures/DistanceWholeDigits/1/2").GetComponent(typeof(GUITexture)));
        ListOfWOnes.Add((GUITexture)GameObject.Find("GUITextures/DistanceWholeDigits/1/3").GetComponent(typeof(GUITexture)));
        ListOfWOnes.Add((GUITexture)GameObject.Find("GUITextures/DistanceWholeDigits/1/4").GetComponent(typeof(GUITexture)));
        ListOfWOnes.Add((GUITexture)GameObject.Find("GUITextures/DistanceWholeDigits/1/5").GetComponent(typeof(GUITexture)));
        ListOfWOnes.Add((GUITexture)GameObject.Find("GUITextures/DistanceWholeDigits/1/6").GetComponent(typeof(GUITexture)));
        ListOfWOnes.Add((GUITexture)GameObject.Find("GUITextures/DistanceWholeDigits/1/7").GetComponent(typeof(GUITexture)));
        ListOfWOnes.Add((GUITexture)GameObject.Find("GUITextures/DistanceWholeDigits/1/8").GetComponent(typeof(GUITexture)));
        ListOfWOnes.Add((GUITexture)GameObject.Find("GUITextures/DistanceWholeDigits/1/9").GetComponent(typeof(GUITexture)));
        // Deactivation comes only after all ten lookups for this column, since GameObject.Find
        // would no longer find a child once it is inactive.
        ListOfWOnes[0].gameObject.SetActive(false);
        ListOfWOnes[1].gameObject.SetActive(false);
        ListOfWOnes[2].gameObject.SetActive(false);
        ListOfWOnes[3].gameObject.SetActive(false);
        ListOfWOnes[4].gameObject.SetActive(false);
        ListOfWOnes[5].gameObject.SetActive(false);
        ListOfWOnes[6].gameObject.SetActive(false);
        ListOfWOnes[7].gameObject.SetActive(false);
        ListOfWOnes[8].gameObject.SetActive(false);
        ListOfWOnes[9].gameObject.SetActive(false);
        ListOfWTens.Add((GUITexture)GameObject.Find("GUITextures/DistanceWholeDigits/10/0").GetComponent(typeof(GUITexture)));
        ListOfWTens.Add((GUITexture)GameObject.Find("GUITextures/DistanceWholeDigits/10/1").GetComponent(typeof(GUITexture)));
        ListOfWTens.Add((GUITexture)GameObject.Find("GUITextures/DistanceWholeDigits/10/2").GetComponent(typeof(GUITexture)));
        ListOfWTens.Add((GUITexture)GameObject.Find("GUITextures/DistanceWholeDigits/10/3").GetComponent(typeof(GUITexture)));
        ListOfWTens.Add((GUITexture)GameObject.Find("GUITextures/DistanceWholeDigits/10/4").GetComponent(typeof(GUITexture)));
        ListOfWTens.Add((GUITexture)GameObject.Find("GUITextures/DistanceWholeDigits/10/5").GetComponent(typeof(GUITexture)));
        ListOfWTens.Add((GUITexture)GameObject.Find("GUITextures/DistanceWholeDigits/10/6").GetComponent(typeof(GUITexture)));
        ListOfWTens.Add((GUITexture)GameObject.Find("GUITextures/DistanceWholeDigits/10/7").GetComponent(typeof(GUITexture)));
        ListOfWTens.Add((GUITexture)GameObject.Find("GUITextures/DistanceWholeDigits/10/8").GetComponent(typeof(GUITexture)));
        ListOfWTens.Add((GUITexture)GameObject.Find("GUITextures/DistanceWholeDigits/10/9").GetComponent(typeof(GUITexture)));
        ListOfWTens[0].gameObject.SetActive(false);
        ListOfWTens[1].gameObject.SetActive(false);
        ListOfWTens[2].gameObject.SetActive(false);
        ListOfWTens[3].gameObject.SetActive(false);
        ListOfWTens[4].gameObject.SetActive(false);
        ListOfWTens[5].gameObject.SetActive(false);
        ListOfWTens[6].gameObject.SetActive(false);
        ListOfWTens[7].gameObject.SetActive(false);
        ListOfWTens[8].gameObject.SetActive(false);
        ListOfWTens[9].gameObject.SetActive(false);
        ListOfWHundreds.Add((GUITexture)GameObject.Find("GUITextures/DistanceWholeDigits/100/0").GetComponent(typeof(GUITexture)));
        ListOfWHundreds.Add((GUITexture)GameObject.Find("GUITextures/DistanceWholeDigits/100/1").GetComponent(typeof(GUITexture)));
        ListOfWHundreds.Add((GUITexture)GameObject.Find("GUITextures/DistanceWholeDigits/100/2").GetComponent(typeof(GUITexture)));
        ListOfWHundreds.Add((GUITexture)GameObject.Find("GUITextures/DistanceWholeDigits/100/3").GetComponent(typeof(GUITexture)));
        ListOfWHundreds.Add((GUITexture)GameObject.Find("GUITextures/DistanceWholeDigits/100/4").GetComponent(typeof(GUITexture)));
        ListOfWHundreds.Add((GUITexture)GameObject.Find("GUITextures/DistanceWholeDigits/100/5").GetComponent(typeof(GUITexture)));
        ListOfWHundreds.Add((GUITexture)GameObject.Find("GUITextures/DistanceWholeDigits/100/6").GetComponent(typeof(GUITexture)));
        ListOfWHundreds.Add((GUITexture)GameObject.Find("GUITextures/DistanceWholeDigits/100/7").GetComponent(typeof(GUITexture)));
        ListOfWHundreds.Add((GUITexture)GameObject.Find("GUITextures/DistanceWholeDigits/100/8").GetComponent(typeof(GUITexture)));
        ListOfWHundreds.Add((GUITexture)GameObject.Find("GUITextures/DistanceWholeDigits/100/9").GetComponent(typeof(GUITexture)));
        ListOfWHundreds[0].gameObject.SetActive(false);
        ListOfWHundreds[1].gameObject.SetActive(false);
        ListOfWHundreds[2].gameObject.SetActive(false);
        ListOfWHundreds[3].gameObject.SetActive(false);
        ListOfWHundreds[4].gameObject.SetActive(false);
        ListOfWHundreds[5].gameObject.SetActive(false);
        ListOfWHundreds[6].gameObject.SetActive(false);
        ListOfWHundreds[7].gameObject.SetActive(false);
        ListOfWHundreds[8].gameObject.SetActive(false);
        ListOfWHundreds[9].gameObject.SetActive(false);
        // The thousands column is the highest place collected, so the readout has four
        // whole-number digits, 0 to 9999.
        ListOfWThousands.Add((GUITexture)GameObject.Find("GUITextures/DistanceWholeDigits/1000/0").GetComponent(typeof(GUITexture)));
        ListOfWThousands.Add((GUITexture)GameObject.Find("GUITextures/DistanceWholeDigits/1000/1").GetComponent(typeof(GUITexture)));
        ListOfWThousands.Add((GUITexture)GameObject.Find("GUITextures/DistanceWholeDigits/1000/2").GetComponent(typeof(GUITexture)));
        ListOfWThousands.Add((GUITexture)GameObject.Find("GUITextures/DistanceWholeDigits/1000/3").GetComponent(typeof(GUITexture)));
        ListOfWThousands.Add((GUITexture)GameObject.Find("GUITextures/DistanceWholeDigits/1000/4").GetComponent(typeof(GUITexture)));
        ListOfWThousands.Add((GUITexture)GameObject.Find("GUITextures/DistanceWholeDigits/1000/5").GetComponent(typeof(GUITexture)));
        ListOfWThousands.Add((GUITexture)GameObject.Find("GUITextures/DistanceWholeDigits/1000/6").GetComponent(typeof(GUITexture)));
        ListOfWThousands.Add((GUITexture)GameObject.Find("GUITextures/DistanceWholeDigits/1000/7").GetComponent(typeof(GUITexture)));
        ListOfWThousands.Add((GUITexture)GameObject.Find("GUITextures/DistanceWholeDigits/1000/8").GetComponent(typeof(GUITexture)));
        ListOfWThousands.Add((GUITexture)GameObject.Find("GUITextures/DistanceWholeDigits/1000/9").GetComponent(typeof(GUITexture)));
        ListOfWThousands[0].gameObject.SetActive(false);
        ListOfWThousands[1].gameObject.SetActive(false);
        ListOfWThousands[2].gameObject.SetActive(false);
        ListOfWThousands[3].gameObject.SetActive(false);
        ListOfWThousands[4].gameObject.SetActive(false);
        ListOfWThousands[5].gameObject.SetActive(false);
        ListOfWThousands[6].gameObject.SetActive(false);
        ListOfWThousands[7].gameObject.SetActive(false);
        ListOfWThousands[8].gameObject.SetActive(false);
        ListOfWThousands[9].gameObject.SetActive(false);
        // Resources.Load looks under a Resources folder for "Numbers/KaarisulkuVasen" and returns
        // null if nothing matches, which leaves this holder with no texture rather than throwing.
        GUITextureWHolderKaarisulkuVasen.guiTexture.texture = (Texture2D)Resources.Load("Numbers/KaarisulkuVasen", typeof(Texture2D));
        // One counter, reset before each column, pairs list position with texture index. For
        // example, the third pass of the tens loop has i = 2, so the object found at "10/2" gets
        // ListOfNumberTextures[2].
        int i = 0;
        foreach (GUITexture t in ListOfWOnes)
        {
            // This needs ListOfNumberTextures to hold at least ten entries, or indexing throws
            // once i reaches its count.
            t.guiTexture.texture = ListOfNumberTextures[i];
            i++;
        }
        i = 0;
        foreach (GUITexture t in ListOfWTens)
        {
            t.guiTexture.texture = ListOfNumberTextures[i];
            i++;
        }
        i = 0;
        foreach (GUITexture t in ListOfWHundreds)
        {
            t.guiTexture.texture = ListOfNumberTextures[i];
            i++;
        }
        i = 0;
        foreach (GUITexture t in ListOfWThousands)
        {
            t.guiTexture.texture = ListOfNumberTextures[i];
            i++;
        }
        // The second outer holder is loaded last, so both of them carry their textures while the
        // digit children start hidden.
        GUITextureWHolderKaarisulkuOikea.guiTexture.texture = (Texture2D)Resources.Load("Numbers/KaarisulkuOikea", typeof(Texture2D));
    }
    
	/// <summary>
	/// Prepares a two-number readout separated by a slash: a first number with digits 0 to 4, one
	/// slash object, and a second number that only has the child "4".
	/// </summary>
	public virtual void InitializeHeartDigits()
    {
        GUITextureHHolderFirstNumber = (GUITexture)GameObject.Find("GUITextures/HeartDigits/1").GetComponent(typeof(GUITexture));
        GUITextureHHolderSlash = (GUITexture)GameObject.Find("GUITextures/HeartDigits/Slash").GetComponent(typeof(GUITexture));
        GUITextureHHolderSecondNumber = (GUITexture)GameObject.Find("GUITextures/HeartDigits/2").GetComponent(typeof(GUITexture));
        // Only five first-number children exist, 0 through 4, so ListOfHFirstNumber[n] holds the
        // object for digit n, and there is no object for any larger value.
        ListOfHFirstNumber.Add((GUITexture)GameObject.Find("GUITextures/HeartDigits/1/0").GetComponent(typeof(GUITexture)));
        ListOfHFirstNumber.Add((GUITexture)GameObject.Find("GUITextures/HeartDigits/1/1").GetComponent(typeof(GUITexture)));
        ListOfHFirstNumber.Add((GUITexture)GameObject.Find("GUITextures/HeartDigits/1/2").GetComponent(typeof(GUITexture)));
        ListOfHFirstNumber.Add((GUITexture)GameObject.Find("GUITextures/HeartDigits/1/3").GetComponent(typeof(GUITexture)));
        ListOfHFirstNumber.Add((GUITexture)GameObject.Find("GUITextures/HeartDigits/1/4").GetComponent(typeof(GUITexture)));
        ListOfHFirstNumber[0].gameObject.SetActive(false);
        ListOfHFirstNumber[1].gameObject.SetActive(false);
        ListOfHFirstNumber[2].gameObject.SetActive(false);
        ListOfHFirstNumber[3].gameObject.SetActive(false);
        ListOfHFirstNumber[4].gameObject.SetActive(false);
        // The slash is kept in a one-element list, like the digit columns, and is hidden until it
        // is needed.
        ListOfHSlash.Add((GUITexture)GameObject.Find("GUITextures/HeartDigits/Slash/Slash").GetComponent(typeof(GUITexture)));
        ListOfHSlash[0].gameObject.SetActive(false);
        // The second number has a single child, "2/4", so ListOfHSecondNumber has one entry, and
        // its index 0 maps to digit 4, not 0.
        ListOfHSecondNumber.Add((GUITexture)GameObject.Find("GUITextures/HeartDigits/2/4").GetComponent(typeof(GUITexture)));
        ListOfHSecondNumber[0].gameObject.SetActive(false);
        // Gives first-number digits 0 to 4 the textures at indices 0 to 4, in the same way as the
        // distance columns.
        int i = 0;
        foreach (GUITexture t in ListOfHFirstNumber)
        {
            t.guiTexture.texture = ListOfNumberTextures[i];
            i++;
        }
        // Index 10 is one past the ten digit textures, so ListOfNumberTextures must hold at least
        // eleven entries when this runs.
        ListOfHSlash[0].guiTexture.texture = ListOfNumberTextures[10];
        // The fixed index 4 matches the child name "2/4", so this single second-number object
        // always shows the texture at index 4.
        ListOfHSecondNumber[0].guiTexture.texture = ListOfNumberTextures[4];
    }
    
	/// <summary>
	/// Builds the box readout with the same layout as the heart readout, except that both numbers
	/// have nine digit children, 0 through 8, and the slash sits between them.
	/// </summary>
	public virtual void InitializeBoxDigits()
    {
        GUITextureBHolderFirstNumber = (GUITexture)GameObject.Find("GUITextures/BoxDigits/1").GetComponent(typeof(GUITexture));
        GUITextureBHolderSlash = (GUITexture)GameObject.Find("GUITextures/BoxDigits/Slash").GetComponent(typeof(GUITexture));
        GUITextureBHolderSecondNumber = (GUITexture)GameObject.Find("GUITextures/BoxDigits/2").GetComponent(typeof(GUITexture));
        // Nine children, 0 through 8, are collected, so ListOfBFirstNumber[n] is digit n and the
        // first number ranges from 0 to 8.
        ListOfBFirstNumber.Add((GUITexture)GameObject.Find("GUITextures/BoxDigits/1/0").GetComponent(typeof(GUITexture)));
        ListOfBFirstNumber.Add((GUITexture)GameObject.Find("GUITextures/BoxDigits/1/1").GetComponent(typeof(GUITexture)));
        ListOfBFirstNumber.Add((GUITexture)GameObject.Find("GUITextures/BoxDigits/1/2").GetComponent(typeof(GUITexture)));
        ListOfBFirstNumber.Add((GUITexture)GameObject.Find("GUITextures/BoxDigits/1/3").GetComponent(typeof(GUITexture)));
        ListOfBFirstNumber.Add((GUITexture)GameObject.Find("GUITextures/BoxDigits/1/4").GetComponent(typeof(GUITexture)));
        ListOfBFirstNumber.Add((GUITexture)GameObject.Find("GUITextures/BoxDigits/1/5").GetComponent(typeof(GUITexture)));
        ListOfBFirstNumber.Add((GUITexture)GameObject.Find("GUITextures/BoxDigits/1/6").GetComponent(typeof(GUITexture)));
        ListOfBFirstNumber.Add((GUITexture)GameObject.Find("GUITextures/BoxDigits/1/7").GetComponent(typeof(GUITexture)));
        ListOfBFirstNumber.Add((GUITexture)GameObject.Find("GUITextures/BoxDigits/1/8").GetComponent(typeof(GUITexture)));
        // All nine first-number digits are hidden only after every lookup under "BoxDigits/1" has
        // finished.
        ListOfBFirstNumber[0].gameObject.SetActive(false);
        ListOfBFirstNumber[1].gameObject.SetActive(false);
        ListOfBFirstNumber[2].gameObject.SetActive(false);
        ListOfBFirstNumber[3].gameObject.SetActive(false);
        ListOfBFirstNumber[4].gameObject.SetActive(false);
        ListOfBFirstNumber[5].gameObject.SetActive(false);
        ListOfBFirstNumber[6].gameObject.SetActive(false);
        ListOfBFirstNumber[7].gameObject.SetActive(false);
        ListOfBFirstNumber[8].gameObject.SetActive(false);
        ListOfBSlash.Add((GUITexture)GameObject.Find("GUITextures/BoxDigits/Slash/Slash").GetComponent(typeof(GUITexture)));
        ListOfBSlash[0].gameObject.SetActive(false);
        // The second number mirrors the first, with children 0 through 8, so a value such as 3 is
        // shown by switching on ListOfBSecondNumber[3].
        ListOfBSecondNumber.Add((GUITexture)GameObject.Find("GUITextures/BoxDigits/2/0").GetComponent(typeof(GUITexture)));
        ListOfBSecondNumber.Add((GUITexture)GameObject.Find("GUITextures/BoxDigits/2/1").GetComponent(typeof(GUITexture)));
        ListOfBSecondNumber.Add((GUITexture)GameObject.Find("GUITextures/BoxDigits/2/2").GetComponent(typeof(GUITexture)));
        ListOfBSecondNumber.Add((GUITexture)GameObject.Find("GUITextures/BoxDigits/2/3").GetComponent(typeof(GUITexture)));
        ListOfBSecondNumber.Add((GUITexture)GameObject.Find("GUITextures/BoxDigits/2/4").GetComponent(typeof(GUITexture)));
        ListOfBSecondNumber.Add((GUITexture)GameObject.Find("GUITextures/BoxDigits/2/5").GetComponent(typeof(GUITexture)));
        ListOfBSecondNumber.Add((GUITexture)GameObject.Find("GUITextures/BoxDigits/2/6").GetComponent(typeof(GUITexture)));
        ListOfBSecondNumber.Add((GUITexture)GameObject.Find("GUITextures/BoxDigits/2/7").GetComponent(typeof(GUITexture)));
        ListOfBSecondNumber.Add((GUITexture)GameObject.Find("GUITextures/BoxDigits/2/8").GetComponent(typeof(GUITexture)));
        ListOfBSecondNumber[0].gameObject.SetActive(false);
        ListOfBSecondNumber[1].gameObject.SetActive(false);
        ListOfBSecondNumber[2].gameObject.SetActive(false);
        ListOfBSecondNumber[3].gameObject.SetActive(false);
        ListOfBSecondNumber[4].gameObject.SetActive(false);
        ListOfBSecondNumber[5].gameObject.SetActive(false);
        ListOfBSecondNumber[6].gameObject.SetActive(false);
        ListOfBSecondNumber[7].gameObject.SetActive(false);
        ListOfBSecondNumber[8].gameObject.SetActive(false);
        // Textures 0 to 8 go to the first number's digits in list order, so only indices 0 to 8 of
        // ListOfNumberTextures are read here.
        int i = 0;
        foreach (GUITexture t in ListOfBFirstNumber)
        {
            t.guiTexture.texture = ListOfNumberTextures[i];
            i++;
        }
        // The slash object receives the texture at index 10, the same one the heart slash uses.
        ListOfBSlash[0].guiTexture.texture = ListOfNumberTextures[10];
        i = 0;
        // The counter is reset to zero, so the second number reuses textures 0 to 8 instead of
        // continuing from 9.
        foreach (GUITexture t in ListOfBSecondNumber)
        {
            t.guiTexture.texture = ListOfNumberTextures[i];
            i++;
        }
    }
    
/// <summary>
/// Caches the root object of each optional display, but only when its Show flag is set. A display
/// whose flag is false leaves its field untouched, so any later code that uses that field must
/// check the same flag.
/// </summary>
public virtual void InitializeOtherGUITextures()
    {
			// These lookups use a bare object name rather than a "GUITextures/..." path, so they
			// match whichever active object has that name. The .gameObject of a GameObject is the
			// object itself.
			if (ShowRaceTime) GUITextureHolderRaceTimeDigitsGameObject = GameObject.Find("RaceTimeDigits").gameObject;
	        if (ShowCountdownTimer) GUITextureHolderCountdownTimerDigitsGameObject = GameObject.Find("CountdownTimerDigits").gameObject;
			if (ShowStarsCollected) GUITextureHolderStarDigitsGameObject = GameObject.Find("StarDigits").gameObject;
	        if (ShowDistance) GUITextureHolderDistanceDigitsGameObject = GameObject.Find("DistanceDigits").gameObject;
	        // The root for the whole-distance readout is looked up here on its own, separate from
	        // the holders that InitializeDistanceWholeDigits finds under
	        // "GUITextures/DistanceWholeDigits".
	        if (ShowDistanceWhole) GUITextureHolderDistanceWholeDigitsGameObject = GameObject.Find("DistanceWholeDigits").gameObject;
			// As with every lookup here, the root must exist and be active while its flag is set,
			// or the .gameObject access on a null result throws.
			if (ShowCargo) GUITextureHolderBoxDigitsGameObject = GameObject.Find("BoxDigits").gameObject;
	}
	
}
