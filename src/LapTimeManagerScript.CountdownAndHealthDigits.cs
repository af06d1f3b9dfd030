/*
 * Finds the legacy GUITexture objects for a countdown timer readout and a health readout by their
 * scene hierarchy paths, keeps references to the holder objects, and gives a few of them fixed
 * textures loaded from Resources. Under each digit place it collects the ten children named 0 to 9
 * into a list whose position n holds the child named n, hides all ten, and gives each child the
 * texture at the same index in ListOfNumberTextures. ListOfNumberTextures must therefore hold at
 * least ten entries before either method runs, and the digit lists start empty.
 */
using UnityEngine;

public partial class LapTimeManagerScript : MonoBehaviour
{
	/// <summary>
	/// Fills the countdown fields: holders for the separator, tens, ones and tenths of seconds,
	/// plus three ten-entry lists for the tens, ones and tenths places, all hidden once this
	/// returns.
	/// </summary>
	public virtual void InitializeCountdownTimerDigits()
	{
		// GameObject.Find returns null when no active object matches the path, so a missing or
		// renamed object makes GetComponent throw here and stops the rest of the setup.
		GUITextureCHolderDoublePointSecond = (GUITexture)GameObject.Find("GUITextures/CountdownTimerDigits/DoublePointSecond").GetComponent(typeof(GUITexture));
		GUITextureCHolderOnesOfSeconds = (GUITexture)GameObject.Find("GUITextures/CountdownTimerDigits/OnesOfSeconds").GetComponent(typeof(GUITexture));
		GUITextureCHolderTensOfSeconds = (GUITexture)GameObject.Find("GUITextures/CountdownTimerDigits/TensOfSeconds").GetComponent(typeof(GUITexture));
		GUITextureCHolderOneTenthOfSeconds = (GUITexture)GameObject.Find("GUITextures/CountdownTimerDigits/OneTenthOfSeconds").GetComponent(typeof(GUITexture));
		// The separator is the only countdown holder given a texture directly. guiTexture is the
		// GUITexture on the same GameObject, so this sets the holder's own texture. Resources.Load
		// returns null if no Texture2D exists at that path, and the cast then leaves the texture
		// null.
		GUITextureCHolderDoublePointSecond.guiTexture.texture = (Texture2D)Resources.Load("Numbers/DoublePoint", typeof(Texture2D));
		// The children are added in name order so list position n is the child named n; changing
		// this order breaks the match with ListOfNumberTextures made below.
		ListOfCOnesOfSeconds.Add((GUITexture)GameObject.Find("GUITextures/CountdownTimerDigits/OnesOfSeconds/0").GetComponent(typeof(GUITexture)));
		ListOfCOnesOfSeconds.Add((GUITexture)GameObject.Find("GUITextures/CountdownTimerDigits/OnesOfSeconds/1").GetComponent(typeof(GUITexture)));
		ListOfCOnesOfSeconds.Add((GUITexture)GameObject.Find("GUITextures/CountdownTimerDigits/OnesOfSeconds/2").GetComponent(typeof(GUITexture)));
		ListOfCOnesOfSeconds.Add((GUITexture)GameObject.Find("GUITextures/CountdownTimerDigits/OnesOfSeconds/3").GetComponent(typeof(GUITexture)));
		ListOfCOnesOfSeconds.Add((GUITexture)GameObject.Find("GUITextures/CountdownTimerDigits/OnesOfSeconds/4").GetComponent(typeof(GUITexture)));
		ListOfCOnesOfSeconds.Add((GUITexture)GameObject.Find("GUITextures/CountdownTimerDigits/OnesOfSeconds/5").GetComponent(typeof(GUITexture)));
		ListOfCOnesOfSeconds.Add((GUITexture)GameObject.Find("GUITextures/CountdownTimerDigits/OnesOfSeconds/6").GetComponent(typeof(GUITexture)));
		ListOfCOnesOfSeconds.Add((GUITexture)GameObject.Find("GUITextures/CountdownTimerDigits/OnesOfSeconds/7").GetComponent(typeof(GUITexture)));
		ListOfCOnesOfSeconds.Add((GUITexture)GameObject.Find("GUITextures/CountdownTimerDigits/OnesOfSeconds/8").GetComponent(typeof(GUITexture)));
		ListOfCOnesOfSeconds.Add((GUITexture)GameObject.Find("GUITextures/CountdownTimerDigits/OnesOfSeconds/9").GetComponent(typeof(GUITexture)));
		// The children are hidden only after all ten are found, because GameObject.Find skips
		// inactive objects. For the same reason a second call would fail to find these children,
		// and since Add appends, the lists would also not be reset.
		ListOfCOnesOfSeconds[0].gameObject.SetActive(false);
		ListOfCOnesOfSeconds[1].gameObject.SetActive(false);
		ListOfCOnesOfSeconds[2].gameObject.SetActive(false);
		ListOfCOnesOfSeconds[3].gameObject.SetActive(false);
		ListOfCOnesOfSeconds[4].gameObject.SetActive(false);
		ListOfCOnesOfSeconds[5].gameObject.SetActive(false);
		ListOfCOnesOfSeconds[6].gameObject.SetActive(false);
		ListOfCOnesOfSeconds[7].gameObject.SetActive(false);
		ListOfCOnesOfSeconds[8].gameObject.SetActive(false);
		ListOfCOnesOfSeconds[9].gameObject.SetActive(false);
		// The tenths place uses the same pattern of ten children added in order 0 to 9 and then
		// hidden.
		ListOfCOneTenthOfSeconds.Add((GUITexture)GameObject.Find("GUITextures/CountdownTimerDigits/OneTenthOfSeconds/0").GetComponent(typeof(GUITexture)));
		ListOfCOneTenthOfSeconds.Add((GUITexture)GameObject.Find("GUITextures/CountdownTimerDigits/OneTenthOfSeconds/1").GetComponent(typeof(GUITexture)));
		ListOfCOneTenthOfSeconds.Add((GUITexture)GameObject.Find("GUITextures/CountdownTimerDigits/OneTenthOfSeconds/2").GetComponent(typeof(GUITexture)));
		ListOfCOneTenthOfSeconds.Add((GUITexture)GameObject.Find("GUITextures/CountdownTimerDigits/OneTenthOfSeconds/3").GetComponent(typeof(GUITexture)));
		ListOfCOneTenthOfSeconds.Add((GUITexture)GameObject.Find("GUITextures/CountdownTimerDigits/OneTenthOfSeconds/4").GetComponent(typeof(GUITexture)));
		ListOfCOneTenthOfSeconds.Add((GUITexture)GameObject.Find("GUITextures/CountdownTimerDigits/OneTenthOfSeconds/5").GetComponent(typeof(GUITexture)));
		ListOfCOneTenthOfSeconds.Add((GUITexture)GameObject.Find("GUITextures/CountdownTimerDigits/OneTenthOfSeconds/6").GetComponent(typeof(GUITexture)));
		ListOfCOneTenthOfSeconds.Add((GUITexture)GameObject.Find("GUITextures/CountdownTimerDigits/OneTenthOfSeconds/7").GetComponent(typeof(GUITexture)));
		ListOfCOneTenthOfSeconds.Add((GUITexture)GameObject.Find("GUITextures/CountdownTimerDigits/OneTenthOfSeconds/8").GetComponent(typeof(GUITexture)));
		ListOfCOneTenthOfSeconds.Add((GUITexture)GameObject.Find("GUITextures/CountdownTimerDigits/OneTenthOfSeconds/9").GetComponent(typeof(GUITexture)));
		ListOfCOneTenthOfSeconds[0].gameObject.SetActive(false);
		ListOfCOneTenthOfSeconds[1].gameObject.SetActive(false);
		ListOfCOneTenthOfSeconds[2].gameObject.SetActive(false);
		ListOfCOneTenthOfSeconds[3].gameObject.SetActive(false);
		ListOfCOneTenthOfSeconds[4].gameObject.SetActive(false);
		ListOfCOneTenthOfSeconds[5].gameObject.SetActive(false);
		ListOfCOneTenthOfSeconds[6].gameObject.SetActive(false);
		ListOfCOneTenthOfSeconds[7].gameObject.SetActive(false);
		ListOfCOneTenthOfSeconds[8].gameObject.SetActive(false);
		ListOfCOneTenthOfSeconds[9].gameObject.SetActive(false);
		// The tens place is filled last, with the same lookup, ordering and hiding steps as the
		// other two places.
		ListOfCTensOfSeconds.Add((GUITexture)GameObject.Find("GUITextures/CountdownTimerDigits/TensOfSeconds/0").GetComponent(typeof(GUITexture)));
		ListOfCTensOfSeconds.Add((GUITexture)GameObject.Find("GUITextures/CountdownTimerDigits/TensOfSeconds/1").GetComponent(typeof(GUITexture)));
		ListOfCTensOfSeconds.Add((GUITexture)GameObject.Find("GUITextures/CountdownTimerDigits/TensOfSeconds/2").GetComponent(typeof(GUITexture)));
		ListOfCTensOfSeconds.Add((GUITexture)GameObject.Find("GUITextures/CountdownTimerDigits/TensOfSeconds/3").GetComponent(typeof(GUITexture)));
		ListOfCTensOfSeconds.Add((GUITexture)GameObject.Find("GUITextures/CountdownTimerDigits/TensOfSeconds/4").GetComponent(typeof(GUITexture)));
		ListOfCTensOfSeconds.Add((GUITexture)GameObject.Find("GUITextures/CountdownTimerDigits/TensOfSeconds/5").GetComponent(typeof(GUITexture)));
		ListOfCTensOfSeconds.Add((GUITexture)GameObject.Find("GUITextures/CountdownTimerDigits/TensOfSeconds/6").GetComponent(typeof(GUITexture)));
		ListOfCTensOfSeconds.Add((GUITexture)GameObject.Find("GUITextures/CountdownTimerDigits/TensOfSeconds/7").GetComponent(typeof(GUITexture)));
		ListOfCTensOfSeconds.Add((GUITexture)GameObject.Find("GUITextures/CountdownTimerDigits/TensOfSeconds/8").GetComponent(typeof(GUITexture)));
		ListOfCTensOfSeconds.Add((GUITexture)GameObject.Find("GUITextures/CountdownTimerDigits/TensOfSeconds/9").GetComponent(typeof(GUITexture)));
		ListOfCTensOfSeconds[0].gameObject.SetActive(false);
		ListOfCTensOfSeconds[1].gameObject.SetActive(false);
		ListOfCTensOfSeconds[2].gameObject.SetActive(false);
		ListOfCTensOfSeconds[3].gameObject.SetActive(false);
		ListOfCTensOfSeconds[4].gameObject.SetActive(false);
		ListOfCTensOfSeconds[5].gameObject.SetActive(false);
		ListOfCTensOfSeconds[6].gameObject.SetActive(false);
		ListOfCTensOfSeconds[7].gameObject.SetActive(false);
		ListOfCTensOfSeconds[8].gameObject.SetActive(false);
		ListOfCTensOfSeconds[9].gameObject.SetActive(false);
		// Counter follows the list position, so the child at position n gets
		// ListOfNumberTextures[n]. For example, the child named 7 is seventh from zero and
		// receives texture index 7. If ListOfNumberTextures has fewer than ten entries, the
		// indexer throws once Counter passes its last index.
		int Counter = 0;
		foreach (GUITexture COnesOfSecondsTexture in ListOfCOnesOfSeconds)
		{
			COnesOfSecondsTexture.guiTexture.texture = ListOfNumberTextures[Counter];
			Counter++;
		}
		// Counter is reset so the tenths list also starts matching at texture index 0, not at 10.
		Counter = 0;
		foreach (GUITexture COneTenthOfSecondsTexture in ListOfCOneTenthOfSeconds)
		{
			COneTenthOfSecondsTexture.guiTexture.texture = ListOfNumberTextures[Counter];
			Counter++;
		}
		// Counter is reset again so the tens list gets the same digit to texture pairing as the
		// other places.
		Counter = 0;
		foreach (GUITexture CTensOfSecondsTexture in ListOfCTensOfSeconds)
		{
			CTensOfSecondsTexture.guiTexture.texture = ListOfNumberTextures[Counter];
			Counter++;
		}
	}

