/*
 * Runs a cargo selection screen in Unity. Awake gathers four cargo groups from the scene and
 * records each item's starting position and rotation. It also sets collider bounciness, loads
 * textures from Resources, and reads the chosen cargo, lock flags and money from PlayerPrefs.
 * OnGUI draws the screen on every GUI event and handles five buttons: back, left arrow, right
 * arrow, buy and next. The arrow buttons call the two ShowNextCargoObject methods, which swap the
 * active cargo group and reset its items to their recorded pose. The selection, lock flags and
 * money are kept both in fields and in PlayerPrefs, and each change is written to both so that it
 * persists.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class SelectCargoScript : MonoBehaviour
{
	
	
	//Variables several textures and styles for GUI
	
	float sw;
	/// <summary>
	/// sw and sh cache the screen size in pixels; every GUI rectangle is a fraction of them, so the
	/// layout scales with resolution.
	/// </summary>
	float sh;
	public Camera Camera1;
	
	public GUITexture GUITextureBackgroundImage;
	public Texture TextureSelectCargoImage;
	
	public AudioSource ClickSoundAudioSource;
	public AudioSource BuySoundAudioSource; 
	
	bool LoadingScreenOn=false;
	public Texture TextureLoadingScreen;
	
	
	
	//styles ja GUITexture
	public GUIStyle StyleButtonLeftArrow;
	public GUIStyle StyleButtonRightArrow;
	public GUIStyle StyleButtonBack;
	public GUIStyle StyleButtonBuy;
	public GUIStyle StyleButtonNext;
	
	public Texture TextureMoney;
	
	
	
	//sitten kaikenmaailman variables…
	public List<GameObject> ListOfCargos= new List<GameObject>();
	/// <summary>
	/// Indexes ListOfCargos, the price arrays and the lock flags; it is kept equal to the one cargo
	/// group that is active and is saved as "ChosenCargo".
	/// </summary>
	public int ChosenCargoIndex=0;
	
	public List<Texture2D> ListOfCargoPriceTextures=new List<Texture2D>();
	/// <summary>
	/// One flag per cargo, read from the PlayerPrefs key "Cargo{i}Locked": 1 means locked and for
	/// sale, 0 means owned.
	/// </summary>
	public int[] ArrayOfInfoAboutCargoLocked;
	public List<Texture2D> ListOfLockTextures=new List<Texture2D>();
	/// <summary>
	/// Indices 0 to 9 hold the digit textures, so a digit value indexes its own image; three extra
	/// symbol textures follow at 10 to 12.
	/// </summary>
	public List<Texture2D> ListOfNumberTextures=new List<Texture2D>();
	public int NumberOfDigitsInMoneyNow=0;
	/// <summary>
	/// Decimal digits of Money, most significant first, each an index into ListOfNumberTextures;
	/// NumberOfDigitsInMoneyNow is the array's length.
	/// </summary>
	public int[] ArrayOfDigitsInMoneyNow;
	public int Money;
	public int[] ArrayOfCargoPrices;
	public List<Texture2D> ListOfInfoTextures=new List<Texture2D>();
	/// <summary>
	/// Indexes ListOfInfoTextures in the load order of InitListOfInfoTextures; both arrow buttons
	/// reset it to 0.
	/// </summary>
	public int InfoTextureIndex=0; //0=tyhjä, 1=ei ole tarpeeksi rahaa, 2=ei ole ostettavissa, //3=kravaatto oli jo hommattu, 4=ostit kravaatun onne ja terveys.
	
	//cargo 0 variables	
	//kaikki laatikot ja numerot silmällä pitäen, koska on haluttu tehdä tekstuurit valmiiksi jotta skriptien haku on helppoa ja järkevää.
	
	public GameObject Box0;
	/// <summary>
	/// Box0 to Box3 and the matching Position and Rotation fields hold the items of cargo 0 and the
	/// pose they had when Awake ran; the other cargo groups below follow the same pattern.
	/// </summary>
	public GameObject Box1;
	public GameObject Box2;
	public GameObject Box3;
	
	public Vector3 PositionCargo0_0;
	public Vector3 PositionCargo0_1;
	public Vector3 PositionCargo0_2; 
	public Vector3 PositionCargo0_3; 
	
	public Quaternion RotationCargo0_0;
	public Quaternion RotationCargo0_1;
	public Quaternion RotationCargo0_2;
	public Quaternion RotationCargo0_3;
	
	//cargo 1 variables
	public GameObject Log0;
	
	public Vector3 PositionCargo1_0;
	
	public Quaternion RotationCargo1_0;
	
	//cargo 2 variables 
	public GameObject Pumpkin0;
	public GameObject Pumpkin1;
	public GameObject Pumpkin2;
	public GameObject Pumpkin3;
	
	
	public Vector3 PositionCargo2_0;
	public Vector3 PositionCargo2_1; 
	public Vector3 PositionCargo2_2;
	public Vector3 PositionCargo2_3;
	
	public Quaternion RotationCargo2_0;
	public Quaternion RotationCargo2_1;
	public Quaternion RotationCargo2_2;
	public Quaternion RotationCargo2_3;
	
	//cargo 3 variables
	public GameObject Barrel0;
	public GameObject Barrel1;
	public GameObject Barrel2;
	public GameObject Barrel3;	
	
	public Vector3 PositionCargo3_0;
	public Vector3 PositionCargo3_1;
	public Vector3 PositionCargo3_2;
	public Vector3 PositionCargo3_3;
	
	public Quaternion RotationCargo3_0;
	public Quaternion RotationCargo3_1;
	public Quaternion RotationCargo3_2;
	public Quaternion RotationCargo3_3;
	
	/// <summary>
	/// Set in Awake from Camera1's orthographic size and a fixed 7.5, both truncated to int: 5.6
	/// becomes 5 and 7.5 becomes 7.
	/// </summary>
	public int DefaultOrthographicSize;
	public int IncreasedOrthographicSize;
	
	
	
	/// <summary>
	/// Unity calls this for each GUI event, so everything here can run several times per frame;
	/// textures drawn later appear over earlier ones.
	/// </summary>
	public virtual void OnGUI()
	{
		sw = Screen.width;
		sh = Screen.height;
		
		// pixelInset is a Rect struct returned by value, so it is copied, edited and assigned
		// back; width and height are set this way to stretch the background to the full screen.
		Rect backgroundInset = GUITextureBackgroundImage.pixelInset;
		backgroundInset.width = sw;
		GUITextureBackgroundImage.pixelInset = backgroundInset;
		backgroundInset = GUITextureBackgroundImage.pixelInset;
		backgroundInset.height = sh;
		GUITextureBackgroundImage.pixelInset = backgroundInset;
		
		GUI.DrawTexture(new Rect(sw*0.325f, sh*0,  sw*0.36f, sh*0.17f), TextureSelectCargoImage);
		
		GUI.DrawTexture(new Rect(sw*0.75f, sh*0.05f,  sw*0.32f, sh*0.07f), TextureMoney);
		
		// Each digit sits 0.014 of the screen width to the right of the previous one, starting at
		// 0.85; on a 1920-pixel screen, digit 2 starts at 0.878 × 1920 ≈ 1686 pixels. The counter
		// is a float and is cast to int for the array index.
		for(float i = 0; i<NumberOfDigitsInMoneyNow; i++)
		GUI.DrawTexture(new Rect(sw*(0.85f+i*0.014f), sh*0.055f, sw*0.03f, sh*0.06f), ListOfNumberTextures[ArrayOfDigitsInMoneyNow[(int)(i)]] );
		
		// These three lookups need InfoTextureIndex, ChosenCargoIndex and the lock flag to be
		// valid indices into the lists filled in Awake.
		GUI.DrawTexture(new Rect(sw*0.22500f, sh*0.67f, sw*0.8f, sh*0.08f), ListOfInfoTextures[InfoTextureIndex] ); 
		GUI.DrawTexture(new Rect(sw*0.22f, sh*0.73f, sw*0.32f, sh*0.07f), ListOfCargoPriceTextures[ChosenCargoIndex] ); 
		GUI.DrawTexture(new Rect(sw*0.475f, sh*0.18f, sw*0.059f, sh*0.094f), ListOfLockTextures[ArrayOfInfoAboutCargoLocked[ChosenCargoIndex]] );
		
		
		//button number 0
		float boxWidth = 0.170f;
		float boxHeight = 0.14f;
		
		// Back button: plays the click and loads the "SelectCar" scene.
		if(GUI.Button (new Rect(sw*0.03f, sh*0.62f, sw*boxWidth, sh*boxHeight), "", StyleButtonBack))
		{
			// The click sound plays only when the "SFX" preference is nonzero (a missing key
			// counts as 1) and the sound is not already playing, so rapid clicks do not restart
			// it.
			if((PlayerPrefs.GetInt("SFX", 1) != 0) && (!ClickSoundAudioSource.isPlaying)){ClickSoundAudioSource.Play();}
			Application.LoadLevel("SelectCar");
		}
		
		//button number 1
		float boxWidth1 = 0.12f;
		float boxHeight1 = 0.18f;
		if(GUI.Button (new Rect(sw*0.18f, sh*0.3f, sw*boxWidth1, sh*boxHeight1), "", StyleButtonLeftArrow))
		{
			if((PlayerPrefs.GetInt("SFX", 1) != 0) && (!ClickSoundAudioSource.isPlaying)){ClickSoundAudioSource.Play();}
			// Clearing the info message before switching stops a message about the previous cargo
			// from showing under the new one.
			InfoTextureIndex = 0;
			ShowNextCargoObjectOnTheLeft();	
		}
		
		//button number 2
		if(GUI.Button (new Rect(sw*0.7f, sh*0.3f, sw*boxWidth1, sh*boxHeight1), "", StyleButtonRightArrow))
		{
			if((PlayerPrefs.GetInt("SFX", 1) != 0) && (!ClickSoundAudioSource.isPlaying)){ClickSoundAudioSource.Play();}
			InfoTextureIndex = 0;
			ShowNextCargoObjectOnTheRight();	
		}
		
		//button number 3
		if(GUI.Button (new Rect(sw*0.03f, sh*0.49f, sw*0.17f, sh*0.14f), "" ,  StyleButtonBuy) )
		{
			if((PlayerPrefs.GetInt("SFX", 1) != 0) && (!ClickSoundAudioSource.isPlaying)){ClickSoundAudioSource.Play();}
			// The three cases are checked in order: an owned cargo shows message 3, a locked cargo
			// that costs too much shows 1, and a locked, affordable cargo is bought. A flag other
			// than 0 or 1 matches none of them and leaves the message unchanged.
			if(ArrayOfInfoAboutCargoLocked[ChosenCargoIndex]==0)
			InfoTextureIndex = 3; //kolmas info textuuri
			
			else if (ArrayOfInfoAboutCargoLocked[ChosenCargoIndex]==1 && Money<ArrayOfCargoPrices[ChosenCargoIndex])
			InfoTextureIndex = 1; //ensimmäinen info textuuri
			
			else if (ArrayOfInfoAboutCargoLocked[ChosenCargoIndex]==1 && Money>=ArrayOfCargoPrices[ChosenCargoIndex])
				{
					// The unlock is written to the field and to PlayerPrefs, so the lock icon
					// changes at once and the cargo stays unlocked the next time Awake reads the
					// flags.
					ArrayOfInfoAboutCargoLocked[ChosenCargoIndex]=0;
					
					PlayerPrefs.SetInt("Cargo"+ChosenCargoIndex+"Locked",0);
					
					// The balance is read again from PlayerPrefs rather than taken from Money; the
					// price is subtracted and the result is stored in both places. With 2000 money
					// and cargo 1 at 1500, 500 is saved.
					int MoneyInt=PlayerPrefs.GetInt("Money", 0);
					
					MoneyInt-=ArrayOfCargoPrices[ChosenCargoIndex];
					
					Money=MoneyInt;
					
					PlayerPrefs.SetInt("Money",Money);
					
					// Rebuilds the digit array for the new balance: 500 has 3 characters, and the
					// loop fills from the last slot backwards with each remainder of division by
					// 10, giving [5, 0, 0].
					NumberOfDigitsInMoneyNow = MoneyInt.ToString().Length;
					
					ArrayOfDigitsInMoneyNow = new int[NumberOfDigitsInMoneyNow];
					
					for(int j=NumberOfDigitsInMoneyNow-1; j>=0;j--)
					{
						ArrayOfDigitsInMoneyNow[j]= MoneyInt%10;
						MoneyInt/=10;
					}
					
					
					// Message 4 and the buy sound mark a completed purchase; the buy sound follows
					// the same SFX preference rule as clicks.
					InfoTextureIndex = 4; //neljäs info textuuri.
					
					if((PlayerPrefs.GetInt("SFX", 1) != 0) && (!BuySoundAudioSource.isPlaying)){BuySoundAudioSource.Play();}
					
				}
		}
		
		//button number 4
		if(GUI.Button (new Rect(sw*0.8f, sh*0.62f, sw*0.17f, sh*0.14f), "" , StyleButtonNext ) ) 
			{
				if((PlayerPrefs.GetInt("SFX", 1) != 0) && (!ClickSoundAudioSource.isPlaying)){ClickSoundAudioSource.Play();}
			
				// Next button: a locked cargo shows message 2 and the screen stays; an owned one
				// loads "SelectLevel", with the choice already saved by Awake or the arrow
				// methods.
				if(ArrayOfInfoAboutCargoLocked[ChosenCargoIndex]==1) { InfoTextureIndex = 2; }
			
				else Application.LoadLevel("SelectLevel");
			
			}
		
		
		// GUI.depth of -10 draws this box in front of GUI from scripts with a higher depth. The
		// box is centered, so a 512-pixel-wide texture on a 1920-pixel screen starts at (1920 −
		// 512) / 2 = 704.
		if (LoadingScreenOn)
		{
			GUI.depth = -10;
			GUI.Box(new Rect((Screen.width-TextureLoadingScreen.width)/2, (Screen.height-TextureLoadingScreen.height)/2, TextureLoadingScreen.width, TextureLoadingScreen.height), TextureLoadingScreen); 
		}
		
		// The flag is cleared on any GUI event while no level is loading.
		if(!Application.isLoadingLevel) LoadingScreenOn = false;
		
	} //OnGUI päättyy
	
	
	/// <summary>
	/// Awake runs before OnGUI and fills every list, array and scene reference that OnGUI indexes;
	/// the steps that index ListOfCargos by ChosenCargoIndex need all four cargo groups added
	/// first.
	/// </summary>
	public virtual void Awake()
	{
		float oSize=7.5f;
		AdMobAndroid.hideBanner(false);
		
		
		// Scene objects are looked up by exact name, so "BackgroundImage", "Cargo0" to "Cargo3",
		// their child item names and "Camera1" must exist in the scene under these names.
		GUITextureBackgroundImage = GameObject.Find("BackgroundImage").guiTexture;
		
		
		InitListOfNumberTextures();
		
		InitListOfInfoTextures();
		
		InitListOfCargoPriceTextures();
		
		InitListOfLockTextures();
		
		
		// Cargos are added in order, so a group's list index matches the number in its name and
		// its price slot.
		ListOfCargos.Add(GameObject.Find("Cargo0"));
		
		Box0 = ListOfCargos[0].transform.Find("Box0").gameObject;
		Box1 = ListOfCargos[0].transform.Find("Box1").gameObject; 
		Box2 = ListOfCargos[0].transform.Find("Box2").gameObject; 
		Box3 = ListOfCargos[0].transform.Find("Box3").gameObject; 
		
		// Recording each item's pose here lets the arrow methods put the items back each time the
		// group is shown again.
		PositionCargo0_0 = Box0.transform.position;
		PositionCargo0_1 = Box1.transform.position;
		PositionCargo0_2 = Box2.transform.position;
		PositionCargo0_3 = Box3.transform.position;
		
		RotationCargo0_0 = Box0.transform.rotation;
		RotationCargo0_1 = Box1.transform.rotation;
		RotationCargo0_2 = Box2.transform.rotation;
		RotationCargo0_3 = Box3.transform.rotation;
		
		// Bounciness is set on each item's collider material; in the box, pumpkin and barrel
		// groups, the first item gets a higher value than the other three.
		Box0.collider.material.bounciness = 0.5f;
		Box1.collider.material.bounciness = 0.4f;
		Box2.collider.material.bounciness = 0.4f;
		Box3.collider.material.bounciness = 0.4f; 
		
	
		
		ListOfCargos.Add(GameObject.Find("Cargo1"));
		
		Log0 = ListOfCargos[1].transform.Find("Log0").gameObject;
		
		PositionCargo1_0 = Log0.transform.position;
		
		RotationCargo1_0 = Log0.transform.rotation;
		
		Log0.collider.material.bounciness = 0.25f;
		
		ListOfCargos.Add(GameObject.Find("Cargo2"));
		
		Pumpkin0 = ListOfCargos[2].transform.Find("Pumpkin0").gameObject;
		Pumpkin1 = ListOfCargos[2].transform.Find("Pumpkin1").gameObject;
		Pumpkin2 = ListOfCargos[2].transform.Find("Pumpkin2").gameObject;
		Pumpkin3 = ListOfCargos[2].transform.Find("Pumpkin3").gameObject;
		
		PositionCargo2_0 = Pumpkin0.transform.position;
		PositionCargo2_1 = Pumpkin1.transform.position;
		PositionCargo2_2 = Pumpkin2.transform.position;
		PositionCargo2_3 = Pumpkin3.transform.position;
		
		RotationCargo2_0 = Pumpkin0.transform.rotation;
		RotationCargo2_1 = Pumpkin1.transform.rotation;
		RotationCargo2_2 = Pumpkin2.transform.rotation;
		RotationCargo2_3 = Pumpkin3.transform.rotation;
		
		Pumpkin0.collider.material.bounciness = 0.6f;
		Pumpkin1.collider.material.bounciness = 0.25f;
		Pumpkin2.collider.material.bounciness = 0.25f;
		Pumpkin3.collider.material.bounciness = 0.25f;
		
		ListOfCargos.Add(GameObject.Find("Cargo3"));
		
		Barrel0 = ListOfCargos[3].transform.Find("Barrel0").gameObject;
		Barrel1 = ListOfCargos[3].transform.Find("Barrel1").gameObject;
		Barrel2 = ListOfCargos[3].transform.Find("Barrel2").gameObject;
		Barrel3 = ListOfCargos[3].transform.Find("Barrel3").gameObject;
		
		PositionCargo3_0 = Barrel0.transform.position;
		PositionCargo3_1 = Barrel1.transform.position;
		PositionCargo3_2 = Barrel2.transform.position;
		PositionCargo3_3 = Barrel3.transform.position;
		
		RotationCargo3_0 = Barrel0.transform.rotation;
		RotationCargo3_1 = Barrel1.transform.rotation;
		RotationCargo3_2 = Barrel2.transform.rotation;
		RotationCargo3_3 = Barrel3.transform.rotation;
		
		Barrel0.collider.material.bounciness = 0.6f;
		Barrel1.collider.material.bounciness = 0.4f;
		Barrel2.collider.material.bounciness = 0.4f;
		Barrel3.collider.material.bounciness = 0.4f;
		
		
		
		
		//Sen jälkeen kun kargot on ladattu, skriptillä kerätään tarvittavat komponentit. 
		//Tähän päälle on tehty itsenäinen tehtävä asettaa kaikkien cargojen komponenttien pehmeys sekä rotaatio ja sijainti talteen.
		
			
		foreach(GameObject go in ListOfCargos){go.SetActive(false); }//alkuun kaikki cargot false.
		TextureSelectCargoImage = (Texture2D) Resources.Load("SelectCargo", typeof(Texture2D));
		TextureMoney = (Texture2D) Resources.Load("TextureMoney", typeof(Texture2D));
		
		
		Camera1 = (Camera)GameObject.Find("Camera1").GetComponentInChildren(typeof(Camera));
		DefaultOrthographicSize = (int)Camera1.orthographicSize;
		IncreasedOrthographicSize = (int)oSize;
		
		
		
		 // Music plays only when "MusicOn" is nonzero (a missing key counts as 1) and a
		 // JukeboxScript instance exists; if the menu music is playing below its maximum volume, a
		 // fade-in coroutine is started on this component.
		 if(PlayerPrefs.GetInt("MusicOn" , 1) != 0 && (JukeboxScript.instance != null))
		 {
			JukeboxScript.instance.Play();
			
			if(JukeboxScript.instance.AudioSourceMenuBackgroundMusic.isPlaying==true)
			{
				if(JukeboxScript.instance.AudioSourceMenuBackgroundMusic.volume<JukeboxScript.instance.MaxBackgroundMusicVolume) StartCoroutine(JukeboxScript.instance.FadeMenuBackgroundMusicIn());
			}
			
		 }; 
		
		
		// Same full-screen background sizing as in OnGUI, done here as well so the background fits
		// before the first OnGUI call.
		sw = Screen.width;
		sh = Screen.height;
		Rect backgroundInset = GUITextureBackgroundImage.pixelInset;
		backgroundInset.width = sw;
		GUITextureBackgroundImage.pixelInset = backgroundInset;
		backgroundInset = GUITextureBackgroundImage.pixelInset;
		backgroundInset.height = sh;
		GUITextureBackgroundImage.pixelInset = backgroundInset;
		
		
		// Prices by cargo index; cargo 0 costs 0 and is unlocked below anyway.
		ArrayOfCargoPrices = new int[4];
		ArrayOfCargoPrices[0] = 0;
		ArrayOfCargoPrices[1] = 1500;
		ArrayOfCargoPrices[2] = 1600;
		ArrayOfCargoPrices[3] = 1700;
		
		
	
		// The saved choice defaults to 0 and must lie between 0 and 3 because it indexes
		// ListOfCargos directly; only this group is reactivated after all four were deactivated
		// above.
		ChosenCargoIndex = PlayerPrefs.GetInt("ChosenCargo",0);
		ListOfCargos[ChosenCargoIndex].SetActive(true);
		
		
		// Cargo 0 is marked unlocked in PlayerPrefs before the flags are read, so its flag always
		// reads 0; the other cargos default to 1, locked, when their key does not exist.
		PlayerPrefs.SetInt("Cargo0Locked",0);
		
		ArrayOfInfoAboutCargoLocked = new int[ListOfCargos.Count];
		for(int i=0;i<ListOfCargos.Count;i++)
		{
			ArrayOfInfoAboutCargoLocked[i]=PlayerPrefs.GetInt("Cargo"+i+"Locked",1);
		}
		
		
		
		
		
		
		
		
		// Money is read with a default of 0 and split into digits the same way as in OnGUI's buy
		// branch: 1234 gives 4 digits, filled back to front into [1, 2, 3, 4], and 0 gives the
		// single digit [0].
		int MoneyInt=PlayerPrefs.GetInt("Money", 0);
		Money=MoneyInt;
		
		NumberOfDigitsInMoneyNow = MoneyInt.ToString().Length;
		
		ArrayOfDigitsInMoneyNow = new int[NumberOfDigitsInMoneyNow];
		
		for(int i=NumberOfDigitsInMoneyNow-1; i>=0;i--)
		{
			ArrayOfDigitsInMoneyNow[i]=MoneyInt%10;
			MoneyInt/=10;
		}
		
	} //Awake päättyy
	
	
	/// <summary>
	/// Steps the selection one place left, cycling 0 → 3 → 2 → 1 → 0; the current cargo is found by
	/// which group is active, not from ChosenCargoIndex.
	/// </summary>
	public virtual void ShowNextCargoObjectOnTheLeft()
	{
		int indexOfActiveCargoNow=0;
		
		// Deactivates the first active group found; if no group is active, the index stays 0 and
		// the branches below treat it as cargo 0, wrapping to 3.
		for(int i=0;i<ListOfCargos.Count;i++)
		{
			if(ListOfCargos[i].activeInHierarchy==true)
			{
				indexOfActiveCargoNow=i;
				ListOfCargos[indexOfActiveCargoNow].SetActive(false);
				break;
			}
		}
		
		// Each branch activates the new group, puts its items back at the pose recorded in Awake
		// and writes 1 to "ChosenCargoNumberOfItems".
		if(indexOfActiveCargoNow==0)
		{
			indexOfActiveCargoNow=3;
			ListOfCargos[indexOfActiveCargoNow].SetActive(true);
			
				Barrel0.transform.position = PositionCargo3_0;
				Barrel1.transform.position = PositionCargo3_1;
				Barrel2.transform.position = PositionCargo3_2;
				Barrel3.transform.position = PositionCargo3_3;
				
				Barrel0.transform.rotation = RotationCargo3_0;
				Barrel1.transform.rotation = RotationCargo3_1;
				Barrel2.transform.rotation = RotationCargo3_2;
				Barrel3.transform.rotation = RotationCargo3_3;
			
			PlayerPrefs.SetInt("ChosenCargoNumberOfItems",1); 
		}
		else if(indexOfActiveCargoNow==1)
		{
			// Activating index − 1 before the variable is reassigned reaches cargo 0, the same
			// group that the variable is then set to.
			ListOfCargos[indexOfActiveCargoNow-1].SetActive(true);
			indexOfActiveCargoNow=0;
			
				Box0.transform.position = PositionCargo0_0;
				Box1.transform.position = PositionCargo0_1;
				Box2.transform.position = PositionCargo0_2;
				Box3.transform.position = PositionCargo0_3;
				
				Box0.transform.rotation = RotationCargo0_0;
				Box1.transform.rotation = RotationCargo0_1;
				Box2.transform.rotation = RotationCargo0_2;
				Box3.transform.rotation = RotationCargo0_3;
			
			
			PlayerPrefs.SetInt("ChosenCargoNumberOfItems",1); 
		}
		else if(indexOfActiveCargoNow==2)
		{
			indexOfActiveCargoNow=1;
			ListOfCargos[indexOfActiveCargoNow].SetActive(true);
			
				Log0.transform.position = PositionCargo1_0;
				
				Log0.transform.rotation = RotationCargo1_0;
			
			PlayerPrefs.SetInt("ChosenCargoNumberOfItems",1); 
		}
		else if(indexOfActiveCargoNow==3)
		{
			indexOfActiveCargoNow=2;
			ListOfCargos[indexOfActiveCargoNow].SetActive(true);
			
				Pumpkin0.transform.position = PositionCargo2_0;
				Pumpkin1.transform.position = PositionCargo2_1;
				Pumpkin2.transform.position = PositionCargo2_2;
				Pumpkin3.transform.position = PositionCargo2_3;
				
				Pumpkin0.transform.rotation = RotationCargo2_0;
				Pumpkin1.transform.rotation = RotationCargo2_1;
				Pumpkin2.transform.rotation = RotationCargo2_2;
				Pumpkin3.transform.rotation = RotationCargo2_3;
			
			PlayerPrefs.SetInt("ChosenCargoNumberOfItems",1);
		}
		
		// The new index is saved in both PlayerPrefs and the field, so OnGUI's lock, price and buy
		// checks refer to the newly shown cargo.
		PlayerPrefs.SetInt("ChosenCargo",indexOfActiveCargoNow); 
		ChosenCargoIndex = indexOfActiveCargoNow;
	}
		
	/// <summary>
	/// Mirror of the left method, cycling 0 → 1 → 2 → 3 → 0 with the same scan, pose reset and
	/// saving.
	/// </summary>
	public virtual void ShowNextCargoObjectOnTheRight()
	{
		int indexOfActiveCargoNow=0;
		
		for(int i=0;i<ListOfCargos.Count;i++)
		{
			if(ListOfCargos[i].activeInHierarchy==true)
			{
				indexOfActiveCargoNow=i;
				ListOfCargos[indexOfActiveCargoNow].SetActive(false);
				break;
			}
		}
		
		if(indexOfActiveCargoNow==0)
		{
			indexOfActiveCargoNow=1;
			ListOfCargos[indexOfActiveCargoNow].SetActive(true);
			
				Log0.transform.position = PositionCargo1_0;
				
				Log0.transform.rotation = RotationCargo1_0;
				
			PlayerPrefs.SetInt("ChosenCargoNumberOfItems",1); 
		}
		else if(indexOfActiveCargoNow==1)
		{
			indexOfActiveCargoNow=2;
			ListOfCargos[indexOfActiveCargoNow].SetActive(true);
			
				Pumpkin0.transform.position = PositionCargo2_0;
				Pumpkin1.transform.position = PositionCargo2_1;
				Pumpkin2.transform.position = PositionCargo2_2;
				Pumpkin3.transform.position = PositionCargo2_3;
				
				Pumpkin0.transform.rotation = RotationCargo2_0;
				Pumpkin1.transform.rotation = RotationCargo2_1;
				Pumpkin2.transform.rotation = RotationCargo2_2;
				Pumpkin3.transform.rotation = RotationCargo2_3;
			
			PlayerPrefs.SetInt("ChosenCargoNumberOfItems",1);
		}
		else if(indexOfActiveCargoNow==2)
		{
			indexOfActiveCargoNow=3;
			ListOfCargos[indexOfActiveCargoNow].SetActive(true);
			
				Barrel0.transform.position = PositionCargo3_0;
				Barrel1.transform.position = PositionCargo3_1;
				Barrel2.transform.position = PositionCargo3_2;
				Barrel3.transform.position = PositionCargo3_3;
				
				Barrel0.transform.rotation = RotationCargo3_0;
				Barrel1.transform.rotation = RotationCargo3_1;
				Barrel2.transform.rotation = RotationCargo3_2;
				Barrel3.transform.rotation = RotationCargo3_3;
		
			PlayerPrefs.SetInt("ChosenCargoNumberOfItems",1);
		}
		else if(indexOfActiveCargoNow==3)
		{
			// Index − 3 is 0 here, so this wraps from cargo 3 back to cargo 0.
			ListOfCargos[indexOfActiveCargoNow-3].SetActive(true);
			indexOfActiveCargoNow=0;
			
				Box0.transform.position = PositionCargo0_0;
				Box1.transform.position = PositionCargo0_1;
				Box2.transform.position = PositionCargo0_2;
				Box3.transform.position = PositionCargo0_3;
				
				Box0.transform.rotation = RotationCargo0_0;
				Box1.transform.rotation = RotationCargo0_1;
				Box2.transform.rotation = RotationCargo0_2;
				Box3.transform.rotation = RotationCargo0_3;
			
			PlayerPrefs.SetInt("ChosenCargoNumberOfItems",1);
		}
		
		PlayerPrefs.SetInt("ChosenCargo",indexOfActiveCargoNow); 
		ChosenCargoIndex = indexOfActiveCargoNow;
	}
	
	
	public virtual void InitListOfNumberTextures()
	{
		// The load paths "Numbers/0" to "Numbers/9" put digit d at list index d.
		for(int i=0;i<10;i++)
		{
		ListOfNumberTextures.Add((Texture2D) Resources.Load("Numbers/"+i, typeof(Texture2D)));
		}
		
		ListOfNumberTextures.Add((Texture2D) Resources.Load("Numbers/SlashForward", typeof(Texture2D)));
		ListOfNumberTextures.Add((Texture2D) Resources.Load("Numbers/KaarisulkuVasen", typeof(Texture2D)));
		ListOfNumberTextures.Add((Texture2D) Resources.Load("Numbers/KaarisulkuOikea", typeof(Texture2D)));
	}
	
	/// <summary>
	/// Load order defines the InfoTextureIndex values that OnGUI uses: 0 empty, 1 not enough money,
	/// 2 not available, 3 already owned, 4 after a purchase.
	/// </summary>
	public virtual void InitListOfInfoTextures()
	{
		ListOfInfoTextures.Add((Texture2D) Resources.Load("InfoEmpty", typeof(Texture2D)));
		ListOfInfoTextures.Add((Texture2D) Resources.Load("InfoNotEnoughMoney", typeof(Texture2D)));
		ListOfInfoTextures.Add((Texture2D) Resources.Load("InfoCargoNotAvailable", typeof(Texture2D)));
		ListOfInfoTextures.Add((Texture2D) Resources.Load("InfoAlreadyHaveThisCargo", typeof(Texture2D)));
		ListOfInfoTextures.Add((Texture2D) Resources.Load("InfoNicePieceOfACargo", typeof(Texture2D)));
		
	}
	
	/// <summary>
	/// Entry i is the price image that OnGUI shows for cargo i.
	/// </summary>
	public virtual void InitListOfCargoPriceTextures()
	{
		ListOfCargoPriceTextures.Add((Texture2D) Resources.Load("PriceCargo0", typeof(Texture2D)));
		ListOfCargoPriceTextures.Add((Texture2D) Resources.Load("PriceCargo1", typeof(Texture2D)));
		ListOfCargoPriceTextures.Add((Texture2D) Resources.Load("PriceCargo2", typeof(Texture2D)));
		ListOfCargoPriceTextures.Add((Texture2D) Resources.Load("PriceCargo3", typeof(Texture2D)));
		ListOfCargoPriceTextures.Add((Texture2D) Resources.Load("PriceCargo4", typeof(Texture2D)));
	}
	
	/// <summary>
	/// Order matters because the lock flag indexes this list: 0 gives LockOff for an owned cargo
	/// and 1 gives LockOn for a locked one.
	/// </summary>
	public virtual void InitListOfLockTextures()
	{
		ListOfLockTextures.Add((Texture2D) Resources.Load("LockOff", typeof(Texture2D)));
		ListOfLockTextures.Add((Texture2D) Resources.Load("LockOn", typeof(Texture2D)));
		
	}
}
