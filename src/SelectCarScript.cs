using UnityEngine;
using System.Collections.Generic; //feeds the List class
using System.Linq;
using System;

[System.Serializable] //will show up in Inspector
public class SelectCarScript : MonoBehaviour{

    static public float FontSizeBasePopUpWindow_MoldPapa=20;
    
    float sw, sh; //width and height of the device screen
	
    public Camera Camera1; //main camera
    public GUITexture GUITextureBackgroundImage;    //shows background texture

    public Texture TextureSelectCarImage;
    public AudioSource ClickSoundAudioSource; //ClickSoundAudioSource.Play()

    public AudioSource BuySoundAudioSource; //BuySoundAudioSource.Play()

    bool LoadingScreenOn=false;

    public Texture TextureLoadingScreen;

    //GUIStyle definitions:
    public GUIStyle StyleButtonLeftArrow;
    public GUIStyle StyleButtonRightArrow;
    public GUIStyle StyleButtonBack;
    public GUIStyle StyleButtonBuy;
    public GUIStyle StyleButtonNext;
    public GUIStyle StyleButtonUpgrade;
    public GUIStyle StyleButtonQuit;
    public GUIStyle StyleButtonRate;

    //Textures for money and credits
    public Texture TextureMoney;
    public Texture TextureCreditsMusic;
	
    //Holds the car game objects
	public List<GameObject> ListOfCars = new List<GameObject>();

    //starts as first car, ChosenCarIndex is used to switch cars
    public int ChosenCarIndex=0;

    //Prefab textures showing price of car
    public List<Texture2D> ListOfCarPriceTextures = new List<Texture2D>();

    //Stores info about which cars are open, 0=unlocked, 1=locked
    public int[] ArrayOfInfoAboutCarLocked;

    //List of lock textures: 0=open, 1=locked
    public List<Texture2D> ListOfLockTextures = new List<Texture2D>();

    //holds the textures used to render the digits of the money amount
    public List<Texture2D> ListOfNumberTextures = new List<Texture2D>();

    //helps in showing amount of money in GUI
    public int NumberOfDigitsInMoneyNow;

    //array that holds individual digits of the var Money (to make rendering slightly simpler)
    public int[] ArrayOfDigitsInMoneyNow;

    //"Bank account info"
    public int Money;

    public int[] ArrayOfCarPrices;

    public List<Texture2D> ListOfInfoTextures= new List<Texture2D>();

    //Index used to decide which info texture should be rendered
    public int InfoTextureIndex;

    //Starting Position of the inactive model cars, they should be hidden outside the visible viewport
    public Vector3 StartPosition0;
    public Vector3 StartPosition1;
    public Vector3 StartPosition2;
    public Vector3 StartPosition3;

    public Vector3 StartPositionTrailer0;
    public Vector3 StartPositionTrailer1;
    public Vector3 StartPositionTrailer2;
    public Vector3 StartPositionTrailer3;

    //Holds the cargo trailers (the one harmless trailer comes without a cargotrailer)
    public GameObject CargoTrailerForCar0;
    public GameObject CargoTrailerForCar1;
    public GameObject CargoTrailerForCar2;
    public GameObject CargoTrailerForCar3;

    public int DefaultOrthographicSize;
    public int IncreasedOrthographicSize;

    public JukeboxScript Jukebox;


    //AD STUFF STARTS
    static public bool BannerInitAndCreated=false; 
    static public bool InterstitialRequested=false;
    static public int InterstitialCounter=0;
    static public string RateAddress = "market://details?id=com.telnevo.midnighttruckdelivery";
    static public bool AskToRate=true;
    static public int RatePoppingFrequency=10;

    static public string IdBanner="<ADMOB_BANNER_UNIT_ID>";
    static public string IdInterstitial="<ADMOB_INTERSTITIAL_UNIT_ID>";
    static public int InterstitialPoppingFrequency=2;

    //AD STUFF ENDS

    //COOKIE STUFF
    public bool drawCookieWindow=false;
    bool CookieOkButtonIsPressed = false;
    bool CookieDetailsButtonIsPressed = false;
    Rect CookieWindowRect;
    public GUISkin SkinCookieWindow;
    public GUISkin SkinCookieWindowDetailsButton;
    public GUISkin SkinCookieWindowOkButton;

