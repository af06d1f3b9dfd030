/*
 * Finds the four distance-digit holder objects (ones, tens, hundreds, thousands) and the ten digit
 * objects under each by scene path. It stores the digit objects in per-place lists, hides every
 * one of them, and gives each its number texture. The lists, the holder fields and
 * ListOfNumberTextures are fields shared with the rest of this partial class. ListOfNumberTextures
 * must already hold at least ten textures. The digit lists must start empty so that list index n
 * means child "n".
 */
using System;
using System.Collections.Generic;
using UnityEngine;
public partial class LapTimeManagerScript : MonoBehaviour
{
    /// <summary>
    /// Sets the four holder fields and fills the four lists. After it runs, each list has ten
    /// hidden entries, and entry k shows texture k. A missing path makes GameObject.Find return
    /// null, and the GetComponent call that follows then throws, stopping setup partway through.
    /// </summary>
    public virtual void InitializeDistanceDigits() {
        // The holder fields are only assigned here. The lists below are filled from the child
        // paths under each holder, not from these references.
        GUITextureDHolderOnes = (GUITexture)GameObject.Find("GUITextures/DistanceDigits/1").GetComponent(typeof(GUITexture));
        GUITextureDHolderTens = (GUITexture)GameObject.Find("GUITextures/DistanceDigits/10").GetComponent(typeof(GUITexture));
        GUITextureDHolderHundreds = (GUITexture)GameObject.Find("GUITextures/DistanceDigits/100").GetComponent(typeof(GUITexture));
        GUITextureDHolderThousands = (GUITexture)GameObject.Find("GUITextures/DistanceDigits/1000").GetComponent(typeof(GUITexture));
        // The Add order sets the index meaning. ListOfDOnes[3] is the object at ".../1/3", so code
        // elsewhere can pick a digit's object by its value.
        ListOfDOnes.Add((GUITexture)GameObject.Find("GUITextures/DistanceDigits/1/0").GetComponent(typeof(GUITexture)));
        ListOfDOnes.Add((GUITexture)GameObject.Find("GUITextures/DistanceDigits/1/1").GetComponent(typeof(GUITexture)));
        ListOfDOnes.Add((GUITexture)GameObject.Find("GUITextures/DistanceDigits/1/2").GetComponent(typeof(GUITexture)));
        ListOfDOnes.Add((GUITexture)GameObject.Find("GUITextures/DistanceDigits/1/3").GetComponent(typeof(GUITexture)));
        ListOfDOnes.Add((GUITexture)GameObject.Find("GUITextures/DistanceDigits/1/4").GetComponent(typeof(GUITexture)));
        ListOfDOnes.Add((GUITexture)GameObject.Find("GUITextures/DistanceDigits/1/5").GetComponent(typeof(GUITexture)));
        ListOfDOnes.Add((GUITexture)GameObject.Find("GUITextures/DistanceDigits/1/6").GetComponent(typeof(GUITexture)));
        ListOfDOnes.Add((GUITexture)GameObject.Find("GUITextures/DistanceDigits/1/7").GetComponent(typeof(GUITexture)));
        ListOfDOnes.Add((GUITexture)GameObject.Find("GUITextures/DistanceDigits/1/8").GetComponent(typeof(GUITexture)));
        ListOfDOnes.Add((GUITexture)GameObject.Find("GUITextures/DistanceDigits/1/9").GetComponent(typeof(GUITexture)));
        // All ten ones digits start inactive, so none is drawn until another part of the class
        // turns one on. Turning a single index on then shows exactly one digit for that place.
        ListOfDOnes[0].gameObject.SetActive(false);
        ListOfDOnes[1].gameObject.SetActive(false);
        ListOfDOnes[2].gameObject.SetActive(false);
        ListOfDOnes[3].gameObject.SetActive(false);
        ListOfDOnes[4].gameObject.SetActive(false);
        ListOfDOnes[5].gameObject.SetActive(false);
        ListOfDOnes[6].gameObject.SetActive(false);
        ListOfDOnes[7].gameObject.SetActive(false);
        ListOfDOnes[8].gameObject.SetActive(false);
        ListOfDOnes[9].gameObject.SetActive(false);
        // This is the same path-to-index pattern for the tens place, under ".../10/".
        // ListOfDTens[k] is the object at ".../10/k".
        ListOfDTens.Add((GUITexture)GameObject.Find("GUITextures/DistanceDigits/10/0").GetComponent(typeof(GUITexture)));
        ListOfDTens.Add((GUITexture)GameObject.Find("GUITextures/DistanceDigits/10/1").GetComponent(typeof(GUITexture)));
        ListOfDTens.Add((GUITexture)GameObject.Find("GUITextures/DistanceDigits/10/2").GetComponent(typeof(GUITexture)));
        ListOfDTens.Add((GUITexture)GameObject.Find("GUITextures/DistanceDigits/10/3").GetComponent(typeof(GUITexture)));
        ListOfDTens.Add((GUITexture)GameObject.Find("GUITextures/DistanceDigits/10/4").GetComponent(typeof(GUITexture)));
        ListOfDTens.Add((GUITexture)GameObject.Find("GUITextures/DistanceDigits/10/5").GetComponent(typeof(GUITexture)));
        ListOfDTens.Add((GUITexture)GameObject.Find("GUITextures/DistanceDigits/10/6").GetComponent(typeof(GUITexture)));
        ListOfDTens.Add((GUITexture)GameObject.Find("GUITextures/DistanceDigits/10/7").GetComponent(typeof(GUITexture)));
        ListOfDTens.Add((GUITexture)GameObject.Find("GUITextures/DistanceDigits/10/8").GetComponent(typeof(GUITexture)));
        ListOfDTens.Add((GUITexture)GameObject.Find("GUITextures/DistanceDigits/10/9").GetComponent(typeof(GUITexture)));
        // The tens digits are hidden the same way as the ones digits.
        ListOfDTens[0].gameObject.SetActive(false);
        ListOfDTens[1].gameObject.SetActive(false);
        ListOfDTens[2].gameObject.SetActive(false);
        ListOfDTens[3].gameObject.SetActive(false);
        ListOfDTens[4].gameObject.SetActive(false);
        ListOfDTens[5].gameObject.SetActive(false);
        ListOfDTens[6].gameObject.SetActive(false);
        ListOfDTens[7].gameObject.SetActive(false);
        ListOfDTens[8].gameObject.SetActive(false);
        ListOfDTens[9].gameObject.SetActive(false);
        // The hundreds place follows the same pattern, under ".../100/".
        ListOfDHundreds.Add((GUITexture)GameObject.Find("GUITextures/DistanceDigits/100/0").GetComponent(typeof(GUITexture)));
        ListOfDHundreds.Add((GUITexture)GameObject.Find("GUITextures/DistanceDigits/100/1").GetComponent(typeof(GUITexture)));
        ListOfDHundreds.Add((GUITexture)GameObject.Find("GUITextures/DistanceDigits/100/2").GetComponent(typeof(GUITexture)));
        ListOfDHundreds.Add((GUITexture)GameObject.Find("GUITextures/DistanceDigits/100/3").GetComponent(typeof(GUITexture)));
        ListOfDHundreds.Add((GUITexture)GameObject.Find("GUITextures/DistanceDigits/100/4").GetComponent(typeof(GUITexture)));
        ListOfDHundreds.Add((GUITexture)GameObject.Find("GUITextures/DistanceDigits/100/5").GetComponent(typeof(GUITexture)));
        ListOfDHundreds.Add((GUITexture)GameObject.Find("GUITextures/DistanceDigits/100/6").GetComponent(typeof(GUITexture)));
        ListOfDHundreds.Add((GUITexture)GameObject.Find("GUITextures/DistanceDigits/100/7").GetComponent(typeof(GUITexture)));
        ListOfDHundreds.Add((GUITexture)GameObject.Find("GUITextures/DistanceDigits/100/8").GetComponent(typeof(GUITexture)));
        ListOfDHundreds.Add((GUITexture)GameObject.Find("GUITextures/DistanceDigits/100/9").GetComponent(typeof(GUITexture)));
        // The hundreds digits start hidden.
        ListOfDHundreds[0].gameObject.SetActive(false);
        ListOfDHundreds[1].gameObject.SetActive(false);
        ListOfDHundreds[2].gameObject.SetActive(false);
        ListOfDHundreds[3].gameObject.SetActive(false);
        ListOfDHundreds[4].gameObject.SetActive(false);
        ListOfDHundreds[5].gameObject.SetActive(false);
        ListOfDHundreds[6].gameObject.SetActive(false);
        ListOfDHundreds[7].gameObject.SetActive(false);
        ListOfDHundreds[8].gameObject.SetActive(false);
        ListOfDHundreds[9].gameObject.SetActive(false);
        // The thousands place follows the same pattern, under ".../1000/". This is the highest
        // place loaded, so four places are shown.
        ListOfDThousands.Add((GUITexture)GameObject.Find("GUITextures/DistanceDigits/1000/0").GetComponent(typeof(GUITexture)));
        ListOfDThousands.Add((GUITexture)GameObject.Find("GUITextures/DistanceDigits/1000/1").GetComponent(typeof(GUITexture)));
        ListOfDThousands.Add((GUITexture)GameObject.Find("GUITextures/DistanceDigits/1000/2").GetComponent(typeof(GUITexture)));
        ListOfDThousands.Add((GUITexture)GameObject.Find("GUITextures/DistanceDigits/1000/3").GetComponent(typeof(GUITexture)));
        ListOfDThousands.Add((GUITexture)GameObject.Find("GUITextures/DistanceDigits/1000/4").GetComponent(typeof(GUITexture)));
        ListOfDThousands.Add((GUITexture)GameObject.Find("GUITextures/DistanceDigits/1000/5").GetComponent(typeof(GUITexture)));
        ListOfDThousands.Add((GUITexture)GameObject.Find("GUITextures/DistanceDigits/1000/6").GetComponent(typeof(GUITexture)));
        ListOfDThousands.Add((GUITexture)GameObject.Find("GUITextures/DistanceDigits/1000/7").GetComponent(typeof(GUITexture)));
        ListOfDThousands.Add((GUITexture)GameObject.Find("GUITextures/DistanceDigits/1000/8").GetComponent(typeof(GUITexture)));
        ListOfDThousands.Add((GUITexture)GameObject.Find("GUITextures/DistanceDigits/1000/9").GetComponent(typeof(GUITexture)));
        // The thousands digits start hidden.
        ListOfDThousands[0].gameObject.SetActive(false);
        ListOfDThousands[1].gameObject.SetActive(false);
        ListOfDThousands[2].gameObject.SetActive(false);
        ListOfDThousands[3].gameObject.SetActive(false);
        ListOfDThousands[4].gameObject.SetActive(false);
        ListOfDThousands[5].gameObject.SetActive(false);
        ListOfDThousands[6].gameObject.SetActive(false);
        ListOfDThousands[7].gameObject.SetActive(false);
        ListOfDThousands[8].gameObject.SetActive(false);
        ListOfDThousands[9].gameObject.SetActive(false);
        // The counter i walks in step with each list, so the object at index k gets
        // ListOfNumberTextures[k]. For example, ListOfDOnes[0] gets texture 0 and ListOfDOnes[9]
        // gets texture 9. If the texture collection has fewer entries than the list, indexing past
        // its end throws.
        int i = 0;
        foreach (GUITexture tex in ListOfDOnes)
        {
            // The texture is set on the GUITexture attached to the same object. The object is
            // inactive at this point, but the assignment still takes effect, so the right image
            // appears once the object is turned on.
            tex.guiTexture.texture = ListOfNumberTextures[i];
            i++;
        }
        // Resetting i here is required. Without it the tens loop would start at index 10, past the
        // ten digit textures.
        i = 0;
        foreach (GUITexture tex in ListOfDTens)
        {
            tex.guiTexture.texture = ListOfNumberTextures[i];
            i++;
        }
        // The reset is needed again so the hundreds digits also map k to texture k.
        i = 0;
        foreach (GUITexture tex in ListOfDHundreds)
        {
            tex.guiTexture.texture = ListOfNumberTextures[i];
            i++;
        }
        // The final reset lets the thousands digits reuse the same ten textures. All four places
        // share one texture set.
        i = 0;
        foreach (GUITexture tex in ListOfDThousands)
        {
            tex.guiTexture.texture = ListOfNumberTextures[i];
            i++;
        }
    }
}
