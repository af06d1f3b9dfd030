/*
 * Draws a level-select screen: a 4-by-4 grid of level thumbnails with a passed or not-passed mark
 * under each, a back button, an optional rate-the-game popup and a loading overlay. Awake fixes
 * the grid size and level count and reads the saved highest passed level from PlayerPrefs. OnGUI
 * then redraws everything on each GUI event. On a thumbnail click it saves the chosen index as
 * "ChosenTrack" and starts an asynchronous load of the scene named by that index. The popup sets
 * RateWindowIsShowing, which makes the grid skip its buttons until the popup is answered, and
 * CalledAlready stops a second load request once one has started.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

[Serializable]
public class SelectLevelScript : MonoBehaviour {
    //==========

    private float sw;
    private float sh;

    //==========

    public Texture TextureBackgroundImage;

    //==========

    public Texture TextureSelectLevelImage;

    //==========

    public GUIStyle MenuButtonLevelStyle;

    public GUIStyle StyleButtonBack;

    public GUIStyle StyleButtonMore;

    //==========

    private int Rows;
    /// <summary>
    /// Grid shape and paging values set in Awake; with SlideNumberShown at 0, a cell's level index
    /// is simply row*Cols+col.
    /// </summary>
    private int Cols;
    private int HowManyLevelImagesInOneSlide;
    private int HowManySlides;
    private int SlideNumberShown;
    private int AmountOfLevels;

    //==========

    public AudioSource ClickSoundAudioSource;

    //==========

    private bool LoadingScreenOn;
    public Texture TextureLoadingScreen;

    //==========

    public List<Texture> ListOfLevelImages=new List<Texture>();
    public List<Texture> ListOfRatingStarsTextures=new List<Texture>();
    public int NumberOfStars;
    public List<int> ListOfNumberOfRatingStarsForLevel=new List<int>();

    public List<Texture> ListOfOkSignTextures=new List<Texture>();

    //==========

    public bool RateNotNowButtonIsPressed;
    /// <summary>
    /// Rebuilt every frame while the popup is due, then replaced by the rectangle GUI.Window
    /// returns.
    /// </summary>
    public Rect RateWindowRect;

    public GUISkin SkinRateWindow;
    public GUIStyle StyleButtonRateInPopUpMenu;
    public GUIStyle StyleButtonNotNowInPopUpMenu;

    //==========

    public bool CalledAlready;

    /// <summary>
    /// -1 when no level has been passed. Levels 0 to HighestLevelPassed get the first mark texture,
    /// and index HighestLevelPassed+1 is the newest one that can be started.
    /// </summary>
    public int HighestLevelPassed;

    /// <summary>
    /// Set by DrawRateWindow and cleared by either popup button; while true the grid is still drawn
    /// but accepts no clicks.
    /// </summary>
    public bool RateWindowIsShowing;

    //==========

    virtual public void OnGUI(){
        sw=Screen.width;
        sh=Screen.height;

        //Pozadí
        GUI.DrawTexture(new Rect(0,0,sw,sh),TextureBackgroundImage);


        GUI.DrawTexture(new Rect(sw*0.325f,sh*0.0f,sw*0.36f,sh*0.17f),TextureSelectLevelImage);

        // Example with the values from Awake: cell (i=3, j=2) gets index 14. Cell (3,3) would be
        // 15, which equals AmountOfLevels, so the inner break ends that row and no sixteenth
        // thumbnail is drawn.
        for (int i = 0; i < Rows ; ++i){
            for (int j = 0; j < Cols; ++j){
                int indexOfItem=i*Cols+j+SlideNumberShown*HowManyLevelImagesInOneSlide;
                
                if (indexOfItem >= AmountOfLevels) {break;}
                

                // Sizes and spacing are fractions of the screen. A cell's left edge is 0.29+0.11*j
                // of the width and its top is 0.165+0.16*i of the height, so column 3 starts at
                // 0.62 and ends at 0.715 of the width.
                float smallerSideImageWidth=0.095f;
                float smallerSideImageHeight=0.15f;
                float widthCoeff=0.11f;
                float heightCoeff=0.16f;
                float PosX=0.29f;
                float PosY=0.165f;

                //"RIGHT LEVEL IMAGES"
                Rect levelImageRectPosition=new Rect(sw*PosX+sw*widthCoeff*j, sh*PosY + sh*heightCoeff*i, sw*smallerSideImageWidth, sh*smallerSideImageHeight);
                GUI.DrawTexture(levelImageRectPosition,ListOfLevelImages[indexOfItem]);
                
                float okSignSmallerSideWidth=0.1f;
                float okSignSmallerSideHeight=0.06f;

                // The mark sits 0.09 of the screen height below the thumbnail's top, over its
                // lower part, and starts slightly further left.
                float PosYOkSignCoeff=PosY+0.09f;

                Rect okSignPositionTexture=new Rect(sw*(PosX-0.003f)+ sw*widthCoeff*j, sh*(PosYOkSignCoeff) + sh*heightCoeff*i, sw*okSignSmallerSideWidth, sh*okSignSmallerSideHeight); 

                int okSignIndex;

                // Mark texture 0 is for passed levels and 1 for the rest; e.g. with
                // HighestLevelPassed 4, indices 0 to 4 get texture 0. ListOfOkSignTextures
                // therefore needs at least two entries.
                if(indexOfItem<=HighestLevelPassed)  okSignIndex=0; else okSignIndex=1;

                GUI.DrawTexture(okSignPositionTexture,ListOfOkSignTextures[okSignIndex]);
                
                // While the popup is up, the thumbnails and marks are still drawn but no button is
                // placed over them.
                if(RateWindowIsShowing) continue;

                // The button has no text and covers the thumbnail's rectangle, so
                // MenuButtonLevelStyle decides how the clickable area looks.
                if(!RateWindowIsShowing && GUI.Button(levelImageRectPosition,string.Empty,MenuButtonLevelStyle)){

                    // Runs on any thumbnail click, even one on a locked level, before the unlock
                    // check.
                    ImportantStaticLevelVariablesScript.InitAllImportantVariables();

                    // With nothing passed, only index 0 can start. Otherwise any index up to one
                    // past the highest passed level loads: with HighestLevelPassed 4, levels 0 to
                    // 5 start and 6 and above do nothing.
                    if(HighestLevelPassed==-1){
                        if(indexOfItem==0 && !CalledAlready){
                            // Set before the load starts so that later clicks, in this frame or
                            // later ones, cannot queue a second load; the shown code never clears
                            // it.
                            CalledAlready=true;
                            PlayerPrefs.SetInt("ChosenTrack",indexOfItem);
                            LoadingScreenOn=true;
                            // The scene name is the index as plain digits, e.g. index 5 loads
                            // scene "5".
                            Application.LoadLevelAsync((indexOfItem).ToString("F0"));
                       }

                    }else
                    if(indexOfItem <= HighestLevelPassed+1 ){
                        if(!CalledAlready){
                            CalledAlready=true;

                            PlayerPrefs.SetInt("ChosenTrack",indexOfItem);
                            LoadingScreenOn=true;
                            Application.LoadLevelAsync((indexOfItem).ToString("F0"));
                        }
                    }
                    
                }
                
            }
        }

        ////////

        float MenuButtonBackSmallerSideWidth=0.17f;
        float MenuButtonBackSmallerSideHeigth=0.14f;

        // The back button returns to the "SelectCargo" scene. The click sound plays only when the
        // SFX setting is not 0 and the sound is not already playing.
        if(GUI.Button(new Rect(sw*0.03f,sh*0.62f,sw*MenuButtonBackSmallerSideWidth,sh*MenuButtonBackSmallerSideHeigth),string.Empty,StyleButtonBack)){
            if(PlayerPrefs.GetInt("SFX",1)!=0 && !ClickSoundAudioSource.isPlaying) ClickSoundAudioSource.Play();


            Application.LoadLevel("SelectCargo");

            
        }

        //PopUp Menu 0
        if (SelectCarScript.AskToRate && !RateNotNowButtonIsPressed && PlayerPrefs.GetInt("RateButtonIsPressed", 0) == 0 && PlayerPrefs.GetInt("RateMenuShownCounter", 0) % SelectCarScript.RatePoppingFrequency == 0) {
            // The popup is due only when asking is enabled, neither button has been pressed, and
            // the visit counter raised in Awake is a nonzero multiple of RatePoppingFrequency;
            // e.g. with a frequency of 3 it appears on visits 3, 6 and 9. Pressing Rate stores a
            // pref and pressing Not now sets a field, so either one makes this check fail from the
            // next frame.
            if (PlayerPrefs.GetInt("RateMenuShownCounter", 0) != 0) {
                RateWindowRect = new Rect(sw / 2 - sw * 0.197f, sh / 2 - sh * 0.3f, sw * 0.4f, sh * 0.58f);
                RateWindowRect = GUI.Window(0, RateWindowRect, windowId => DrawRateWindow(), string.Empty, SkinRateWindow.window);
            }
        }


        // Drawn last, with a lower GUI.depth, so that the centred loading image at its own pixel
        // size sits over the menu.
        if(LoadingScreenOn){
            GUI.depth=-10;
            GUI.Box(new Rect((Screen.width-TextureLoadingScreen.width)/2,(Screen.height-TextureLoadingScreen.height)/2,TextureLoadingScreen.width,TextureLoadingScreen.height),TextureLoadingScreen);
        }

        // Clears the overlay in any frame where no level load is in progress, so it only stays up
        // while a load is running.
        if (!Application.isLoadingLevel) LoadingScreenOn = false;

    }

    /// <summary>
    /// Coroutine that starts an asynchronous load of the scene named by the index and yields until
    /// that load completes.
    /// </summary>
    public IEnumerator MyLoadLevel(int index) {
        AsyncOperation async = Application.LoadLevelAsync((index).ToString("F0"));
        while (!async.isDone) yield return async;
    }

    //PopUp Menu 0
    virtual public void DrawRateWindow() {
        // Marks the popup as open for the grid; the flag goes back to false only through one of
        // the two buttons below.
        RateWindowIsShowing=true;
        float NormalScreenWidth = 800;
        // Text is sized against an 800-pixel reference width: at 1600 pixels the base font size is
        // doubled.
        float ConversionRateBetweenRealAndNormalScreenWidth = Screen.width / NormalScreenWidth;

        SkinRateWindow.label.alignment = TextAnchor.UpperCenter;
        // Label padding follows the window width: a 400-pixel-wide window gives 12 top, 40 left
        // and 48 right.
        SkinRateWindow.label.padding.top = (int)(RateWindowRect.width * 0.03f);
        SkinRateWindow.label.padding.left = (int)(RateWindowRect.width * 0.1f);
        SkinRateWindow.label.padding.right = (int)(RateWindowRect.width * 0.12f);
        SkinRateWindow.label.fontSize = (int)(SelectCarScript.FontSizeBasePopUpWindow_MoldPapa*ConversionRateBetweenRealAndNormalScreenWidth);
        string LabelText = "If you like the game, show us some support and rate it!";

        GUI.Label(new Rect(0, RateWindowRect.height * 0.08f, RateWindowRect.width, RateWindowRect.height), LabelText, SkinRateWindow.label);

        float RateButtonsWidth = 0.45f;
        float RateButtonsHeight = 0.25f;

        // Two buttons, each 0.45 of the window wide, placed 0.01 either side of its centre. The
        // left one spans 0.04 to 0.49 of the width and the right one spans 0.51 to 0.96.
        if (GUI.Button(new Rect(RateWindowRect.width * 0.5f - RateWindowRect.width * RateButtonsWidth - RateWindowRect.width * 0.01f, RateWindowRect.height * 0.7f, RateWindowRect.width * RateButtonsWidth, RateWindowRect.height * RateButtonsHeight), string.Empty, StyleButtonRateInPopUpMenu)) {
            if (PlayerPrefs.GetInt("SFX", 1) != 0 && !ClickSoundAudioSource.isPlaying) ClickSoundAudioSource.Play();
            // Stored permanently, so the popup never returns and Awake stops raising the visit
            // counter.
            PlayerPrefs.SetInt("RateButtonIsPressed", 1);

            Application.OpenURL(SelectCarScript.RateAddress);
            RateWindowIsShowing=false;

        }

        if (GUI.Button(new Rect(RateWindowRect.width * 0.5f + RateWindowRect.width * 0.01f, RateWindowRect.height * 0.7f, RateWindowRect.width * RateButtonsWidth, RateWindowRect.height * RateButtonsHeight), string.Empty, StyleButtonNotNowInPopUpMenu)) {
            if (PlayerPrefs.GetInt("SFX", 1) != 0 && !ClickSoundAudioSource.isPlaying) ClickSoundAudioSource.Play();
            // Kept only in this component, so the popup can come back on a later visit.
            RateNotNowButtonIsPressed = true;
            RateWindowIsShowing=false;
        }
    }

    //==========

    public virtual void Awake(){
        AdMobAndroid.hideBanner(false);

        
        // Counts visits to this screen while the rate button has never been pressed; OnGUI uses
        // the count to decide whether to show the popup.
        if(PlayerPrefs.GetInt("RateButtonIsPressed", 0) == 0) PlayerPrefs.SetInt("RateMenuShownCounter", PlayerPrefs.GetInt("RateMenuShownCounter", 0) + 1);

        Rows=4;
        Cols=4;
        
        
        
        HowManyLevelImagesInOneSlide=Rows*Cols;
        AmountOfLevels=15;
        
        // The slide count is a ceiling division: 15 levels over 16 cells leaves remainder 15, so
        // the count is 15/16+1 = 1 slide.
        int PerfectDivision=AmountOfLevels%HowManyLevelImagesInOneSlide;
        
        if(PerfectDivision==0){
            HowManySlides=AmountOfLevels/HowManyLevelImagesInOneSlide;
        }else{
            HowManySlides=AmountOfLevels/HowManyLevelImagesInOneSlide+1;
        }
        
        SlideNumberShown=0;


        // -1 is returned when nothing has been saved yet.
        HighestLevelPassed = PlayerPrefs.GetInt("HighestLevelPassed", -1);
                
    }

    //==========

    public virtual void Main(){
    }

}