	//does the display and user input
	public virtual void OnGUI(){

        sw = Screen.width; sh = Screen.height;//update

        // The background is stretched to the current screen size on every GUI pass, so rotation or
        // resolution changes are picked up.
        Rect inset = GUITextureBackgroundImage.pixelInset;
        inset.width = sw;
        GUITextureBackgroundImage.pixelInset = inset;
        inset = GUITextureBackgroundImage.pixelInset;
        inset.height = sh;
        GUITextureBackgroundImage.pixelInset = inset;

        //draws the "Select Car" banner, credits and money images:
        GUI.DrawTexture(new Rect(sw*0.325f, sh*0.00f, sw*0.36f, sh*0.17f), TextureSelectCarImage);
        GUI.DrawTexture(new Rect(sw*0.564f, sh*0.74f, sw*0.40f, sh*0.07f), TextureCreditsMusic);
        GUI.DrawTexture(new Rect(sw*0.75f, sh*0.05f, sw*0.32f, sh*0.07f), TextureMoney);

        for(int d=0;d<NumberOfDigitsInMoneyNow;d+=1)
        {
            // Each digit texture is picked by the digit value 0-9 and spaced 1.4% of the screen
            // width apart. The number starts at 85% of the width.
            GUI.DrawTexture(new Rect(sw*(0.85f+d*0.014f), sh*(0.055f), sw*0.03f, sh*0.06f), ListOfNumberTextures[ArrayOfDigitsInMoneyNow[d]]);
        }

        //draws the "Info bar" below the Select Car banner:
        GUI.DrawTexture(new Rect(sw*0.225f, sh*(0.67f), sw*0.8f, sh*0.08f), ListOfInfoTextures[InfoTextureIndex]);

        //show the price of the currently shown car:
        GUI.DrawTexture(new Rect(sw*0.220f, sh*0.73f, sw*0.32f, sh*0.07f), ListOfCarPriceTextures[ChosenCarIndex]);

        //shows the open lock / opaque lock texture
        GUI.DrawTexture(new Rect(sw*0.475f, sh*0.18f, sw*0.059f, sh*0.094f), ListOfLockTextures[ArrayOfInfoAboutCarLocked[ChosenCarIndex]]);

        float buttonWidth, buttonHeight;
        float arrowWidth, arrowHeight;
        buttonWidth=0.17f;
        buttonHeight=0.14f;


        arrowWidth=0.12f;
        arrowHeight=0.18f;
        //Buttons on the upper row: "left arrow" "rate" "right arrow"
        if (GUI.Button(new Rect(sw*(0.18f),sh*(0.3f),sw*arrowWidth, sh*arrowHeight), string.Empty, StyleButtonLeftArrow)){
            if (PlayerPrefs.GetInt("SFX",1)!=0){if (!ClickSoundAudioSource.isPlaying) ClickSoundAudioSource.Play();}
            // Changing cars clears any previous message back to the empty info texture.
            InfoTextureIndex=0;
				ShowNextCarObjectOnTheLeft();
        }

        //upper row right button is next car (right):
        if (GUI.Button(new Rect(sw*(0.7f),sh*(0.3f),sw*arrowWidth, sh*arrowHeight), string.Empty, StyleButtonRightArrow)){
            if (PlayerPrefs.GetInt("SFX",1)!=0){if (!ClickSoundAudioSource.isPlaying) ClickSoundAudioSource.Play();}
            InfoTextureIndex=0;
				ShowNextCarObjectOnTheRight();
        }
        //rate the game:
        if (GUI.Button(new Rect(sw*(0.03f),sh*(0.36f),sw*buttonWidth, sh*buttonHeight), string.Empty, StyleButtonRate)){
            PlayerPrefs.SetInt("RateButtonIsPressed",1);
            //Display link to the game on market:
            Application.OpenURL(RateAddress);
        }

        //Buttons in the middle row (left, right)
        //left: buy
        if (GUI.Button(new Rect(sw*(0.03f),sh*(0.49f),sw*0.17f, sh*0.14f), string.Empty, StyleButtonBuy)){
            if (PlayerPrefs.GetInt("SFX",1)!=0){if (!ClickSoundAudioSource.isPlaying) ClickSoundAudioSource.Play();}
            //check lock status:
            if (ArrayOfInfoAboutCarLocked[ChosenCarIndex]==0) 
                //this car is purchased already
                InfoTextureIndex=3;
            else if (ArrayOfInfoAboutCarLocked[ChosenCarIndex]==1)
            {
                //this car is not purchased --> not enough money?
                if (Money<ArrayOfCarPrices[ChosenCarIndex])
                    InfoTextureIndex=1;
                else
                {
                    //We have enough money, lets buy the car:
                    ArrayOfInfoAboutCarLocked[ChosenCarIndex]=0;
                    // Unlocking is saved before the money is taken. Both values go to PlayerPrefs,
                    // so the car stays unlocked on the next load even if the money step never ran.
                    PlayerPrefs.SetInt("Car"+ChosenCarIndex+"Locked",0);

                    //use the money:
                    int TempMoney= PlayerPrefs.GetInt("Money",0);
                    TempMoney = TempMoney-ArrayOfCarPrices[ChosenCarIndex];
                    Money=TempMoney;
                    PlayerPrefs.SetInt("Money",Money);
                    NumberOfDigitsInMoneyNow=TempMoney.ToString().Length;
                    ArrayOfDigitsInMoneyNow=new int[NumberOfDigitsInMoneyNow];
                    // Splits the balance into decimal digits, most significant first, for the
                    // digit textures. Example: 1234 gives Length 4 and [1,2,3,4]. A negative
                    // balance would give a '-' in the length and negative remainders, which would
                    // be used as texture indexes.
                    for(int a=NumberOfDigitsInMoneyNow-1;a>=0;a--)
                    {
                        ArrayOfDigitsInMoneyNow[a]=TempMoney%10;
                        TempMoney/=10;
                    }

                    InfoTextureIndex=4;
                    if (PlayerPrefs.GetInt("SFX",1)!=0){if (!BuySoundAudioSource.isPlaying) BuySoundAudioSource.Play();}
                }
            }
        }       

        //bottom row left is game quit
        if (GUI.Button(new Rect(sw*(0.03f),sh*(0.62f),sw*buttonWidth, sh*buttonHeight), string.Empty, StyleButtonQuit)){
            if (PlayerPrefs.GetInt("SFX",1)!=0){if (!ClickSoundAudioSource.isPlaying) ClickSoundAudioSource.Play();}
            Application.Quit();
        }

        //Buttons in the middle row (left, right)
        //right: upgrade car
        if (GUI.Button(new Rect(sw*(0.788f),sh*(0.49f),sw*0.17f, sh*0.14f), string.Empty, StyleButtonUpgrade)){
            if (PlayerPrefs.GetInt("SFX",1)!=0){if (!ClickSoundAudioSource.isPlaying) ClickSoundAudioSource.Play();}
            // A locked car cannot go on to upgrades or cargo. Info texture 2 is shown instead.
            if (ArrayOfInfoAboutCarLocked[ChosenCarIndex]==1) InfoTextureIndex=2;
            else
            {
                Application.LoadLevel("Upgrades");
            }
        }
        //bottom row right button is select cargo
        if (GUI.Button(new Rect(sw*(0.8f),sh*(0.62f),sw*(0.17f), sh*(0.14f)), string.Empty, StyleButtonNext)){
            if (PlayerPrefs.GetInt("SFX",1)!=0){if (!ClickSoundAudioSource.isPlaying) ClickSoundAudioSource.Play();}
            if (ArrayOfInfoAboutCarLocked[ChosenCarIndex]==1) InfoTextureIndex=2;
            else Application.LoadLevel("SelectCargo");
        }

        //loading screen: 
        if(LoadingScreenOn)
        {
            GUI.depth=-10;
            GUI.Box(new Rect((Screen.width-TextureLoadingScreen.width)/2,(Screen.height-TextureLoadingScreen.height)/2,TextureLoadingScreen.width,TextureLoadingScreen.height), TextureLoadingScreen);
        }
            
        // LoadingScreenOn is never set to true in this class. While no level is loading, it is
        // cleared on every pass.
        if(!Application.isLoadingLevel)
            LoadingScreenOn=false;

        //COOKIE DIALOG
        if(drawCookieWindow)
        {
            CookieWindowRect = new Rect(0, 0, sw, sh*0.05f); 
		    // Window id 0 is used. The delegate ignores the id and always draws the cookie
		    // content.
		    CookieWindowRect=GUI.Window (0, CookieWindowRect, id => DrawCookieWindow(), string.Empty, SkinCookieWindow.window);
        }

        // The window callback only sets flags, and the state is changed here, outside GUI.Window.
        // Resetting a flag after handling it keeps the action from running again on the next OnGUI
        // pass.
        if(CookieOkButtonIsPressed)
        {
            drawCookieWindow=false;
            PlayerPrefs.SetInt("CookiesAccepted", 1);
            CookieOkButtonIsPressed=false;
        }

        if(CookieDetailsButtonIsPressed)
        {
            // Details keeps the banner visible. Only OK hides it and records consent.
            drawCookieWindow=true;
            //Display the privacy policy of the ad partners:
            Application.OpenURL("http://www.google.com/intl/en/policies/privacy/partners/");
            CookieDetailsButtonIsPressed=false;
        }
	 
	}

