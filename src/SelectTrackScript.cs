/*
 * Draws a track carousel: an info board for the current race mode, one track image with a lock
 * icon, left and right arrows, a back button and a play button. Awake reads the race mode and the
 * last chosen track from PlayerPrefs, forces the first two tracks to unlocked and builds a lock
 * flag for each track texture. The arrows step ChosenTrackIndex with wraparound and save it as
 * "ChosenTrack". Play loads the scene named by the index only for an unlocked track; for a locked
 * one it switches the info strip to its second texture.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

[Serializable]
public class SelectTrackScript : MonoBehaviour {
    //==========

    private float sw;
    private float sh;

    //==========

    public GUITexture  GUITextureBackgroundImage;

    public Texture TextureHeaderSelectTrackImage;

    public GUIStyle StyleButtonLeftArrow;
    public GUIStyle StyleButtonRightArrow;
    public GUIStyle StyleButtonSelectTrack;
    public GUIStyle StyleButtonBack;
    public GUIStyle StyleButtonPlay;

    public AudioSource ClickSoundAudioSource;

    /// <summary>
    /// Stored race mode. It indexes ListOfInfoBoardTextures, so there must be a board for each mode
    /// value.
    /// </summary>
    public int RaceMode;

    //==========

    private bool LoadingScreenOn;
    public Texture TextureLoadingScreen;

    //==========

    public List<Texture> ListOfTrackTextures=new List<Texture>();
    /// <summary>
    /// Current carousel position, from 0 to the track count minus 1; it also indexes the lock list.
    /// </summary>
    public int ChosenTrackIndex;

    //==========

    public List<Texture> ListOfInfoBoardTextures=new List<Texture>();

    /// <summary>
    /// One entry per track, 0 for unlocked and 1 for locked, filled in Awake. The value indexes
    /// ListOfLockTextures, so that list needs two entries.
    /// </summary>
    public List<int> ListOfInfoAboutTrackLocked=new List<int>();
    public List<Texture> ListOfLockTextures=new List<Texture>();
    
    public List<Texture> ListOfInfoTextures=new List<Texture>();
    /// <summary>
    /// 0 shows the normal info strip and 1 shows the locked-track notice after Play is pressed on a
    /// locked track; any arrow press resets it to 0.
    /// </summary>
    public int InfoTextureIndex;

    //==========

    virtual public void OnGUI(){
        // The background GUITexture is stretched to the screen size every frame, keeping its inset
        // offset.
        sw=Screen.width;
        sh=Screen.height;

        //Pozadí
        GUITextureBackgroundImage.pixelInset=new Rect(GUITextureBackgroundImage.pixelInset.x
                                                      ,GUITextureBackgroundImage.pixelInset.y
                                                      ,sw,sh);



        GUI.DrawTexture(new Rect(sw*0.325f,sh*0.0f,sw*0.36f,sh*0.17f),TextureHeaderSelectTrackImage);



        GUI.DrawTexture(new Rect(sw*0.06f,sh*0.15f,sw*0.3f,sh*0.5f),ListOfInfoBoardTextures[RaceMode]);

        GUI.DrawTexture(new Rect(sw*0.39f,sh*0.6f,sw*0.7f,sh*0.07f),ListOfInfoTextures[InfoTextureIndex]);
        
        // The lock icon sits above the track image and is chosen by that track's lock flag.
        GUI.DrawTexture(new Rect(sw*0.615f,sh*0.2f,sw*0.05f,sh*0.085f),ListOfLockTextures[ListOfInfoAboutTrackLocked[ChosenTrackIndex]]);
        GUI.DrawTexture(new Rect(sw*0.55f,sh*0.31f,sw*0.18f,sh*0.28f),ListOfTrackTextures[ChosenTrackIndex]);








        float MenuButtonBackSmallerSideWidth=0.25f;
        float MenuButtonBackSmallerSideHeigth=0.16f;
        
        float MenuButtonArrowSmallerSideWidth=0.14f;
        float MenuButtonArrowSmallerSideHeight=0.16f;
        
        float MenuButtonPlaySmallerSideWidth=0.25f;
        float MenuButtonPlaySmallerSideHeight=0.16f;


        //Tlačítko zpátky
        if(GUI.Button(new Rect(sw*0.05f,sh*0.66f,sw*MenuButtonBackSmallerSideWidth,sh*MenuButtonBackSmallerSideHeigth),string.Empty,StyleButtonBack)){
            if(PlayerPrefs.GetInt("SFX",1)!=0 && !ClickSoundAudioSource.isPlaying) ClickSoundAudioSource.Play();
            Application.LoadLevel("SingleRace");

        }

        //Šipka doleva
        if(GUI.Button(new Rect(sw*0.35f,sh*0.36f,sw*MenuButtonArrowSmallerSideWidth,sh*MenuButtonArrowSmallerSideHeight),string.Empty,StyleButtonLeftArrow)){
            if(PlayerPrefs.GetInt("SFX",1)!=0 && !ClickSoundAudioSource.isPlaying) ClickSoundAudioSource.Play();
            
            // The arrows clear any locked notice before moving.
            InfoTextureIndex=0;

            ShowNextTrackObjectOnTheLeft();
        }

        //Šipka doprava    
        if(GUI.Button(new Rect(sw*0.8f,sh*0.36f,sw*MenuButtonArrowSmallerSideWidth,sh*MenuButtonArrowSmallerSideHeight),string.Empty,StyleButtonRightArrow)){
            if(PlayerPrefs.GetInt("SFX",1)!=0 && !ClickSoundAudioSource.isPlaying) ClickSoundAudioSource.Play();
            
            InfoTextureIndex=0;

            ShowNextTrackObjectOnTheRight();
        }

        //Tlačítko play    
        if(GUI.Button(new Rect(sw*0.69f,sh*0.66f,sw*MenuButtonPlaySmallerSideWidth,sh*MenuButtonPlaySmallerSideHeight),string.Empty,StyleButtonPlay)){
            if(PlayerPrefs.GetInt("SFX",1)!=0 && !ClickSoundAudioSource.isPlaying) ClickSoundAudioSource.Play();
            
            // Only unlocked tracks start. The jukebox is paused first so that the menu music stops
            // before the race scene.
            if(ListOfInfoAboutTrackLocked[ChosenTrackIndex]==0){

                if(JukeboxScript.instance!=null) JukeboxScript.instance.Pause();

                LoadingScreenOn=true;
                // The scene name is the plain index, e.g. track 2 loads scene "2".
                Application.LoadLevel((ChosenTrackIndex).ToString());

            }else{
                InfoTextureIndex=1;
            }

        }
        

        
        //LOADING SCREEN
        if(LoadingScreenOn){
            GUI.depth=-10;
            GUI.Box(new Rect((Screen.width-TextureLoadingScreen.width)/2,(Screen.height-TextureLoadingScreen.height)/2,TextureLoadingScreen.width,TextureLoadingScreen.height),TextureLoadingScreen);
        }

        // The overlay lasts only while a level load is in progress.
        if (!Application.isLoadingLevel) LoadingScreenOn = false;
    }
    
    //==========

    public virtual void Awake(){
        //NAČTI SOUBOR Z PAMĚTI
        

        sw=Screen.width;
        sh=Screen.height;
        
        // RaceModeType.Normal is used when no mode has been saved.
        RaceMode=PlayerPrefs.GetInt("RaceMode",RaceModeType.Normal);


        // Last chosen track, 0 by default. It must be below the track count because it indexes the
        // lists directly.
        ChosenTrackIndex=PlayerPrefs.GetInt("ChosenTrack",0);

        // The first two tracks are written as unlocked every time this screen opens, so the loop
        // below reads them back as 0.
        PlayerPrefs.SetInt( "Track0Locked",0); 
        PlayerPrefs.SetInt( "Track1Locked",0); 

        // One lock flag per track texture, defaulting to 1 (locked) for tracks with no saved key.
        for (int v=0; v<ListOfTrackTextures.Count; v++) ListOfInfoAboutTrackLocked.Add(PlayerPrefs.GetInt("Track"+v.ToString()+"Locked",1));

    }
    
    //==========

    public virtual void ShowNextTrackObjectOnTheLeft(){
        
        // Wraps from the first track to the last, e.g. with 5 tracks index 0 becomes 4; the new
        // index is saved at once.
        if(ChosenTrackIndex==0){
            ChosenTrackIndex=ListOfTrackTextures.Count-1;
        }else{
            ChosenTrackIndex--;
        }
        PlayerPrefs.SetInt("ChosenTrack",ChosenTrackIndex);
        
    }
    
    //==========

    public virtual void ShowNextTrackObjectOnTheRight(){
        
        // Wraps from the last track to the first, e.g. with 5 tracks index 4 becomes 0.
        if(ChosenTrackIndex==ListOfTrackTextures.Count-1){
            ChosenTrackIndex=0;
        }else{
            ChosenTrackIndex++;
        }
        PlayerPrefs.SetInt("ChosenTrack",ChosenTrackIndex);
        
    }

    //==========

    public virtual void Main(){
    }

    //==========

}
