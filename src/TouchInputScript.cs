/*
 * Drives the on-screen touch controls and the pause and exit flow for a race scene. Awake finds
 * the LapTimeManager and four button GUITextures by scene object name, scales them to the screen
 * width and pins brake and gas near the bottom of the screen. On Android, Update hit-tests every
 * touch each frame, setting the brake, gas and back flags and toggling GamePaused. OnGUI reads
 * those flags: it freezes or restores time and audio and loads the Results scene when back is
 * touched. Awake must run first, since Update dereferences the buttons it fills.
 */
using System;
using UnityEngine;

[Serializable]
public class TouchInputScript : MonoBehaviour
{
    public LapTimeManagerScript LapTimeManager;
    /// <summary>
    /// Screen size, refreshed at the start of each OnGUI call and used to place the paused banner.
    /// </summary>
    private float sw;
    private float sh;

    public GUITexture GUITextureButtonBrake;
    public GUITexture GUITextureButtonGas;
    public GUITexture GUITextureButtonArrowLeft;
    public GUITexture GUITextureButtonArrowRight;
    public GUITexture GUITextureButtonBack;
    public GUITexture GUITextureButtonPause;
    public GUITexture GUITextureButtonJump;
    public Texture2D TextureTextGamePaused;
    public Texture2D TextureButtonPause;
    public Texture2D TextureButtonBack;
    public Texture2D TextureButtonArrowLeft;
    public Texture2D TextureButtonArrowRight;
    public Texture2D TextureButtonJump;
    /// <summary>
    /// Flipped by Update when a touch ends on the pause button; OnGUI acts on it every GUI event.
    /// </summary>
    public bool GamePaused;
    public GUIStyle StyleButtonPause;
    private float ButtonPauseWidth;
    private float ButtonPauseHeight;

    public GUIStyle StyleButtonBack;
    private float ButtonBackWidth;
    private float ButtonBackHeight;

    public bool BrakePedalTouched;
    public bool GasPedalTouched;
    public bool ArrowLeftTouched;
    public bool ArrowRightTouched;
    public bool ButtonBackTouched;
    public bool ButtonPauseTouched;
    public bool ButtonJumpTouched;

    /// <summary>
    /// Time scale captured in Awake, restored when the game leaves the paused state.
    /// </summary>
    public float DefaultTimeScale;

    public GUIText GUITextHelper;

    public virtual void OnGUI()
    {
        sw = Screen.width;
        sh = Screen.height;

        if(GamePaused){
            if(!LapTimeManagerScript.LoadResultsSceneCalled){
                // On an 800x480 screen this rect is x 200, y 168, 400 wide and 86.4 high, centred
                // horizontally.
                GUI.DrawTexture(new Rect(sw*0.25f, sh*0.35f, sw*0.5f, sh*0.18f), TextureTextGamePaused, ScaleMode.ScaleToFit, true);

                Time.timeScale = 0;
                // Audio is paused only when music or SFX is enabled; either key counts as on when
                // it has never been saved.
                if(PlayerPrefs.GetInt("MusicOn", 1) != 0 || PlayerPrefs.GetInt("SFX", 1) != 0)
                    AudioListener.pause = true;
            }
        }
        else if(!GamePaused && Time.timeScale == 0)
        {
            // Runs only while timeScale is exactly 0, so the restore happens once after unpausing.
            Time.timeScale = DefaultTimeScale;
            if(PlayerPrefs.GetInt("MusicOn", 1) != 0 || PlayerPrefs.GetInt("SFX", 1) != 0)
                AudioListener.pause = false;
        }

        ButtonBackWidth = 0.14f;
        ButtonBackHeight = 0.22f;
        // Time.timeScale and AudioListener.pause are global and outlast the scene load. The paused
        // branch resets them first so Results does not open frozen.
        if(ButtonBackTouched){
            if(GamePaused == true){
                Time.timeScale = DefaultTimeScale;
                AudioListener.pause = false;
                AdMobAndroid.displayInterstital();
                Application.LoadLevel("Results");
            }
            else if(GamePaused == false){
                AdMobAndroid.displayInterstital();
                Application.LoadLevel("Results");
            }
        }
    }

