/*
 * Draws the level selection screen. Start loads the textures, unlocks level 1 in PlayerPrefs,
 * applies the sound setting and shows an interstitial ad. OnGUI then redraws the frame, the
 * background and the loading texture on every GUI event and calls MapMenu, which runs
 * createLevelItem once for each level on the current Page. Each item reads its level's saved score
 * and lock flag and draws stars or a lock. Clicking an unlocked level starts the activity
 * indicator and an asynchronous load of the scene whose build index equals the level number.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class LevelsMenuScript : MonoBehaviour {
    public GUISkin newSkin;
    	
    public Texture2D MenuBackgroundTexture;
    public Rect levelFramePos;
    /// <summary>
    /// Start assigns both fields again after it sets the orientation.
    /// </summary>
    float w = Screen.width;
    float h = Screen.height;
    public Rect menuPos;
    public Texture2D levelFrame;

	public GUITexture gui_Texture;
	
	public GUIStyle level1Texture;
	public GUIStyle level2Texture;
	public GUIStyle level3Texture;
	public GUIStyle level4Texture;
    public GUIStyle level5Texture;
    public GUIStyle level6Texture;
    public GUIStyle level7Texture;
    public GUIStyle level8Texture;
    public Rect backgroundScreenPos1;
    public GUIStyle buttonStyle;
	public GUIStyle backButtonStyle;
	public GUIStyle backgroundTexture;
	public Texture StarTexture;
    public Texture StarActiveTexture;
    public Texture LevelLockedTexture;
    public Texture LoadingLevelTexture;
    public Texture2D backgroundScreen1;
    AsyncOperation asyncOperation;
    bool isLoadingLevel;
    /// <summary>
    /// Selects the layout in MapMenu: 1 places levels 1 to 8, and 2 places levels 5 to 8 with
    /// larger buttons.
    /// </summary>
    public int Page = 1;
    public GUIStyle NextStyle;
    public GUIStyle BackStyle;
    public GUIStyle labels;
	
	public void Start() {		
        backgroundScreen1 = (Texture2D)Resources.Load("LevelsMenu/bg");
		NextStyle.normal.background = (Texture2D)Resources.Load("LevelsMenu/back arrow");
		NextStyle.hover.background = (Texture2D)Resources.Load("LevelsMenu/back arrow");
        NextStyle.active.background = (Texture2D)Resources.Load("LevelsMenu/fback arrow");	 
		BackStyle.normal.background = (Texture2D)Resources.Load("LevelsMenu/forword arrow");
		BackStyle.hover.background = (Texture2D)Resources.Load("LevelsMenu/forword arrow");		
        BackStyle.active.background = (Texture2D)Resources.Load("LevelsMenu/forword arrow");
		
		backButtonStyle.normal.background = (Texture2D)Resources.Load("LevelsMenu/back");
		backButtonStyle.hover.background = (Texture2D)Resources.Load("LevelsMenu/back");
        backButtonStyle.active.background = (Texture2D)Resources.Load("LevelsMenu/back");	
		
		
		level1Texture.normal.background = (Texture2D)Resources.Load("LevelsMenu/level1");
		level1Texture.hover.background = (Texture2D)Resources.Load("LevelsMenu/level1-ON");
        level1Texture.active.background = (Texture2D)Resources.Load("LevelsMenu/level1-ON");
		
		level2Texture.normal.background = (Texture2D)Resources.Load("LevelsMenu/level2");
		level2Texture.hover.background = (Texture2D)Resources.Load("LevelsMenu/level2-ON");
        level2Texture.active.background = (Texture2D)Resources.Load("LevelsMenu/level2-ON");
		
		level3Texture.normal.background = (Texture2D)Resources.Load("LevelsMenu/level3");
		level3Texture.hover.background = (Texture2D)Resources.Load("LevelsMenu/level3-ON");
        level3Texture.active.background = (Texture2D)Resources.Load("LevelsMenu/level3-ON");	
					
		level4Texture.normal.background = (Texture2D)Resources.Load("LevelsMenu/level4");
		level4Texture.hover.background = (Texture2D)Resources.Load("LevelsMenu/level4-ON");
        level4Texture.active.background = (Texture2D)Resources.Load("LevelsMenu/level4-ON");

        level5Texture.normal.background = (Texture2D)Resources.Load("LevelsMenu/level5");
        level5Texture.hover.background = (Texture2D)Resources.Load("LevelsMenu/level5-ON");
        level5Texture.active.background = (Texture2D)Resources.Load("LevelsMenu/level5-ON");

        level6Texture.normal.background = (Texture2D)Resources.Load("LevelsMenu/level6");
        level6Texture.hover.background = (Texture2D)Resources.Load("LevelsMenu/level6-ON");
        level6Texture.active.background = (Texture2D)Resources.Load("LevelsMenu/level6-ON");

        level7Texture.normal.background = (Texture2D)Resources.Load("LevelsMenu/level7");
        level7Texture.hover.background = (Texture2D)Resources.Load("LevelsMenu/level7-ON");
        level7Texture.active.background = (Texture2D)Resources.Load("LevelsMenu/level7-ON");

        level8Texture.normal.background = (Texture2D)Resources.Load("LevelsMenu/level8");
        level8Texture.hover.background = (Texture2D)Resources.Load("LevelsMenu/level8-ON");
        level8Texture.active.background = (Texture2D)Resources.Load("LevelsMenu/level8-ON");
	



       
		LoadingLevelTexture = (Texture)Resources.Load ("loading");
        LevelLockedTexture = (Texture)Resources.Load("LevelsMenu/locked");
        levelFrame = (Texture2D)Resources.Load("bg-frame");
        StarTexture = (Texture)Resources.Load("off-stars");
        StarActiveTexture = (Texture)Resources.Load("on-stars");	


		labels.normal.textColor = Color.yellow;
		// The font size comes from GetFontSize(15), e.g. 32 on a 480-high landscape screen.
		labels.fontSize = GetFontSize(15);
		labels.alignment = TextAnchor.MiddleCenter;
		labels.font = (Font)Resources.Load("28 Days Later_0");
	
		
		// All three rectangles cover the full 800 by 480 reference area, which is the whole
		// screen.
		menuPos = new Rect(0,0,GetWidth(800), GetHeight(480));
        levelFramePos = new Rect(0, 0, GetWidth(800), GetHeight(480));
        backgroundScreenPos1 = new Rect(0,0,GetWidth(800), GetHeight(480));
		
		Screen.orientation = ScreenOrientation.Landscape; 		
		w=Screen.width;
		h=Screen.height;
		
		 		
		// Level 1 is forced unlocked on every visit, because createLevelItem treats a zero or
		// never-saved LockedLevel key as locked.
		PlayerPrefs.SetInt("LockedLevel1", 1);
		PlayerPrefs.Save();
        // The menu music follows the sound setting in MainMenuNew.IsSound; this requires an
        // AudioSource on the same object.
        if (MainMenuNew.IsSound == true)
            this.audio.Play();
        else
            this.audio.Stop();

        AdsManager.ShowHeyzapInterstitial();
	}
	
	 public void Update ()
     {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // Escape leaves for the same scene as the back button in MapMenu.
            Application.LoadLevel("main manu");
        }
	}
	
    public void MapMenu()
    {
		// Positions are in 800 by 480 reference units. Page 1 puts two levels in the top row and
		// three in each of the next two rows.
		if(Page == 1) {		
			createLevelItem(1,GetWidth(170),GetHeight(130),GetWidth(200),GetHeight(55),level1Texture);
			createLevelItem(2,GetWidth(440),GetHeight(130),GetWidth(200),GetHeight(55),level2Texture);
			createLevelItem(3,GetWidth(70),GetHeight(230),GetWidth(200),GetHeight(55),level3Texture);
			createLevelItem(4,GetWidth(300),GetHeight(230),GetWidth(200),GetHeight(55),level4Texture);
			createLevelItem(5,GetWidth(520),GetHeight(230),GetWidth(200),GetHeight(55),level5Texture);
			createLevelItem(6,GetWidth(70),GetHeight(340),GetWidth(200),GetHeight(55),level6Texture);
			createLevelItem(7,GetWidth(300),GetHeight(340),GetWidth(200),GetHeight(55),level7Texture);
			createLevelItem(8,GetWidth(520),GetHeight(340),GetWidth(200),GetHeight(55),level8Texture);
		}		
		if(Page == 2) {
			createLevelItem(5,GetWidth(130),GetHeight(130),GetWidth(220),GetHeight(55),level5Texture);
			createLevelItem(6,GetWidth(430),GetHeight(130),GetWidth(220),GetHeight(120),level6Texture);
			createLevelItem(7,GetWidth(130),GetHeight(300),GetWidth(220),GetHeight(120),level7Texture);
			createLevelItem(8,GetWidth(430),GetHeight(300),GetWidth(220),GetHeight(120),level8Texture);			
		}
		// The back button is drawn on every page.
		if(GUI.Button(new Rect(GetWidth(25),GetHeight(30),GetWidth(150),GetHeight(55)), 
			string.Empty, backButtonStyle)) 
			Application.LoadLevel("main manu");	
	}
    /// <summary>
    /// Draws one level button with its stars or its lock. The w and h parameters hide the fields of
    /// the same names, so inside this method they are the button size.
    /// </summary>
    public void createLevelItem(int level, float x, float y, float w, float h, GUIStyle lvltextur)
    {
        // GetInt returns 0 for a key that was never saved, so an unplayed level scores 0 and its
        // lock flag reads as locked.
        int scores = PlayerPrefs.GetInt("level" + level);
        bool LockedLevel = false;
        if (PlayerPrefs.GetInt("LockedLevel" + level) == 0)
            LockedLevel = true;
        else
            LockedLevel = false;

 		Rect newRect = new Rect(x, y, w, h);
        // GUI.Button is evaluated first, so a locked level is still drawn and only its click is
        // ignored. Both coroutines start in the same frame: one shows the native spinner, and the
        // other loads the scene.
        if (GUI.Button(newRect, string.Empty, lvltextur)  && !LockedLevel)
        {
            this.StartCoroutine(Load());
            this.StartCoroutine(startLevel(level));
        }
       
			
		if(!LockedLevel) {
            // Stars follow the score: 50 or more lights three, 30 to 49 lights two, 10 to 29
            // lights one and below 10 lights none, e.g. 35 lights the first two. They sit 150
            // reference units below the button's top edge.
            if (scores >= 50)
            {
                GUI.DrawTexture(new Rect(x + GetWidth(3), y + GetHeight(150), GetWidth(30), GetHeight(30)), StarActiveTexture);
                GUI.DrawTexture(new Rect(x + GetWidth(33), y + GetHeight(150), GetWidth(30), GetHeight(30)), StarActiveTexture);
                GUI.DrawTexture(new Rect(x + GetWidth(63), y + GetHeight(150), GetWidth(30), GetHeight(30)), StarActiveTexture);
            }
            if (scores >= 30 && scores < 50)
            {
                GUI.DrawTexture(new Rect(x + GetWidth(3), y + GetHeight(150), GetWidth(30), GetHeight(30)), StarActiveTexture);
                GUI.DrawTexture(new Rect(x + GetWidth(33), y + GetHeight(150), GetWidth(30), GetHeight(30)), StarActiveTexture);
                GUI.DrawTexture(new Rect(x + GetWidth(63), y + GetHeight(150), GetWidth(30), GetHeight(30)), StarTexture);
            }
            if (scores >= 10 && scores < 30)
            {
                GUI.DrawTexture(new Rect(x + GetWidth(3), y + GetHeight(150), GetWidth(30), GetHeight(30)), StarActiveTexture);
                GUI.DrawTexture(new Rect(x + GetWidth(33), y + GetHeight(150), GetWidth(30), GetHeight(30)), StarTexture);
                GUI.DrawTexture(new Rect(x + GetWidth(63), y + GetHeight(150), GetWidth(30), GetHeight(30)), StarTexture);
            }
            if (scores < 10)
            {
                GUI.DrawTexture(new Rect(x + GetWidth(3), y + GetHeight(150), GetWidth(30), GetHeight(30)), StarTexture);
                GUI.DrawTexture(new Rect(x + GetWidth(33), y + GetHeight(150), GetWidth(30), GetHeight(30)), StarTexture);
                GUI.DrawTexture(new Rect(x + GetWidth(63), y + GetHeight(150), GetWidth(30), GetHeight(30)), StarTexture);
            }
        }
		if(LockedLevel)
        {			
            // The lock texture is assigned to the shared buttonStyle on every draw. The overlay
            // sits 140 units to the right of the button's left edge, and clicking it does nothing.
            buttonStyle.normal.background = LevelLockedTexture as Texture2D;
            if (GUI.Button(new Rect(x + GetWidth(140), y + GetHeight(30), GetWidth(70), GetHeight(65)), string.Empty, buttonStyle))
            {
			}
		}
	}
	 /// <summary>
	 /// Loads the scene whose build index equals the level number and sets isLoadingLevel so that
	 /// OnGUI shows the loading texture. The loop yields before each update, so progress is first
	 /// written one frame after the load starts. It goes to the _Progress float on the material of
	 /// the object named "ProgressBar".
	 /// </summary>
	 public IEnumerator startLevel (int level) {	
        isLoadingLevel = true;
        asyncOperation = Application.LoadLevelAsync(level);		
        	
		while(!asyncOperation.isDone) {			
            yield return null;			
            // Update the loading bar on the plane	            
            GameObject progressBar = GameObject.Find("ProgressBar");
            progressBar.renderer.material.SetFloat("_Progress", asyncOperation.progress);
	       }	
	}
	
	 public void OnGUI () {
		// Later draws cover earlier ones: the background covers the frame, and the loading texture
		// and the menu go on top.
		GUI.DrawTexture(levelFramePos, levelFrame);
		GUI.DrawTexture(backgroundScreenPos1, backgroundScreen1);
			// The skin applies only to controls drawn after this line, that is, the buttons in
			// MapMenu.
			GUI.skin = newSkin;

        if (isLoadingLevel)
            GUI.DrawTexture(new Rect(GetWidth(600), GetHeight(410), GetWidth(150), GetHeight(33)), LoadingLevelTexture);
		
		MapMenu();
	}



    /// <summary>
    /// Scales the font by the shorter screen side, e.g. 1080 / 15 = 72.
    /// </summary>
    public int GetFontSize(float Ratio)
    {
        return (int)(Mathf.Min(Screen.width, Screen.height) / Ratio);
    }
    /// <summary>
    /// Integer math truncates the percentage to a whole number, e.g. 130 becomes 27%, so on a
    /// 480-high screen GetHeight(130) returns 129.
    /// </summary>
    public int GetHeight(int value)
    {
        int temp = value * 100 / 480;
        return Screen.height * temp / 100;
    }

    /// <summary>
    /// Float version of the same scaling for the 800-wide reference, e.g. 400 on a 1920-wide screen
    /// gives 50%, then 960.
    /// </summary>
    public int GetWidth(float value)
    {
        float temp = value * 100 / 800;
        return (int)(Screen.width * temp / 100);
    }
    public IEnumerator Load()
    {
        // Selects the large native activity indicator and starts it. The zero-second wait then
        // ends the coroutine on a later frame without stopping the indicator.
        Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
        Handheld.StartActivityIndicator();
        yield return new WaitForSeconds(0);

    }
	
}
