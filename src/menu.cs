/*
 * A Unity main menu drawn with immediate-mode GUI. Start turns the MusicOn and SoundOn PlayerPrefs
 * strings into "True" or "False" and loads the button textures from Resources. Update flips the
 * static isQuit flag on Escape and shows or hides the menu music object from the stored setting.
 * OnGUI draws either the main menu or a quit confirmation panel, depending on isQuit. Ads go
 * through AdsManager when the component is enabled, at Start, and whenever music or sound is
 * switched off.
 */
using UnityEngine;

using System.Collections; 

 [System.Serializable]

public class menu : MonoBehaviour {

	bool isPause=false;

	public void Start () {

		// Any stored value other than "False", an unset key included, is rewritten as "True", so
		// every later check only meets these two strings.
		if(PlayerPrefs.GetString("MusicOn")=="False")
		{
			PlayerPrefs.SetString("MusicOn","False");
			PlayerPrefs.Save();
		}else{
			PlayerPrefs.SetString("MusicOn","True");
			PlayerPrefs.Save();
		}

		if(PlayerPrefs.GetString("SoundOn")=="False")
		{
			PlayerPrefs.SetString("SoundOn","False");
			PlayerPrefs.Save();
		}else{
			PlayerPrefs.SetString("SoundOn","True");
			PlayerPrefs.Save();
		}

		LoadMyResources();
        AdsManager.ShowBannerAd();


	}

    public GUIStyle missionBtn;
    public GUIStyle musicOnText;
    public GUIStyle musicOffText;
    public GUIStyle texShare, texApp, texSoundOn, texSoundOff;
    public Texture texTitle, texBGQuit;
     

    [System.NonSerialized]
    public  static bool isQuit = false;
	public GUISkin mySkin;
	
     

 
 
    public Share shareClass;


	public int playerHealth = 0;
    [System.NonSerialized]
    public   static bool isPlay=false;
	/// <summary>
	/// The screen size is read once, when the component is created, and all button rectangles scale
	/// from these two values.
	/// </summary>
	private float SW = Screen.width;
	private float SH = Screen.height;
	
	public GUIStyle texQuit;
    public GUIStyle texNo;


	private Rect rectTryMe = new Rect(0, Screen.height - Screen.height * 0.256f, Screen.height * 0.256f, Screen.height * 0.256f); 
	private bool istexTryMe = true;

	public GameObject MenuAudio;

    [System.NonSerialized]
    public   static AndroidJavaClass pluginClass;
    [System.NonSerialized]
    public  static AndroidJavaObject jObject;
	
	// Update is called once per frame
	public void Update () {
		// isQuit is static, so the quit panel state is shared by every menu instance and outlives
		// a scene load.
		if (Input.GetKeyDown(KeyCode.Escape)) isQuit = !isQuit;

		// Both checks run every frame, so a toggle in OnGUI takes effect on the music object by
		// the next Update.
		if(PlayerPrefs.GetString("MusicOn")=="True")
			MenuAudio.gameObject.SetActive(true);
		
		if(PlayerPrefs.GetString("MusicOn")=="False")
			MenuAudio.gameObject.SetActive(false) ;
	 
	}
	public void OnGUI()
	{
		GUI.skin = mySkin;

        
        // Rects are fractions of the screen: on 1920x1080 the music button sits at x = 1920 - 384
        // = 1536 and y = 756, and it is 288 by 140.4 pixels.
        if (!isQuit)
		{
			GUI.DrawTexture(new Rect(SW * 0.15f, SH * 0.02f, SW * 0.7f, SH * 0.3f), texTitle);

			if(PlayerPrefs.GetString("MusicOn")=="True")
			{
				// The style drawn follows the current setting, and a click writes the opposite
				// value. Only switching off also shows an ad.
				if(GUI.Button(new Rect(SW-SW*0.2f, SH * 0.7f, SW * 0.15f, SH * 0.13f), string.Empty, musicOnText))
				{
					PlayerPrefs.SetString("MusicOn","False");
					PlayerPrefs.Save();
                    AdsManager.ShowAd();
				}
			}else{
				if(GUI.Button(new Rect(SW-SW*0.2f, SH * 0.7f, SW * 0.15f, SH * 0.13f), string.Empty, musicOffText))
				{
					PlayerPrefs.SetString("MusicOn","True");
					PlayerPrefs.Save();
				}
			}


			if(PlayerPrefs.GetString("SoundOn")=="True")
			{
				if(GUI.Button(new Rect(SW-SW*0.36f, SH  * 0.53f, SW * 0.15f, SH  * 0.13f), string.Empty, texSoundOn))
				{
					PlayerPrefs.SetString("SoundOn","False");
					PlayerPrefs.Save();
                    AdsManager.ShowAd();
				}
			}else{
				if(GUI.Button(new Rect(SW-SW*0.36f, SH  * 0.53f, SW * 0.15f, SH  * 0.13f), string.Empty, texSoundOff))
				{
					PlayerPrefs.SetString("SoundOn","True");
					PlayerPrefs.Save();
				}
			}
			
			if(GUI.Button(new Rect(SW*0.36f, SH * 0.35f,SW*0.28f, SH  * 0.13f), string.Empty, missionBtn ))
			{
                // The activity indicator coroutine starts before scene 1 is requested, and isPlay
                // is set after both calls.
                StartCoroutine(Load());  
				Application.LoadLevel(1);
				isPlay = true;
			}
			
			if(GUI.Button(new Rect(SW*0.05f, SH  * 0.7f, SW * 0.15f, SH  * 0.13f), string.Empty, texApp ))
			{
			
				Application.OpenURL("https://play.google.com/store/apps/dev?id=0000000000000000000");
			}
			
			if(GUI.Button(new Rect(SW*0.21f, SH  * 0.53f, SW * 0.15f, SH  * 0.13f), string.Empty, texShare ))
			{
				Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.commando.attack.action.free");
			}

		}else{
			GUI.DrawTexture(new Rect(SW * 0.25f, SH * 0.25f, SW * 0.55f, SH * 0.55f), texBGQuit);
			
			// "Quit" ends the application. "No" clears isQuit so the main menu draws again on the
			// next GUI pass.
			if(GUI.Button(new Rect(SW * 0.32f, SH * 0.53f, SW * 0.13f, SH * 0.13f), string.Empty, texQuit ))
			{
                
				Application.Quit();
			}
			
			if(GUI.Button(new Rect(SW * 0.58f, SH * 0.53f, SW * 0.13f, SH * 0.13f), string.Empty, texNo))
			{
				isQuit = false;
			}
			
		}
	}
	