	/// <summary>
	/// Fills the health fields: holders for the hundreds, tens, ones and percent places, and two
	/// ten-entry lists for the tens and ones places, all hidden once this returns. The hundreds
	/// place has no list of ten children here.
	/// </summary>
	public virtual void InitializeHealthDigits()
	{
		// Each holder lookup throws if its path does not match an active object, for the same
		// reason as in the countdown setup.
		GUITextureHolderHundreds = (GUITexture)GameObject.Find("GUITextures/HealthDigits/Hundreds").GetComponent(typeof(GUITexture));
		GUITextureHolderTens = (GUITexture)GameObject.Find("GUITextures/HealthDigits/Tens").GetComponent(typeof(GUITexture));
		GUITextureHolderOnes = (GUITexture)GameObject.Find("GUITextures/HealthDigits/Ones").GetComponent(typeof(GUITexture));
		GUITextureHolderPercent = (GUITexture)GameObject.Find("GUITextures/HealthDigits/Percent").GetComponent(typeof(GUITexture));
		// The tens children are collected in name order 0 to 9 so each list position matches its
		// digit.
		ListOfTens.Add((GUITexture)GameObject.Find("GUITextures/HealthDigits/Tens/0").GetComponent(typeof(GUITexture)));
		ListOfTens.Add((GUITexture)GameObject.Find("GUITextures/HealthDigits/Tens/1").GetComponent(typeof(GUITexture)));
		ListOfTens.Add((GUITexture)GameObject.Find("GUITextures/HealthDigits/Tens/2").GetComponent(typeof(GUITexture)));
		ListOfTens.Add((GUITexture)GameObject.Find("GUITextures/HealthDigits/Tens/3").GetComponent(typeof(GUITexture)));
		ListOfTens.Add((GUITexture)GameObject.Find("GUITextures/HealthDigits/Tens/4").GetComponent(typeof(GUITexture)));
		ListOfTens.Add((GUITexture)GameObject.Find("GUITextures/HealthDigits/Tens/5").GetComponent(typeof(GUITexture)));
		ListOfTens.Add((GUITexture)GameObject.Find("GUITextures/HealthDigits/Tens/6").GetComponent(typeof(GUITexture)));
		ListOfTens.Add((GUITexture)GameObject.Find("GUITextures/HealthDigits/Tens/7").GetComponent(typeof(GUITexture)));
		ListOfTens.Add((GUITexture)GameObject.Find("GUITextures/HealthDigits/Tens/8").GetComponent(typeof(GUITexture)));
		ListOfTens.Add((GUITexture)GameObject.Find("GUITextures/HealthDigits/Tens/9").GetComponent(typeof(GUITexture)));
		// Hiding runs only after all ten lookups, since GameObject.Find would not return a child
		// that is already inactive.
		ListOfTens[0].gameObject.SetActive(false);
		ListOfTens[1].gameObject.SetActive(false);
		ListOfTens[2].gameObject.SetActive(false);
		ListOfTens[3].gameObject.SetActive(false);
		ListOfTens[4].gameObject.SetActive(false);
		ListOfTens[5].gameObject.SetActive(false);
		ListOfTens[6].gameObject.SetActive(false);
		ListOfTens[7].gameObject.SetActive(false);
		ListOfTens[8].gameObject.SetActive(false);
		ListOfTens[9].gameObject.SetActive(false);
		// The ones place follows the same pattern: find all ten children in order, then hide them.
		ListOfOnes.Add((GUITexture)GameObject.Find("GUITextures/HealthDigits/Ones/0").GetComponent(typeof(GUITexture)));
		ListOfOnes.Add((GUITexture)GameObject.Find("GUITextures/HealthDigits/Ones/1").GetComponent(typeof(GUITexture)));
		ListOfOnes.Add((GUITexture)GameObject.Find("GUITextures/HealthDigits/Ones/2").GetComponent(typeof(GUITexture)));
		ListOfOnes.Add((GUITexture)GameObject.Find("GUITextures/HealthDigits/Ones/3").GetComponent(typeof(GUITexture)));
		ListOfOnes.Add((GUITexture)GameObject.Find("GUITextures/HealthDigits/Ones/4").GetComponent(typeof(GUITexture)));
		ListOfOnes.Add((GUITexture)GameObject.Find("GUITextures/HealthDigits/Ones/5").GetComponent(typeof(GUITexture)));
		ListOfOnes.Add((GUITexture)GameObject.Find("GUITextures/HealthDigits/Ones/6").GetComponent(typeof(GUITexture)));
		ListOfOnes.Add((GUITexture)GameObject.Find("GUITextures/HealthDigits/Ones/7").GetComponent(typeof(GUITexture)));
		ListOfOnes.Add((GUITexture)GameObject.Find("GUITextures/HealthDigits/Ones/8").GetComponent(typeof(GUITexture)));
		ListOfOnes.Add((GUITexture)GameObject.Find("GUITextures/HealthDigits/Ones/9").GetComponent(typeof(GUITexture)));
		ListOfOnes[0].gameObject.SetActive(false);
		ListOfOnes[1].gameObject.SetActive(false);
		ListOfOnes[2].gameObject.SetActive(false);
		ListOfOnes[3].gameObject.SetActive(false);
		ListOfOnes[4].gameObject.SetActive(false);
		ListOfOnes[5].gameObject.SetActive(false);
		ListOfOnes[6].gameObject.SetActive(false);
		ListOfOnes[7].gameObject.SetActive(false);
		ListOfOnes[8].gameObject.SetActive(false);
		ListOfOnes[9].gameObject.SetActive(false);
		// The hundreds holder gets one fixed texture from Resources instead of a list of ten digit
		// children. It is not hidden here, so its active state is left as it is in the scene.
		GUITextureHolderHundreds.guiTexture.texture = (Texture2D)Resources.Load("Numbers/1", typeof(Texture2D));
		// Counter pairs each list position with the texture at the same index, so
		// ListOfNumberTextures needs at least ten entries.
		int Counter = 0;
		foreach (GUITexture TensTexture in ListOfTens)
		{
			// Assumes ListOfNumberTextures[n] is the image for digit n.
			TensTexture.guiTexture.texture = ListOfNumberTextures[Counter];
			Counter++;
		}
		// Counter is reset so the ones list starts again at texture index 0. Without the reset,
		// its first child would read index 10.
		Counter = 0;
		foreach (GUITexture OnesTexture in ListOfOnes)
		{
			// For example, the child named 3 in the ones list is at position 3 and receives
			// ListOfNumberTextures[3].
			OnesTexture.guiTexture.texture = ListOfNumberTextures[Counter];
			Counter++;
		}
		// The percent holder is set last. As with the other Resources loads, a missing texture at
		// this path leaves it null without throwing.
		GUITextureHolderPercent.guiTexture.texture = (Texture2D)Resources.Load("Numbers/Percent", typeof(Texture2D));
	}
}