    public virtual void DrawCookieWindow()
    {
		//All sizes etc. are scaled according to an 
        //experimentally determined reference value so the window looks good on all resolutions:
        float referenceWidth = 800;
        //get the scale of this device compared to the reference (multiplier):
        float guiScaleRatio = Screen.width/referenceWidth;

        SkinCookieWindow.label.alignment= TextAnchor.MiddleLeft;
        SkinCookieWindow.label.padding.top = (int)(CookieWindowRect.width*0);
        SkinCookieWindow.label.padding.left = (int)(CookieWindowRect.width*0.01f);
        SkinCookieWindow.label.padding.right = (int)(CookieWindowRect.width*0.25f);
        // Font size scales with the width against 800 px. Example: 1600 px wide gives
        // (int)(20*2*0.9) = 36.
        SkinCookieWindow.label.fontSize= (int)(FontSizeBasePopUpWindow_MoldPapa*guiScaleRatio*0.9f);
        string labelstring = "This app use device identifiers to personalise content and ads.";
        GUI.Label (new Rect (0,0, CookieWindowRect.width, CookieWindowRect.height), labelstring, SkinCookieWindow.label);


        //ADD CLICK CONFIRMING BUTTON
        //ADD CLICK CONFIRMING BUTTON
        if (GUI.Button (new Rect (CookieWindowRect.width*0.915f, CookieWindowRect.height*0, CookieWindowRect.width*0.08f, CookieWindowRect.height*1.0f), string.Empty, SkinCookieWindowOkButton.button)){
            CookieOkButtonIsPressed=true;
        }
        //DETAILS BUTTON
        //DETAILS BUTTON
        if (GUI.Button (new Rect (CookieWindowRect.width*0.83f, CookieWindowRect.height*0, CookieWindowRect.width*0.08f, CookieWindowRect.height*1.0f), string.Empty, SkinCookieWindowDetailsButton.button)){
            CookieDetailsButtonIsPressed=true;
        }
    }

