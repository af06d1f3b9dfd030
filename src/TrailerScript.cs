/*
 * Collects star pickups for the trailer. When its collider enters a trigger tagged Star5, Star10,
 * Star20 or Star50, it hides that star and adds the tag's value to the static star counter. It
 * also plays the car's star sound and bursts particles. Awake must have run first, because the
 * sound goes through the lap time manager that Awake looks up.
 */
using System;
using UnityEngine;

[Serializable]
public class TrailerScript : MonoBehaviour
{public LapTimeManagerScript LapTimeManager;	
	
	
    /// <summary>
    /// There is one latch per star value. Once a latch is set, this trailer ignores any later star
    /// with that tag.
    /// </summary>
    public bool IsCollidingWithStar5;
    public bool IsCollidingWithStar10;
    public bool IsCollidingWithStar20;
    public bool IsCollidingWithStar50;

    public virtual void Awake()
    {
        // The scene needs an object named LapTimeManager holding that script, or this line throws.
        LapTimeManager = (LapTimeManagerScript)GameObject.Find("LapTimeManager").GetComponent(typeof(LapTimeManagerScript));
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.transform.tag == "Star5"){
            if (IsCollidingWithStar5) return;

            IsCollidingWithStar5 = true;
            // Turning off the star's collider and renderer hides the star and keeps it from being
            // entered again, but the star object itself stays in the scene.
            other.collider.enabled = false;
            other.renderer.enabled = false;
            // The counter is static, so every value added here stays in one total for the whole
            // level, whichever object collects the star.
            ImportantStaticLevelVariablesScript.CounterStar += 5;
            // The sound plays only while the car's star audio source is enabled.
            if(LapTimeManager.ScriptForCar.AudioSourceStarCollected.enabled == true)
                LapTimeManager.ScriptForCar.AudioSourceStarCollected.Play();
            // Ten particles come from the star's own emitter, which the star must have.
            other.particleEmitter.Emit(10);
        }
        else if (other.transform.tag == "Star10"){
            if(IsCollidingWithStar10) return;

            IsCollidingWithStar10 = true;
            other.collider.enabled = false;
            other.renderer.enabled = false;
            ImportantStaticLevelVariablesScript.CounterStar += 10;
            if(LapTimeManager.ScriptForCar.AudioSourceStarCollected.enabled == true)
                LapTimeManager.ScriptForCar.AudioSourceStarCollected.Play();
            other.particleEmitter.Emit(10);
        }
        else if (other.transform.tag == "Star20"){
            if(IsCollidingWithStar20) return;

            IsCollidingWithStar20 = true;
            other.collider.enabled = false;
            other.renderer.enabled = false;
            ImportantStaticLevelVariablesScript.CounterStar += 20;
            if(LapTimeManager.ScriptForCar.AudioSourceStarCollected.enabled == true)
                LapTimeManager.ScriptForCar.AudioSourceStarCollected.Play();
            other.particleEmitter.Emit(10);
        }
        else if (other.transform.tag == "Star50"){
            if(IsCollidingWithStar50) return;

            IsCollidingWithStar50 = true;
            other.collider.enabled = false;
            other.renderer.enabled = false;
            ImportantStaticLevelVariablesScript.CounterStar += 50;
            if(LapTimeManager.ScriptForCar.AudioSourceStarCollected.enabled == true)
                LapTimeManager.ScriptForCar.AudioSourceStarCollected.Play();
            other.particleEmitter.Emit(10);
        }
    }
	
}
