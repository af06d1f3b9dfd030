/*
 * Draws a second level-select page with four further levels in one row, each thumbnail marked by a
 * star-count texture, plus a back button, a rate popup and a loading overlay. Cell k stands for
 * level k+16. Awake loads each level's saved star count from "NumberOfStarsAtLevel"+(k+16) into a
 * list. OnGUI uses that list to pick star textures, and uses the saved highest passed level to
 * decide whether a click loads scene k+16. Popup timing uses the visit counter raised in Awake and
 * the rate settings held by MainScript.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

[Serializable]
public class SelectMoreLevelScript : MonoBehaviour {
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
    //==========

    private int Rows;
    /// <summary>
    /// Set in Awake to one row of four cells holding four levels, so every cell has a level and one
    /// slide is enough.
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
    /// <summary>
    /// Filled in Awake with one saved star count per level image. It is read by cell index, so it
    /// is expected to be empty before Awake.
    /// </summary>
    public List<int> ListOfNumberOfRatingStarsForLevel=new List<int>();

    //==========

    public bool RateNotNowButtonIsPressed;
    public Rect RateWindowRect;

    public GUISkin SkinRateWindow;
    public GUIStyle StyleButtonRateInPopUpMenu;
    public GUIStyle StyleButtonNotNowInPopUpMenu;

    //==========

    virtual public void OnGUI(){
        sw=Screen.width;
        sh=Screen.height;

        //Pozadí
        GUI.DrawTexture(new Rect(0,0,sw,sh),TextureBackgroundImage);


        GUI.DrawTexture(new Rect(sw*0.325f,sh*0.0f,sw*0.36f,sh*0.17f),TextureSelectLevelImage);

        for (int i = 0; i < Rows ; ++i){
            for (int j = 0; j < Cols; ++j){
                // With SlideNumberShown 0 and a single row, the index is just the column, 0 to 3.
                int indexOfItem=i*Cols+j+SlideNumberShown*HowManyLevelImagesInOneSlide;
                
                if (indexOfItem >= AmountOfLevels) {break;}
                

                float smallerSideImageWidth=0.095f;
                float smallerSideImageHeight=0.15f;
                float widthCoeff=0.11f;
                float heightCoeff=0.16f;
                float PosX=0.29f;
                float PosY=0.165f;

                //"RIGHT LEVEL IMAGES"
                int HighestLevelPassed=PlayerPrefs.GetInt("HighestLevelPassed",-1);

                // Thumbnail placement matches the first level page: the left edge is at
                // 0.29+0.11*j of the screen width and the single row's top is at 0.165 of the
                // height. The highest passed level is read fresh from PlayerPrefs for every cell
                // on every frame, with -1 when nothing is saved.
                Rect levelImageRectPosition=new Rect(sw*PosX+sw*widthCoeff*j, sh*PosY + sh*heightCoeff*i, sw*smallerSideImageWidth, sh*smallerSideImageHeight);
                GUI.DrawTexture(levelImageRectPosition,ListOfLevelImages[indexOfItem]);
                
                float okSignSmallerSideWidth=0.1f;
                float okSignSmallerSideHeight=0.06f;
                float PosYOkSignCoeff=PosY+0.09f;

                // The star image uses the same box that the first page uses for its pass mark.
                Rect okSignPositionTexture=new Rect(sw*(PosX-0.003f)+ sw*widthCoeff*j, sh*PosYOkSignCoeff + sh*heightCoeff*i, sw*okSignSmallerSideWidth, sh*okSignSmallerSideHeight); 

                // The star count picks the texture, so ListOfRatingStarsTextures needs an entry
                // for every count that can be saved, including 0 for unplayed levels.
                GUI.DrawTexture(okSignPositionTexture,ListOfRatingStarsTextures[ListOfNumberOfRatingStarsForLevel[indexOfItem]]);



                // There is no popup check here, so the thumbnails stay clickable while the rate
                // window is up.
                if(GUI.Button(levelImageRectPosition,string.Empty,MenuButtonLevelStyle)){

                    // Level k+16 opens once everything before it is passed; e.g. with
                    // HighestLevelPassed 17, cells 0 to 2 (levels 16 to 18) start and cell 3 does
                    // nothing. With nothing passed (-1), no cell can start.
                    if(indexOfItem + 16  <= HighestLevelPassed+1  ){
                        PlayerPrefs.SetInt("ChosenTrack",indexOfItem+16);
                        LoadingScreenOn=true;
                        // Loads synchronously; the scene name is the level number as digits, e.g.
                        // "18".
                        Application.LoadLevel((indexOfItem+16).ToString("F0"));
                    }
                    
                }
                
            }
        }

        ////////

        float MenuButtonBackSmallerSideWidth=0.17f;
        float MenuButtonBackSmallerSideHeigth=0.14f;

        // The back button returns to the "SelectLevel" scene.
        if(GUI.Button(new Rect(sw*0.05f,sh*0.66f,sw*MenuButtonBackSmallerSideWidth,sh*MenuButtonBackSmallerSideHeigth),string.Empty,StyleButtonBack)){
            if(PlayerPrefs.GetInt("SFX",1)!=0 && !ClickSoundAudioSource.isPlaying) ClickSoundAudioSource.Play();

            Application.LoadLevel("SelectLevel");


            
        }

        //PopUp Menu 0
        if (MainScript.AskToRate && !RateNotNowButtonIsPressed && PlayerPrefs.GetInt("RateButtonIsPressed", 0) == 0 && PlayerPrefs.GetInt("RateMenuShownCounter", 0) % MainScript.RatePoppingFrequency == 0) {
            // Shown when MainScript allows asking, neither button has been pressed and the visit
            // counter is a nonzero multiple of RatePoppingFrequency. The window sits slightly
            // further left than on the first page.
            if (PlayerPrefs.GetInt("RateMenuShownCounter", 0) != 0) {
                RateWindowRect = new Rect(sw / 2 - sw * 0.21f, sh / 2 - sh * 0.3f, sw * 0.4f, sh * 0.58f);
                RateWindowRect = GUI.Window(0, RateWindowRect, windowId => DrawRateWindow(), string.Empty, SkinRateWindow.window);
            }
        }

        if(LoadingScreenOn){
            GUI.depth=-10;
            GUI.Box(new Rect((Screen.width-TextureLoadingScreen.width)/2,(Screen.height-TextureLoadingScreen.height)/2,TextureLoadingScreen.width,TextureLoadingScreen.height),TextureLoadingScreen);
        }

        if (!Application.isLoadingLevel) LoadingScreenOn = false;

    }

    //PopUp Menu 0
    virtual public void DrawRateWindow() {
        float NormalScreenWidth = 800;
        // Font size scales with screen width over an 800-pixel reference, e.g. 1.6 times the base
        // size at 1280 pixels.
        float ConversionRateBetweenRealAndNormalScreenWidth = Screen.width / NormalScreenWidth;

        SkinRateWindow.label.alignment = TextAnchor.UpperCenter;
        SkinRateWindow.label.padding.top = (int)(RateWindowRect.width * 0.03f);
        SkinRateWindow.label.padding.left = (int)(RateWindowRect.width * 0.1f);
        SkinRateWindow.label.padding.right = (int)(RateWindowRect.width * 0.12f);
        SkinRateWindow.label.fontSize = (int)(MainScript.FontSizeBasePopUpWindow_MoldPapa*ConversionRateBetweenRealAndNormalScreenWidth);
        string LabelText = "If you like the game, show us some support and rate it!";

        GUI.Label(new Rect(0, RateWindowRect.height * 0.08f, RateWindowRect.width, RateWindowRect.height), LabelText, SkinRateWindow.label);

        float RateButtonsWidth = 0.35f;
        float RateButtonsHeight = 0.22f;
        // Each button is 0.35 of the window width and sits 0.01 either side of the centre, so they
        // span 0.14 to 0.49 and 0.51 to 0.86. Both start at 0.65 of the window height.
        if (GUI.Button(new Rect(RateWindowRect.width * 0.5f - RateWindowRect.width * RateButtonsWidth - RateWindowRect.width * 0.01f, RateWindowRect.height * 0.65f, RateWindowRect.width * RateButtonsWidth, RateWindowRect.height * RateButtonsHeight), string.Empty, StyleButtonRateInPopUpMenu)) {
            if (PlayerPrefs.GetInt("SFX", 1) != 0 && !ClickSoundAudioSource.isPlaying) ClickSoundAudioSource.Play();
            // Stored permanently, so the popup condition fails from the next frame and later
            // visits stop raising the counter.
            PlayerPrefs.SetInt("RateButtonIsPressed", 1);

            Application.OpenURL(MainScript.RateAddress);
        }

        if (GUI.Button(new Rect(RateWindowRect.width * 0.5f + RateWindowRect.width * 0.01f, RateWindowRect.height * 0.65f, RateWindowRect.width * RateButtonsWidth, RateWindowRect.height * RateButtonsHeight), string.Empty, StyleButtonNotNowInPopUpMenu)) {
            if (PlayerPrefs.GetInt("SFX", 1) != 0 && !ClickSoundAudioSource.isPlaying) ClickSoundAudioSource.Play();
            // Hides the popup only for this component's lifetime.
            RateNotNowButtonIsPressed = true;
        }
    }
    //==========

    public virtual void Awake(){
        AdMobAndroid.hideBanner(false);

        
        // Visit counter used for popup timing; it stops changing once Rate has been pressed.
        if(PlayerPrefs.GetInt("RateButtonIsPressed", 0) == 0) PlayerPrefs.SetInt("RateMenuShownCounter", PlayerPrefs.GetInt("RateMenuShownCounter", 0) + 1);

        Rows = 1;
        Cols = 4;

        
        HowManyLevelImagesInOneSlide=Rows*Cols;
        AmountOfLevels=4;
        
        // 4 levels over 4 cells divide exactly, giving one slide.
        int PerfectDivision=AmountOfLevels%HowManyLevelImagesInOneSlide;
        
        if(PerfectDivision==0){
            HowManySlides=AmountOfLevels/HowManyLevelImagesInOneSlide;
        }else{
            HowManySlides=AmountOfLevels/HowManyLevelImagesInOneSlide+1;
        }
        
        SlideNumberShown=0;

        for (int i = 0; i < ListOfLevelImages.Count; i++) {
            // Adds one entry per assigned level image, so at least four images are needed for the
            // star list to cover cells 0 to 3. A missing key counts as 0 stars.
            ListOfNumberOfRatingStarsForLevel.Add(PlayerPrefs.GetInt("NumberOfStarsAtLevel" + (i + 16), 0));
        }

        
    }

    //==========

    public virtual void Main(){
    }

}
