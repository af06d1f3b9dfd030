/*
 * Draws the race-type menu: title and car images with four stacked buttons for single race,
 * career, options and back. The two race buttons save the choice as the "RaceType" string in
 * PlayerPrefs, show the loading overlay and load the scene of the same name. The options and back
 * buttons just switch scenes. Awake shows an interstitial ad only while a static flag on
 * MainScript is unset, then starts or fades in the menu music held by JukeboxScript.
 */
using UnityEngine;
using System;

[Serializable]
public class SelectRaceTypeScript : MonoBehaviour {
    //==========

    private float sw;
    private float sh;

    //==========

    public Texture TextureBackgroundImage;

    public Texture TextureCarImage;
    public Texture TextureGameNameImage;

    public GUIStyle StyleButtonSingleRace;
    public GUIStyle StyleButtonCareer;
    public GUIStyle StyleButtonOptions;
    public GUIStyle StyleButtonBack;


    public AudioSource ClickSoundAudioSource;

    //==========

    private bool LoadingScreenOn;
    public Texture TextureLoadingScreen;

    //==========

    virtual public void OnGUI(){
        sw=Screen.width;
        sh=Screen.height;

        //Pozadí
        GUI.DrawTexture(new Rect(0,0,sw,sh),TextureBackgroundImage);

        GUI.DrawTexture(new Rect(sw*0.12f,sh*0.0f,sw*0.45f,sh*0.45f),TextureGameNameImage);

        GUI.DrawTexture(new Rect(sw*0.08f,sh*0.19f,sw*0.45f,sh*0.7f),TextureCarImage);

        // The four buttons share x 0.6 and a 0.25 by 0.16 size. Their tops step by 0.14 of the
        // height (0.2, 0.34, 0.48, 0.62), so each one overlaps the next by 0.02.
        float MenuButtonSingleRaceSmallerSideWidth=0.25f;
        float MenuButtonSingleRaceSmallerSideHeight=0.16f;
        
        if(GUI.Button(new Rect(sw*0.6f,sh*0.2f,sw*MenuButtonSingleRaceSmallerSideWidth,sh*MenuButtonSingleRaceSmallerSideHeight),string.Empty,StyleButtonSingleRace)){
            if(PlayerPrefs.GetInt("SFX",1)!=0 && !ClickSoundAudioSource.isPlaying) ClickSoundAudioSource.Play();
            
            // Stored before the load so that the next scene can read which mode was picked.
            PlayerPrefs.SetString("RaceType","SingleRace");
            LoadingScreenOn=true;
            Application.LoadLevel("SingleRace");
            
        }


        float MenuButtonCareerSmallerSideWidth=0.25f;
        float MenuButtonCareerSmallerSideHeight=0.16f;
        
        if(GUI.Button(new Rect(sw*0.6f,sh*0.34f,sw*MenuButtonCareerSmallerSideWidth,sh*MenuButtonCareerSmallerSideHeight),string.Empty,StyleButtonCareer)){
            if(PlayerPrefs.GetInt("SFX",1)!=0 && !ClickSoundAudioSource.isPlaying) ClickSoundAudioSource.Play();
            
            PlayerPrefs.SetString("RaceType","Career");

            LoadingScreenOn=true;
            Application.LoadLevel("Career");
        }

        
        
        float MenuButtonOptionsSmallerSideWidth=0.25f;
        float MenuButtonOptionsSmallerSideHeight=0.16f;
        
        if(GUI.Button(new Rect(sw*0.6f,sh*0.48f,sw*MenuButtonOptionsSmallerSideWidth,sh*MenuButtonOptionsSmallerSideHeight),string.Empty,StyleButtonOptions)){
            if(PlayerPrefs.GetInt("SFX",1)!=0 && !ClickSoundAudioSource.isPlaying) ClickSoundAudioSource.Play();
            // Options and back load without turning on the overlay.
            Application.LoadLevel("Options");
        }
        


        float MenuButtonBackSmallerSideWidth=0.25f;
        float MenuButtonBackSmallerSideHeigth=0.16f;
        
        if(GUI.Button(new Rect(sw*0.6f,sh*0.62f,sw*MenuButtonBackSmallerSideWidth,sh*MenuButtonBackSmallerSideHeigth),string.Empty,StyleButtonBack)){
            if(PlayerPrefs.GetInt("SFX",1)!=0 && !ClickSoundAudioSource.isPlaying) ClickSoundAudioSource.Play();
            Application.LoadLevel("Main");
        }

        // The loading image is drawn centred over the buttons at its pixel size until no level
        // load is running.
        if(LoadingScreenOn){
            GUI.depth=-10;
            GUI.Box(new Rect((Screen.width-TextureLoadingScreen.width)/2,(Screen.height-TextureLoadingScreen.height)/2,TextureLoadingScreen.width,TextureLoadingScreen.height),TextureLoadingScreen);
        }

        if (!Application.isLoadingLevel) LoadingScreenOn = false;
    }
    
    //==========

    public virtual void Awake(){
        
        // The flag is set before the ready check, so if no interstitial is ready on the first
        // visit, none is shown on later ones either.
        if(!MainScript.InterstitialShownInSelectRaceType){
            MainScript.InterstitialShownInSelectRaceType=true;
            if(AdMobAndroid.isInterstitalReady()) AdMobAndroid.displayInterstital();
            
        }
        
        //MUSIC CONTROL

        if(PlayerPrefs.GetInt("MusicOn",1)!=0 && JukeboxScript.instance!=null){

            // If the music is already playing from an earlier screen, it fades in only when its
            // volume is below the jukebox maximum. The coroutine runs on this component, so it
            // stops if this object is destroyed.
            if( JukeboxScript.instance.AudioSourceMenuBackgroundMusic.isPlaying==true){
                float MenuMusicMaxVolume = JukeboxScript.instance.MaxBackgroundMusicVolume;
                if (JukeboxScript.instance.AudioSourceMenuBackgroundMusic.volume < MenuMusicMaxVolume) StartCoroutine(JukeboxScript.instance.FadeMenuBackgroundMusicIn());
            }
        
            // If the music is not playing, it starts silent and then fades in.
            if(JukeboxScript.instance.AudioSourceMenuBackgroundMusic.isPlaying==false){
            JukeboxScript.instance.Play();
            JukeboxScript.instance.AudioSourceMenuBackgroundMusic.volume=0;
            StartCoroutine(JukeboxScript.instance.FadeMenuBackgroundMusicIn());
            }
            
        }
        
        
    }
    
    //==========

    public virtual void Main(){
    }

}