    /// <summary>
    /// Decides whether the one-time consent banner is needed. It checks in turn the SIM country,
    /// the network country and the time zone id, returning true at the first match.
    /// </summary>
    public virtual bool showCookieDialog()
    {
		bool inEurope = true;

        //Cookie dialog popup only pops up once after the installation:
        if (PlayerPrefs.GetInt("CookiesAccepted",0)!=0)
        {
            return false;
        }

        List<string> countryCodes = new List<string>();
        //All these variables are tested to see if the user is registered to a network in Europe
        //GetNetworkCountryIso GetPhoneType  etc are methods in android TelephonyManager class,
        //They return string values with different String for different countries/regions...
        //Testing shows that the countries listed below are indeed in Europe, if a device also has any of
        //these countries listed as active network they should be suitable candidate for a cookie warning
        countryCodes.Add("AT"); //austria
        countryCodes.Add("BE"); //belgium
        countryCodes.Add("BG"); //bulgaria
        countryCodes.Add("HR"); //croatia
        countryCodes.Add("CY"); //cyprus
        countryCodes.Add("CZ"); //czech republic
        countryCodes.Add("DK"); //denmark
        countryCodes.Add("EE"); //estonia
        countryCodes.Add("FI"); //finland
        countryCodes.Add("FR"); //france
        countryCodes.Add("GF"); //french guiana
        countryCodes.Add("PF"); //french polynesia
        countryCodes.Add("TF"); //french southern territories
        countryCodes.Add("DE"); //germany
        countryCodes.Add("GR"); //greece
        countryCodes.Add("HU"); //hungary
        countryCodes.Add("IE"); //ireland
        countryCodes.Add("IT"); //italy
        countryCodes.Add("LV"); //latvia
        countryCodes.Add("LT"); //lithuania
        countryCodes.Add("LU"); //luxembourg
        countryCodes.Add("MT"); //malta
        countryCodes.Add("NL"); //netherlands
        countryCodes.Add("PL"); //poland
        countryCodes.Add("PT"); //portugal
        countryCodes.Add("RO"); //romania
        countryCodes.Add("SK"); //slovakia
        countryCodes.Add("SI"); //slovenia
        countryCodes.Add("ES"); //spain
        countryCodes.Add("SE"); //sweden
        countryCodes.Add("ES"); //spain
        countryCodes.Add("GB"); //united kingdom

        bool isError = false;

        //INFO: http://developer.android.com/reference/android/telephony/TelephonyManager.html#getSimCountryIso%28%29
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        AndroidJavaClass contextJavaClass = new AndroidJavaClass("android.content.Context");
        string context = contextJavaClass.GetStatic<string>("TELEPHONY_SERVICE");
        AndroidJavaObject TelephonyManager = jo.Call<AndroidJavaObject>("getSystemService", context);
        try {
            string simCountryIso = TelephonyManager.Call<string>("getSimCountryIso");
            // Only a two-letter code is compared. It is uppercased to match the list entries, so a
            // null or empty SIM result falls through to the next check.
            if (simCountryIso != null && simCountryIso.Length == 2) {
                simCountryIso = simCountryIso.ToUpper();
                for (int i = 0; i < countryCodes.Count; i++) {
                     if (countryCodes[i].Equals(simCountryIso)) {
                         inEurope = true;
                         return inEurope;
                     }
                 }
             }
         } catch ( Exception ) {
             isError=true;
         }

        try {
             int phoneType = TelephonyManager.Call<int>("getPhoneType");
             int phoneTypeCDMA = TelephonyManager.GetStatic<int>("PHONE_TYPE_CDMA");
             // The network country is only read when the phone type is not CDMA. For CDMA phones
             // the SIM check above and the time zone check below decide.
             if (phoneType != phoneTypeCDMA) {
                 string networkCountryIso = TelephonyManager.Call<string>("getNetworkCountryIso");
                 if (networkCountryIso != null && networkCountryIso.Length == 2) {
                     networkCountryIso = networkCountryIso.ToUpper();
                     for (int i = 0; i < countryCodes.Count; i++) {
                         if (countryCodes[i].Equals(networkCountryIso)) {
                             inEurope = true;
                             return inEurope;
                         }
                     }
                 }
             }
        } catch ( Exception ) {
            isError=true;
        }

        AndroidJavaClass tzClass;
        AndroidJavaObject tzObj;

        tzClass = new AndroidJavaClass("java.util.TimeZone");
        tzObj = tzClass.CallStatic<AndroidJavaObject>("getDefault");
        string tzid = tzObj.Call<string>("getID");
        // The id is lowercased so "Europe/..." ids match the lowercase test strings below.
        tzid = tzid.ToLower();
        try {
            // Ids shorter than 10 characters are not matched against "euro" and only count as an
            // error. Example: "utc" (3 characters) sets isError and leads to the banner, while
            // "europe/paris" (12 characters) returns true.
            if (tzid.Length < 10) isError=true;
            else if (tzid.Contains("euro")) 
            {
                inEurope = true;
                return inEurope;
            }
        } catch ( Exception ) {
            isError=true;
        }
        try {
            if (tzid.Length < 10) isError=true;
            else if (tzid.Contains("europe")) 
            {
                inEurope = true;
                return inEurope;
            }
        } catch ( Exception ) {
            isError=true;
        }
        // If any check failed, or a time zone id was too short to judge, the banner is shown
        // anyway. Only a run with no errors and no match returns false.
        if(isError) return true;
        return false;
    }