    public virtual void Awake()
    {
        LapTimeManager = (LapTimeManagerScript)GameObject.Find("LapTimeManager").GetComponent(typeof(LapTimeManagerScript));
        // The scale in effect at scene start becomes the value that unpausing returns to.
        DefaultTimeScale = Time.timeScale;

        // InitializeGUITextures must run before the scaling and positioning below, since both
        // dereference the fields it assigns.
        LoadTextures();
        InitializeGUITextures();
        ScaleGUITextures();

        // GUITexture positions are in viewport units from 0 to 1, so 0.01, 0.01 puts brake at the
        // bottom-left corner. Each axis is written back separately because position returns a
        // copy.
        Vector3 position = GUITextureButtonBrake.transform.position;
        position.x = 0.01f;
        GUITextureButtonBrake.transform.position = position;
        position = GUITextureButtonBrake.transform.position;
        position.y = 0.01f;
        GUITextureButtonBrake.transform.position = position;
        position = GUITextureButtonBrake.transform.position;
        position.z = 0;
        GUITextureButtonBrake.transform.position = position;

        position = GUITextureButtonGas.transform.position;
        position.x = 0.8f;
        GUITextureButtonGas.transform.position = position;
        position = GUITextureButtonGas.transform.position;
        position.y = 0.01f;
        GUITextureButtonGas.transform.position = position;
        position = GUITextureButtonGas.transform.position;
        position.z = 0;
        GUITextureButtonGas.transform.position = position;
    }

    public virtual void Update()
    {
        if(Application.platform == RuntimePlatform.Android)
        {
            // Cleared every frame, so a flag stays true only while some finger is on its button.
            BrakePedalTouched = false;
            GasPedalTouched = false;
            ButtonBackTouched = false;
            Touch[] touches = Input.touches;
            for(int T = 0; T < touches.Length; T++)
            {
                // The guard keeps the flag true once any touch hits, so later touches that miss
                // cannot reset it.
                if(!BrakePedalTouched)
                    BrakePedalTouched = GUITextureButtonBrake.HitTest(touches[T].position);

                if(!GasPedalTouched)
                    GasPedalTouched = GUITextureButtonGas.HitTest(touches[T].position);

                // Toggling only on TouchPhase.Ended makes a held finger toggle once, on release,
                // rather than every frame.
                if(GUITextureButtonPause.HitTest(touches[T].position) && touches[T].phase == TouchPhase.Ended)
                    if(GamePaused)
                        GamePaused = false;
                    else
                        GamePaused = true;

                if(!ButtonBackTouched)
                    ButtonBackTouched = GUITextureButtonBack.HitTest(touches[T].position);
            }
        }
    }

    public virtual void ScaleGUITextures()
    {
        float defaultWidth = 800;
        // Sizes are relative to an 800-pixel-wide reference. A 1280-wide screen gives 1.6, so a
        // 100x100 inset becomes 160x160. Height uses the width factor to keep each button's aspect
        // ratio.
        float changeFactor = Screen.width/defaultWidth;

        // Rect is a struct, so the copy is edited and assigned back.
        Rect inset = GUITextureButtonBrake.pixelInset;
        inset.width = inset.width*changeFactor;
        GUITextureButtonBrake.pixelInset = inset;
        inset = GUITextureButtonBrake.pixelInset;
        inset.height = inset.height*changeFactor;
        GUITextureButtonBrake.pixelInset = inset;

        inset = GUITextureButtonGas.pixelInset;
        inset.width = inset.width*changeFactor;
        GUITextureButtonGas.pixelInset = inset;
        inset = GUITextureButtonGas.pixelInset;
        inset.height = inset.height*changeFactor;
        GUITextureButtonGas.pixelInset = inset;

        inset = GUITextureButtonBack.pixelInset;
        inset.width = inset.width*changeFactor;
        GUITextureButtonBack.pixelInset = inset;
        inset = GUITextureButtonBack.pixelInset;
        inset.height = inset.height*changeFactor;
        GUITextureButtonBack.pixelInset = inset;

        inset = GUITextureButtonPause.pixelInset;
        inset.width = inset.width*changeFactor;
        GUITextureButtonPause.pixelInset = inset;
        inset = GUITextureButtonPause.pixelInset;
        inset.height = inset.height*changeFactor;
        GUITextureButtonPause.pixelInset = inset;
    }

    public virtual void LoadTextures()
    {
        // Loads the paused banner from a Resources folder; a missing asset leaves the field null.
        TextureTextGamePaused = (Texture2D)Resources.Load("GamePaused", typeof(Texture2D));
    }

    public virtual void InitializeGUITextures()
    {
        // Each object must exist under this exact name.
        GUITextureButtonBrake = (GUITexture)GameObject.Find("ButtonBrake").GetComponent(typeof(GUITexture));
        GUITextureButtonGas = (GUITexture)GameObject.Find("ButtonGas").GetComponent(typeof(GUITexture));
        GUITextureButtonBack = (GUITexture)GameObject.Find("ButtonBack").GetComponent(typeof(GUITexture));
        GUITextureButtonPause = (GUITexture)GameObject.Find("ButtonPause").GetComponent(typeof(GUITexture));
    }
	
}
