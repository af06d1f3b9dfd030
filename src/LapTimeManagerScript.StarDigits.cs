/*
 * Finds the star digit objects in the scene and prepares them for display. It covers five decimal
 * places, named 1, 10, 100, 1000 and 10000, each with ten children named 0 to 9.
 * InitializeStarDigits stores one holder per place and appends its ten children to a per-place
 * list, so a child's list index equals its name. It then hides every child and gives each one the
 * texture from ListOfNumberTextures at that same index. The lists and fields belong to the partial
 * class and are shared with its other parts.
 */
using UnityEngine;

public partial class LapTimeManagerScript : MonoBehaviour
{
	/// <summary>
	/// Must run once, while the digit objects are still active and the five lists are empty.
	/// GameObject.Find returns only active objects, and this method deactivates every child it
	/// finds. A second call would therefore get null from Find and throw at GetComponent. Because
	/// Add appends, any existing entries would also shift the children away from indexes 0 to 9.
	/// </summary>
	public virtual void InitializeStarDigits()
	{
		// Each lookup is a full path from the root object named GUITextures. If any path is
		// missing, Find returns null and the GetComponent call throws a NullReferenceException. In
		// that case the rest of the setup does not run.
		GUITextureSHolderOnes = (GUITexture)GameObject.Find("GUITextures/StarDigits/1").GetComponent(typeof(GUITexture));
		GUITextureSHolderTens = (GUITexture)GameObject.Find("GUITextures/StarDigits/10").GetComponent(typeof(GUITexture));
		GUITextureSHolderHundreds = (GUITexture)GameObject.Find("GUITextures/StarDigits/100").GetComponent(typeof(GUITexture));
		GUITextureSHolderThousands = (GUITexture)GameObject.Find("GUITextures/StarDigits/1000").GetComponent(typeof(GUITexture));
		GUITextureSHolderTensOfThousands = (GUITexture)GameObject.Find("GUITextures/StarDigits/10000").GetComponent(typeof(GUITexture));

		// The Add order fixes the meaning of each index: ListOfSOnes[k] is the child named k.
		// Adding the children in any other order would break that match, and the index-based
		// texture loop below depends on it.
		ListOfSOnes.Add((GUITexture)GameObject.Find("GUITextures/StarDigits/1/0").GetComponent(typeof(GUITexture)));
		ListOfSOnes.Add((GUITexture)GameObject.Find("GUITextures/StarDigits/1/1").GetComponent(typeof(GUITexture)));
		ListOfSOnes.Add((GUITexture)GameObject.Find("GUITextures/StarDigits/1/2").GetComponent(typeof(GUITexture)));
		ListOfSOnes.Add((GUITexture)GameObject.Find("GUITextures/StarDigits/1/3").GetComponent(typeof(GUITexture)));
		ListOfSOnes.Add((GUITexture)GameObject.Find("GUITextures/StarDigits/1/4").GetComponent(typeof(GUITexture)));
		ListOfSOnes.Add((GUITexture)GameObject.Find("GUITextures/StarDigits/1/5").GetComponent(typeof(GUITexture)));
		ListOfSOnes.Add((GUITexture)GameObject.Find("GUITextures/StarDigits/1/6").GetComponent(typeof(GUITexture)));
		ListOfSOnes.Add((GUITexture)GameObject.Find("GUITextures/StarDigits/1/7").GetComponent(typeof(GUITexture)));
		ListOfSOnes.Add((GUITexture)GameObject.Find("GUITextures/StarDigits/1/8").GetComponent(typeof(GUITexture)));
		ListOfSOnes.Add((GUITexture)GameObject.Find("GUITextures/StarDigits/1/9").GetComponent(typeof(GUITexture)));
		// Every digit starts hidden, so nothing shows until other code of the class activates the
		// children it needs. Hiding them here also means they can no longer be found by
		// GameObject.Find.
		ListOfSOnes[0].gameObject.SetActive(false);
		ListOfSOnes[1].gameObject.SetActive(false);
		ListOfSOnes[2].gameObject.SetActive(false);
		ListOfSOnes[3].gameObject.SetActive(false);
		ListOfSOnes[4].gameObject.SetActive(false);
		ListOfSOnes[5].gameObject.SetActive(false);
		ListOfSOnes[6].gameObject.SetActive(false);
		ListOfSOnes[7].gameObject.SetActive(false);
		ListOfSOnes[8].gameObject.SetActive(false);
		ListOfSOnes[9].gameObject.SetActive(false);

		// The tens place repeats the same pattern under the path segment 10. Its list must end up
		// with exactly ten entries in the order 0 to 9.
		ListOfSTens.Add((GUITexture)GameObject.Find("GUITextures/StarDigits/10/0").GetComponent(typeof(GUITexture)));
		ListOfSTens.Add((GUITexture)GameObject.Find("GUITextures/StarDigits/10/1").GetComponent(typeof(GUITexture)));
		ListOfSTens.Add((GUITexture)GameObject.Find("GUITextures/StarDigits/10/2").GetComponent(typeof(GUITexture)));
		ListOfSTens.Add((GUITexture)GameObject.Find("GUITextures/StarDigits/10/3").GetComponent(typeof(GUITexture)));
		ListOfSTens.Add((GUITexture)GameObject.Find("GUITextures/StarDigits/10/4").GetComponent(typeof(GUITexture)));
		ListOfSTens.Add((GUITexture)GameObject.Find("GUITextures/StarDigits/10/5").GetComponent(typeof(GUITexture)));
		ListOfSTens.Add((GUITexture)GameObject.Find("GUITextures/StarDigits/10/6").GetComponent(typeof(GUITexture)));
		ListOfSTens.Add((GUITexture)GameObject.Find("GUITextures/StarDigits/10/7").GetComponent(typeof(GUITexture)));
		ListOfSTens.Add((GUITexture)GameObject.Find("GUITextures/StarDigits/10/8").GetComponent(typeof(GUITexture)));
		ListOfSTens.Add((GUITexture)GameObject.Find("GUITextures/StarDigits/10/9").GetComponent(typeof(GUITexture)));
		ListOfSTens[0].gameObject.SetActive(false);
		ListOfSTens[1].gameObject.SetActive(false);
		ListOfSTens[2].gameObject.SetActive(false);
		ListOfSTens[3].gameObject.SetActive(false);
		ListOfSTens[4].gameObject.SetActive(false);
		ListOfSTens[5].gameObject.SetActive(false);
		ListOfSTens[6].gameObject.SetActive(false);
		ListOfSTens[7].gameObject.SetActive(false);
		ListOfSTens[8].gameObject.SetActive(false);
		ListOfSTens[9].gameObject.SetActive(false);

		// The hundreds place follows the same rule: the child at index k has the name k.
		ListOfSHundreds.Add((GUITexture)GameObject.Find("GUITextures/StarDigits/100/0").GetComponent(typeof(GUITexture)));
		ListOfSHundreds.Add((GUITexture)GameObject.Find("GUITextures/StarDigits/100/1").GetComponent(typeof(GUITexture)));
		ListOfSHundreds.Add((GUITexture)GameObject.Find("GUITextures/StarDigits/100/2").GetComponent(typeof(GUITexture)));
		ListOfSHundreds.Add((GUITexture)GameObject.Find("GUITextures/StarDigits/100/3").GetComponent(typeof(GUITexture)));
		ListOfSHundreds.Add((GUITexture)GameObject.Find("GUITextures/StarDigits/100/4").GetComponent(typeof(GUITexture)));
		ListOfSHundreds.Add((GUITexture)GameObject.Find("GUITextures/StarDigits/100/5").GetComponent(typeof(GUITexture)));
		ListOfSHundreds.Add((GUITexture)GameObject.Find("GUITextures/StarDigits/100/6").GetComponent(typeof(GUITexture)));
		ListOfSHundreds.Add((GUITexture)GameObject.Find("GUITextures/StarDigits/100/7").GetComponent(typeof(GUITexture)));
		ListOfSHundreds.Add((GUITexture)GameObject.Find("GUITextures/StarDigits/100/8").GetComponent(typeof(GUITexture)));
		ListOfSHundreds.Add((GUITexture)GameObject.Find("GUITextures/StarDigits/100/9").GetComponent(typeof(GUITexture)));
		ListOfSHundreds[0].gameObject.SetActive(false);
		ListOfSHundreds[1].gameObject.SetActive(false);
		ListOfSHundreds[2].gameObject.SetActive(false);
		ListOfSHundreds[3].gameObject.SetActive(false);
		ListOfSHundreds[4].gameObject.SetActive(false);
		ListOfSHundreds[5].gameObject.SetActive(false);
		ListOfSHundreds[6].gameObject.SetActive(false);
		ListOfSHundreds[7].gameObject.SetActive(false);
		ListOfSHundreds[8].gameObject.SetActive(false);
		ListOfSHundreds[9].gameObject.SetActive(false);

		// The thousands place is built the same way, so all five lists share one layout.
		ListOfSThousands.Add((GUITexture)GameObject.Find("GUITextures/StarDigits/1000/0").GetComponent(typeof(GUITexture)));
		ListOfSThousands.Add((GUITexture)GameObject.Find("GUITextures/StarDigits/1000/1").GetComponent(typeof(GUITexture)));
		ListOfSThousands.Add((GUITexture)GameObject.Find("GUITextures/StarDigits/1000/2").GetComponent(typeof(GUITexture)));
		ListOfSThousands.Add((GUITexture)GameObject.Find("GUITextures/StarDigits/1000/3").GetComponent(typeof(GUITexture)));
		ListOfSThousands.Add((GUITexture)GameObject.Find("GUITextures/StarDigits/1000/4").GetComponent(typeof(GUITexture)));
		ListOfSThousands.Add((GUITexture)GameObject.Find("GUITextures/StarDigits/1000/5").GetComponent(typeof(GUITexture)));
		ListOfSThousands.Add((GUITexture)GameObject.Find("GUITextures/StarDigits/1000/6").GetComponent(typeof(GUITexture)));
		ListOfSThousands.Add((GUITexture)GameObject.Find("GUITextures/StarDigits/1000/7").GetComponent(typeof(GUITexture)));
		ListOfSThousands.Add((GUITexture)GameObject.Find("GUITextures/StarDigits/1000/8").GetComponent(typeof(GUITexture)));
		ListOfSThousands.Add((GUITexture)GameObject.Find("GUITextures/StarDigits/1000/9").GetComponent(typeof(GUITexture)));
		ListOfSThousands[0].gameObject.SetActive(false);
		ListOfSThousands[1].gameObject.SetActive(false);
		ListOfSThousands[2].gameObject.SetActive(false);
		ListOfSThousands[3].gameObject.SetActive(false);
		ListOfSThousands[4].gameObject.SetActive(false);
		ListOfSThousands[5].gameObject.SetActive(false);
		ListOfSThousands[6].gameObject.SetActive(false);
		ListOfSThousands[7].gameObject.SetActive(false);
		ListOfSThousands[8].gameObject.SetActive(false);
		ListOfSThousands[9].gameObject.SetActive(false);

		// Ten-thousands is the highest of the five places set up by this method.
		ListOfSTensOfThousands.Add((GUITexture)GameObject.Find("GUITextures/StarDigits/10000/0").GetComponent(typeof(GUITexture)));
		ListOfSTensOfThousands.Add((GUITexture)GameObject.Find("GUITextures/StarDigits/10000/1").GetComponent(typeof(GUITexture)));
		ListOfSTensOfThousands.Add((GUITexture)GameObject.Find("GUITextures/StarDigits/10000/2").GetComponent(typeof(GUITexture)));
		ListOfSTensOfThousands.Add((GUITexture)GameObject.Find("GUITextures/StarDigits/10000/3").GetComponent(typeof(GUITexture)));
		ListOfSTensOfThousands.Add((GUITexture)GameObject.Find("GUITextures/StarDigits/10000/4").GetComponent(typeof(GUITexture)));
		ListOfSTensOfThousands.Add((GUITexture)GameObject.Find("GUITextures/StarDigits/10000/5").GetComponent(typeof(GUITexture)));
		ListOfSTensOfThousands.Add((GUITexture)GameObject.Find("GUITextures/StarDigits/10000/6").GetComponent(typeof(GUITexture)));
		ListOfSTensOfThousands.Add((GUITexture)GameObject.Find("GUITextures/StarDigits/10000/7").GetComponent(typeof(GUITexture)));
		ListOfSTensOfThousands.Add((GUITexture)GameObject.Find("GUITextures/StarDigits/10000/8").GetComponent(typeof(GUITexture)));
		ListOfSTensOfThousands.Add((GUITexture)GameObject.Find("GUITextures/StarDigits/10000/9").GetComponent(typeof(GUITexture)));
		// This is the last of the fifty deactivations. After it, no child of StarDigits is active.
		ListOfSTensOfThousands[0].gameObject.SetActive(false);
		ListOfSTensOfThousands[1].gameObject.SetActive(false);
		ListOfSTensOfThousands[2].gameObject.SetActive(false);
		ListOfSTensOfThousands[3].gameObject.SetActive(false);
		ListOfSTensOfThousands[4].gameObject.SetActive(false);
		ListOfSTensOfThousands[5].gameObject.SetActive(false);
		ListOfSTensOfThousands[6].gameObject.SetActive(false);
		ListOfSTensOfThousands[7].gameObject.SetActive(false);
		ListOfSTensOfThousands[8].gameObject.SetActive(false);
		ListOfSTensOfThousands[9].gameObject.SetActive(false);

		// A single counter, reset before each list, walks in step with that list's order. It maps
		// list index to texture index, so ListOfNumberTextures needs at least ten entries and must
		// already be filled. For example, on the eighth pass i is 7, so child 1/7 gets
		// ListOfNumberTextures[7]. A list longer than ListOfNumberTextures would throw
		// ArgumentOutOfRangeException.
		int i = 0;
		foreach (GUITexture digitTexture in ListOfSOnes)
		{
			// guiTexture is the legacy shortcut to the GUITexture on the same GameObject, which
			// here is the digit itself. The texture is therefore set directly on the object that
			// was just hidden. Setting it while hidden is fine; it shows once the object is
			// activated.
			digitTexture.guiTexture.texture = ListOfNumberTextures[i];
			i++;
		}
		// The reset is needed because each list starts again at digit 0. Without it, tens would
		// continue from index 10 and read past the ten number textures.
		i = 0;
		foreach (GUITexture digitTexture in ListOfSTens)
		{
			digitTexture.guiTexture.texture = ListOfNumberTextures[i];
			i++;
		}
		i = 0;
		foreach (GUITexture digitTexture in ListOfSHundreds)
		{
			digitTexture.guiTexture.texture = ListOfNumberTextures[i];
			i++;
		}
		i = 0;
		foreach (GUITexture digitTexture in ListOfSThousands)
		{
			digitTexture.guiTexture.texture = ListOfNumberTextures[i];
			i++;
		}
		// This is the final pass. Its child 10000/0 gets ListOfNumberTextures[0], up to child
		// 10000/9, which gets ListOfNumberTextures[9]. With this, all five places use the same ten
		// number textures.
		i = 0;
		foreach (GUITexture digitTexture in ListOfSTensOfThousands)
		{
			digitTexture.guiTexture.texture = ListOfNumberTextures[i];
			i++;
		}
	}
}