	//do some initialization just before the game starts
	public virtual void Awake(){

        ////////////////////////////////////
        //COOKIE STUFF STARTS
        if (showCookieDialog()) drawCookieWindow=true;
        //COOKIE STUFF ENDS
        ////////////////////////////////////
        AdMobAndroid.createBanner(IdBanner, AdMobAndroidAd.smartBanner, AdMobAdPlacement.BottomCenter);
        AdMobAndroid.hideBanner(false);
        AdMobAndroid.requestInterstital(IdInterstitial);
        if(PlayerPrefs.GetInt("MusicOn",1)!=0 && JukeboxScript.instance!=null){JukeboxScript.instance.Play();
            if(JukeboxScript.instance.AudioSourceMenuBackgroundMusic.isPlaying==true)
            {
                if(JukeboxScript.instance.AudioSourceMenuBackgroundMusic.volume<JukeboxScript.instance.MaxBackgroundMusicVolume)
                    StartCoroutine(JukeboxScript.instance.FadeMenuBackgroundMusicIn());
            }
        }

        // The background is looked up by name and replaces any value set in the Inspector.
        GUITextureBackgroundImage=GameObject.Find("BackgroundImage").guiTexture;

        InitListOfNumberTextures();
        InitListOfInfoTextures();
        InitListOfCarPriceTextures();
        InitListOfLockTextures();

        //the gameobject variables are assigned the right gameobjects.
		//These are the Car_GameObjects
		ListOfCars.Add(GameObject.Find("Car0"));
		ListOfCars.Add(GameObject.Find("Car1"));
		ListOfCars.Add(GameObject.Find("Car2"));
		ListOfCars.Add(GameObject.Find("Car3"));
		
        foreach( GameObject x in ListOfCars )
        {
            x.SetActive( false );
        }

        ////////////
        //Textures//
        ////////////

        TextureSelectCarImage = Resources.Load("SelectCar",typeof(Texture2D))as Texture2D;
        TextureMoney = Resources.Load("TextureMoney",typeof(Texture2D))as Texture2D;


        ///////////////
        //  Start   //
        //  config  //
        //   the    //
        // car stuff/
        ///////////////
        StartPosition0 = new Vector3(1.9f, -1.0f, 0);
        StartPosition1 = new Vector3(1.9f, -0.65f, 0);
        StartPosition2 = new Vector3(0.05f, -1.0f, 0);
        StartPosition3 = new Vector3(2.0f, -1.0f, 0);

        StartPositionTrailer0 = new Vector3(-2.1f, -1.0f, 0);
        StartPositionTrailer1 = new Vector3(-2.2f, -0.65f, 0);
        StartPositionTrailer3 = new Vector3(-2.3f, -1.0f, 0);


        ListOfCars[0].SetActive( true );
        ListOfCars[0].transform.position= StartPosition0;
        CargoTrailerForCar0= GameObject.Find("CargoTrailerForCar0").gameObject;
        CargoTrailerForCar0.SetActive( true );
        CargoTrailerForCar0.transform.position= StartPositionTrailer0;
        // A spring hinge joins the trailer to the car body so it swings at the hitch. Anchors are
        // in local space, +2 on the trailer and -2 on the car.
        CargoTrailerForCar0.gameObject.AddComponent("HingeJoint");
        HingeJoint Hj = (HingeJoint)CargoTrailerForCar0.gameObject.GetComponent(typeof(HingeJoint));
        Hj.connectedBody = ListOfCars[0].rigidbody;
        Hj.anchor = new Vector3(2, 0, 0);
        Hj.axis = new Vector3(0, 0, 1);
        Hj.autoConfigureConnectedAnchor = false;
        Hj.connectedAnchor = new Vector3(-2, 0, 0);
        Hj.useSpring=true;

        //For BodyBuilder-----------------------
        int SpringForce=250;
        JointSpring js=Hj.spring;
        js.spring=SpringForce;
        Hj.spring=js;

        // Car and trailer are switched on only to set up the joint, then hidden until selected.
        CargoTrailerForCar0.SetActive( false );
        ListOfCars[0].SetActive( false );


        ListOfCars[1].SetActive( true );
        ListOfCars[1].transform.position= StartPosition1;
        CargoTrailerForCar1= GameObject.Find("CargoTrailerForCar1").gameObject;
        CargoTrailerForCar1.SetActive( true );
        CargoTrailerForCar1.transform.position= StartPositionTrailer1;
        CargoTrailerForCar1.gameObject.AddComponent("HingeJoint");
        HingeJoint Hj1 = (HingeJoint)CargoTrailerForCar1.gameObject.GetComponent(typeof(HingeJoint));
        Hj1.connectedBody = ListOfCars[1].rigidbody;
        Hj1.anchor = new Vector3(2, 0, 0);
        Hj1.axis = new Vector3(0, 0, 1);
        Hj1.autoConfigureConnectedAnchor = false;
        Hj1.connectedAnchor = new Vector3(-2.1f, -0.05f, 0);
        Hj1.useSpring=true;

        //For BarnTruck1-----------------------
        SpringForce=250;
        js=Hj1.spring;
        js.spring=SpringForce;
        Hj1.spring=js;
        CargoTrailerForCar1.SetActive( false );
        ListOfCars[1].SetActive( false );


        // Car2 has no trailer, so it gets no joint setup and no trailer start position.
        ListOfCars[3].SetActive( true );
        ListOfCars[3].transform.position= StartPosition3;
        CargoTrailerForCar3= GameObject.Find("CargoTrailerForCar3").gameObject;
        CargoTrailerForCar3.transform.position= StartPositionTrailer3;
        CargoTrailerForCar3.SetActive( true );
        CargoTrailerForCar3.gameObject.AddComponent("HingeJoint");
        HingeJoint Hj3 = (HingeJoint)CargoTrailerForCar3.gameObject.GetComponent(typeof(HingeJoint));
        Hj3.connectedBody = ListOfCars[3].rigidbody;
        Hj3.anchor = new Vector3(2, 0, 0);
        Hj3.axis = new Vector3(0, 0, 1);
        Hj3.autoConfigureConnectedAnchor = false;
        Hj3.connectedAnchor = new Vector3(-2.5f, 0, 0);
        Hj3.useSpring=true;

        //For Bodybuilder-----------------------
        SpringForce=250;
        js=Hj3.spring;
        js.spring=SpringForce;
        Hj3.spring=js;
        CargoTrailerForCar3.SetActive( false );
        ListOfCars[3].SetActive( false );


        ////////////
        // Camera //
        ////////////
        Camera1= (GameObject.Find("Camera1").GetComponentInChildren(typeof(Camera)))as Camera;
        // The default zoom is for car2. Cars with trailers use size 7 so the longer rig fits in
        // view.
        DefaultOrthographicSize = (int)Camera1.orthographicSize;
        IncreasedOrthographicSize = 7;

        //////////////////////
        // Background image //
        //////////////////////
        sw = Screen.width; sh = Screen.height;//update

        Rect inset = GUITextureBackgroundImage.pixelInset;
        inset.width = sw;
        GUITextureBackgroundImage.pixelInset = inset;
        inset = GUITextureBackgroundImage.pixelInset;
        inset.height = sh;
        GUITextureBackgroundImage.pixelInset = inset;
		
        ////////////////////
        // Car price list //
        ////////////////////
        ArrayOfCarPrices= new int[4];
        ArrayOfCarPrices[0]=0;
        ArrayOfCarPrices[1]=5000;
        ArrayOfCarPrices[2]=7000;
        ArrayOfCarPrices[3]=9000;

        //gets the index of the car chosen on the previous round
        ChosenCarIndex = PlayerPrefs.GetInt("ChosenCar",0);
        //show the previous car and hide all other car objects
        if (ChosenCarIndex==0)
        {
            ListOfCars[ChosenCarIndex].SetActive(true);
            CargoTrailerForCar0.SetActive(true);
            Camera1.orthographicSize = IncreasedOrthographicSize;
        }
        else if (ChosenCarIndex==1)
        {
            ListOfCars[ChosenCarIndex].SetActive(true);
            CargoTrailerForCar1.SetActive(true);
            Camera1.orthographicSize = IncreasedOrthographicSize;
        }
        else if (ChosenCarIndex==2)
        {
            ListOfCars[ChosenCarIndex].SetActive(true);
        }
        else if (ChosenCarIndex==3)
        {
            ListOfCars[ChosenCarIndex].SetActive(true);
            CargoTrailerForCar3.SetActive(true);
            Camera1.orthographicSize = IncreasedOrthographicSize;
        }



        // More solver iterations keep the hinged trailer joints stable.
        ListOfCars[0].rigidbody.solverIterationCount=20;
        ListOfCars[1].rigidbody.solverIterationCount=20;
        ListOfCars[2].rigidbody.solverIterationCount=20;
        ListOfCars[3].rigidbody.solverIterationCount=20;
        
		
		
        //Array that holds info about whether the corresponding car is locked
        PlayerPrefs.SetInt("Car0Locked",0); //always open (free)
        ArrayOfInfoAboutCarLocked = new int[ListOfCars.Count]; //initialise array to hold info
        //Access saved info that tells which cars are open (locked car=1, open car=0)
        for(int x=0;x<ListOfCars.Count;x++)
        {
            // Any car without a saved key counts as locked (default 1). Car0 is written as open
            // just above, so the first car is always free, whatever was stored before.
            ArrayOfInfoAboutCarLocked[x]=PlayerPrefs.GetInt("Car"+x+"Locked",1); 
        }
			
        ///////////
        //  Bank //
        ///////////
			
        //Accesses the money info from the previous round
    	int TempMoney = PlayerPrefs.GetInt("Money",0);
        Money = TempMoney;
        //Info used to display the money to the player
        NumberOfDigitsInMoneyNow=TempMoney.ToString().Length;
        ArrayOfDigitsInMoneyNow = new int[NumberOfDigitsInMoneyNow];

        //separates individual digits in the string into array's elements
        //as ints so they can be displayed
        for(int x=NumberOfDigitsInMoneyNow-1;x>=0; x--)
        {
            ArrayOfDigitsInMoneyNow[x]=TempMoney%10;//separates the last digit
            TempMoney/=10;//removes the last digit
        }


    }

	
    /// <summary>
    /// Hides the car that is shown now and shows the previous one, wrapping
    /// 0-&gt;3-&gt;2-&gt;1-&gt;0. The choice is saved as "ChosenCar".
    /// </summary>
    public virtual void ShowNextCarObjectOnTheLeft()
    {
        
        int ia=0; //holds an index so we know which car is now active and will be deactivated
        for(int i=0;i<ListOfCars.Count;i++) //go thru the list of cars and see which car is now displayed
        {
            if (ListOfCars[i].activeInHierarchy==true)//oops, this one is on... steps
            {
                ia=i; //hang on this index
                ListOfCars[ia].SetActive( false ); //turn the shown  car off
                //turn the trailers off too if the current car has one:
                if(ia==0) CargoTrailerForCar0.SetActive( false );
                else if(ia==1) CargoTrailerForCar1.SetActive( false );
                else if(ia==2) {}//has no cargo
                else if(ia==3) CargoTrailerForCar3.SetActive( false );
                // Only the first active car is handled. If none is active, ia stays 0 and the step
                // goes to car 3.
                break;
            }
        }

        //Now check what car is currently active, and spawn the right next car:
        if(ia==0)
        {
            ia=3;
            ListOfCars[ia].SetActive( true );
            CargoTrailerForCar3.SetActive( true );
            ListOfCars[ia].transform.position=StartPosition3;
            CargoTrailerForCar3.transform.position=StartPositionTrailer3;
            Camera1.orthographicSize = IncreasedOrthographicSize;
        }
        else if(ia==1)
        {
            ia=0;
            ListOfCars[ia].SetActive( true );
            CargoTrailerForCar0.SetActive( true );
            ListOfCars[ia].transform.position=StartPosition0;
            CargoTrailerForCar0.transform.position=StartPositionTrailer0;
            Camera1.orthographicSize = IncreasedOrthographicSize;
        }
        else if(ia==2)
        {
            ia=1;
            ListOfCars[ia].SetActive( true );
            CargoTrailerForCar1.SetActive( true );
            ListOfCars[ia].transform.position=StartPosition1;
            CargoTrailerForCar1.transform.position=StartPositionTrailer1;
            Camera1.orthographicSize = IncreasedOrthographicSize;
        }
        else if(ia==3)
        {
            ia=2;
            ListOfCars[ia].SetActive( true );
            ListOfCars[ia].transform.position=StartPosition2; //car2 has no cargo
            // Car2 is shown without a trailer at the default zoom.
            Camera1.orthographicSize = DefaultOrthographicSize;
        }

        //announce which car index is active (0-3)
        PlayerPrefs.SetInt("ChosenCar",ia);
        ChosenCarIndex=ia;

    }
	/// <summary>
	/// Shows the next car, wrapping 0-&gt;1-&gt;2-&gt;3-&gt;0, with the same rules as the left
	/// step.
	/// </summary>
	public virtual void ShowNextCarObjectOnTheRight()
	{
        
        int ia=0;
        for(int i=0;i<ListOfCars.Count;i++)
        {
            if (ListOfCars[i].activeInHierarchy==true)//oops, this one is on... steps
            {
                ia=i;
                ListOfCars[ia].SetActive( false );
                if(ia==0) CargoTrailerForCar0.SetActive( false );
                else if(ia==1) CargoTrailerForCar1.SetActive( false );
                else if(ia==2) {}//has no cargo
                else if(ia==3) CargoTrailerForCar3.SetActive( false );
                break;
            }
        }

        if(ia==0)
        {
            ia=1;
            ListOfCars[ia].SetActive( true );
            CargoTrailerForCar1.SetActive( true );
            ListOfCars[ia].transform.position=StartPosition1;
            CargoTrailerForCar1.transform.position=StartPositionTrailer1;
            Camera1.orthographicSize = IncreasedOrthographicSize;
        }
        else if(ia==1)
        {
            ia=2;
            ListOfCars[ia].SetActive( true );
            ListOfCars[ia].transform.position=StartPosition2; //car2 has no cargo
            Camera1.orthographicSize = DefaultOrthographicSize;
        }
        else if(ia==2)
        {
            ia=3;
            ListOfCars[ia].SetActive( true );
            CargoTrailerForCar3.SetActive( true );
            ListOfCars[ia].transform.position=StartPosition3;
            CargoTrailerForCar3.transform.position=StartPositionTrailer3;
            Camera1.orthographicSize = IncreasedOrthographicSize;
        }
        else if(ia==3)
        {
            ia=0;
            ListOfCars[ia].SetActive( true );
            CargoTrailerForCar0.SetActive( true );
            ListOfCars[ia].transform.position=StartPosition0;
            CargoTrailerForCar0.transform.position=StartPositionTrailer0;
            Camera1.orthographicSize = IncreasedOrthographicSize;
        }
        PlayerPrefs.SetInt("ChosenCar",ia);
        ChosenCarIndex=ia;
	}