	public void OnEnable()
	{
		// Unity calls OnEnable before Start, so the ads are set up before Start asks for the
		// banner a second time.
		AdsManager.GetInstance().InitiateAds();
        AdsManager.ShowBannerAd();
        AdsManager.ShowBannerBC();
	}
	
	/// <summary>
	/// Changes the shared GUIStyle objects in place. The hover and active states both use the
	/// texture whose name ends in "1" or "-selector", and a missing resource leaves that state
	/// null.
	/// </summary>
	public void LoadMyResources() 
	{
		missionBtn.normal.background = Resources.Load("missionBtn") as Texture2D;
	    missionBtn.hover.background = Resources.Load("missionBtn1") as Texture2D;
		missionBtn.active.background = Resources.Load("missionBtn1") as Texture2D;
		
		musicOnText.normal.background = Resources.Load("musicOn") as Texture2D;
		musicOffText.normal.background = Resources.Load("musicOff") as Texture2D;
		
		texShare.normal.background = Resources.Load("texShare") as Texture2D;
		texShare.hover.background = Resources.Load("texShare1") as Texture2D;
		texShare.active.background = Resources.Load("texShare1") as Texture2D;
		
		texApp.normal.background = Resources.Load("texApp") as Texture2D;
		texApp.hover.background = Resources.Load("texApp1") as Texture2D;
		texApp.active.background = Resources.Load("texApp1") as Texture2D;
		
		texSoundOn.normal.background = Resources.Load("texSoundOn") as Texture2D;
		texSoundOff.normal.background = Resources.Load("texSoundOff") as Texture2D;	
		
		texTitle = Resources.Load("texTitle",typeof(Texture)) as Texture;	
		texBGQuit = Resources.Load("texQuit",typeof(Texture)) as Texture; 
		
		texQuit.normal.background = Resources.Load("exit") as Texture2D;
		texQuit.hover.background = Resources.Load("exit-selector") as Texture2D;
		texQuit.active.background = Resources.Load("exit-selector") as Texture2D;
		
		texNo.normal.background = Resources.Load("no") as Texture2D;
		texNo.hover.background = Resources.Load("no-selector") as Texture2D;
		texNo.active.background = Resources.Load("no-selector") as Texture2D;
	}
	
	
	/// <summary>
	/// Sets the large Android indicator style and starts the indicator. The zero-second wait just
	/// yields once.
	/// </summary>
	public IEnumerator Load() {
		 Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
            //Show Activity Indicator     
            Handheld.StartActivityIndicator();
            yield return new WaitForSeconds(0.0f);
    }
}