    public virtual void InitListOfNumberTextures()
    {
        
        // Indexes 0-9 must hold the textures for digits 0-9, because digit values are used
        // directly as indexes.
        for(int x=0;x<10;x++) ListOfNumberTextures.Add(Resources.Load("Numbers/"+x, typeof(Texture2D))as Texture2D);//0-9
        //Also add slash and parentheses:
        ListOfNumberTextures.Add(Resources.Load("Numbers/SlashForward", typeof(Texture2D))as Texture2D);//"/"//10
        ListOfNumberTextures.Add(Resources.Load("Numbers/KaarisulkuVasen", typeof(Texture2D))as Texture2D);//"("//11
        ListOfNumberTextures.Add(Resources.Load("Numbers/KaarisulkuOikea", typeof(Texture2D))as Texture2D);//")"//12
    }
 	
 public virtual  void InitListOfInfoTextures()
    {
        ListOfInfoTextures.Add(Resources.Load("InfoEmpty", typeof(Texture2D))as Texture2D);
        ListOfInfoTextures.Add(Resources.Load("InfoNotEnoughMoney",  typeof(Texture2D))as Texture2D);
        ListOfInfoTextures.Add(Resources.Load("InfoCarNotAvailable",  typeof(Texture2D))as Texture2D);
        ListOfInfoTextures.Add(Resources.Load("InfoAlreadyHaveThisCar",  typeof(Texture2D))as Texture2D);
        ListOfInfoTextures.Add(Resources.Load("InfoNicePieceOfAMachine",  typeof(Texture2D))as Texture2D);
    }

    public virtual void InitListOfCarPriceTextures()
    {
        ListOfCarPriceTextures.Add(Resources.Load("PriceCar0", typeof(Texture2D))as Texture2D);//free
        ListOfCarPriceTextures.Add(Resources.Load("PriceCar1",  typeof(Texture2D))as Texture2D);
        ListOfCarPriceTextures.Add(Resources.Load("PriceCar2",  typeof(Texture2D))as Texture2D);
        ListOfCarPriceTextures.Add(Resources.Load("PriceCar3",  typeof(Texture2D))as Texture2D);
        // Five price textures are loaded for four cars. Only indexes 0-3 are reached through
        // ChosenCarIndex.
        ListOfCarPriceTextures.Add(Resources.Load("PriceCar4",  typeof(Texture2D))as Texture2D);
    }

    /// <summary>
    /// The order matters: index 0 is the open lock and index 1 the closed lock, matching the lock
    /// flag values.
    /// </summary>
    public virtual void InitListOfLockTextures()
    {
		//these can be either 0 or 1:
        ListOfLockTextures.Add(Resources.Load("LockOff", typeof(Texture2D))as Texture2D);
        ListOfLockTextures.Add(Resources.Load("LockOn",  typeof(Texture2D))as Texture2D);
    }

}
