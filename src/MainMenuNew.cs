/*
 * Draws a main menu with Unity's immediate-mode GUI, scaled from an 800 by 480 design layout to
 * the current screen. Start loads the textures and button styles from Resources, computes each
 * rectangle once through GetWidth and GetHeight, and plays or stops the attached audio according
 * to the static IsSound flag. Each OnGUI pass then draws either the menu or the about screen,
 * chosen by showAbout. Nothing is drawn while Escape has toggled isQuit on in Update. The menu
 * buttons toggle sound, load the next scene, open store pages, show the about screen or quit.
 */
using System;
using UnityEngine;

[Serializable]
public class MainMenuNew : MonoBehaviour
{
	public  void Start ()
	{
		backgroundScreen1 = ((Texture2D) Resources.Load("MainMenu/bg"));
		logo = ((Texture2D) Resources.Load("MainMenu/Title"));
		aboutUs = ((Texture2D) Resources.Load("aboutus"));
		playStyle.normal.background = ((Texture2D) Resources.Load("MainMenu/Start-off"));
		playStyle.hover.background = ((Texture2D) Resources.Load("MainMenu/Start-on"));
		playStyle.active.background = ((Texture2D) Resources.Load("MainMenu/Start-on"));
		rateStyle.normal.background = ((Texture2D) Resources.Load("MainMenu/rate-off"));
		rateStyle.hover.background = ((Texture2D) Resources.Load("MainMenu/rate-on"));
		rateStyle.active.background = ((Texture2D) Resources.Load("MainMenu/Srate-on"));
		moreStyle.normal.background = ((Texture2D) Resources.Load("MainMenu/more-games_off"));
		moreStyle.hover.background = ((Texture2D) Resources.Load("MainMenu/more-games_on"));
		moreStyle.active.background = ((Texture2D) Resources.Load("MainMenu/more-games_on"));
		aboutStyle.normal.background = ((Texture2D) Resources.Load("MainMenu/about_off"));
		aboutStyle.hover.background = ((Texture2D) Resources.Load("MainMenu/about_on"));
		aboutStyle.active.background = ((Texture2D) Resources.Load("MainMenu/Sabout_on"));
		exitStyle.normal.background = ((Texture2D) Resources.Load("MainMenu/exit-off"));
		exitStyle.hover.background = ((Texture2D) Resources.Load("MainMenu/exit-on"));
		exitStyle.active.background = ((Texture2D) Resources.Load("MainMenu/exit-on"));
		backStyle.normal.background = ((Texture2D) Resources.Load("back"));
		backStyle.hover.background = ((Texture2D) Resources.Load("back-on"));
		backStyle.active.background = ((Texture2D) Resources.Load("back-on"));
		soundon.normal.background = ((Texture2D) Resources.Load("MainMenu/Sound-on"));
		soundon.hover.background = ((Texture2D) Resources.Load("MainMenu/Sound-on"));
		soundon.active.background = ((Texture2D) Resources.Load("MainMenu/Sound-on"));
		soundoff.normal.background = ((Texture2D) Resources.Load("MainMenu/Sound-off"));
		soundoff.hover.background = ((Texture2D) Resources.Load("MainMenu/Sound-off"));
		soundoff.active.background = ((Texture2D) Resources.Load("MainMenu/Sound-off"));
		// The rectangles are fixed from the screen size at Start, so a later resolution change
		// does not move or resize them.
		backgroundScreenPos1 = new Rect(0, 0, GetWidth(800), GetHeight(480));
		soundpos = new Rect(GetWidth(700), GetHeight(15), GetWidth(80), GetHeight(60));
		logoPos = new Rect(GetWidth(50), GetHeight(0), GetWidth(300), GetHeight(180));
		playPos = new Rect(GetWidth(540), GetHeight(360), GetWidth(240), GetHeight(60));
		ratePos = new Rect(GetWidth(50), GetHeight(290), GetWidth(200), GetHeight(50));
		morePos = new Rect(GetWidth(50), GetHeight(360), GetWidth(200), GetHeight(50));
		aboutPos = new Rect(GetWidth(112), GetHeight(350), GetWidth(200), GetHeight(50));
		exitPos = new Rect(GetWidth(720), GetHeight(400), GetWidth(72), GetHeight(72));
		aboutCPos = new Rect(0, 0, GetWidth(800), GetHeight(480));
		backPos = new Rect(GetWidth(10), GetHeight(438), GetWidth(104), GetHeight(40));
		// IsSound is static, so a sound choice made earlier in the run survives a reload of this
		// scene and is applied again here.
		if (IsSound)
		{
			audio.Play();
		}
		else
		{
			audio.Stop();
		}
	}
	
	public  void OnEnable ()
	{
		print("script was enabled");
	}
	
	public  void Update ()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			// Escape toggles rather than sets, so a second press brings the menu back.
			isQuit = !isQuit;
		}
	}
	
	public  void OnGUI ()
	{
		if (!isQuit)
		{
			// Only one of the two screens is drawn per GUI pass, and the about screen fully
			// replaces the menu.
			if (showAbout)
			{
				showAboutWindow();
			}
			else
			{
				showGUI();
			}
		}
	}
	
	public  void showGUI ()
	{
		GUI.DrawTexture(backgroundScreenPos1, backgroundScreen1);
		GUI.DrawTexture(logoPos, logo);
		// Each sound button is drawn only while IsSound matches it. A click flips the flag and
		// starts or stops the audio to match.
		if (IsSound && GUI.Button(soundpos, string.Empty, soundon))
		{
			IsSound = false;
			audio.Stop();
		}
		if (!IsSound && GUI.Button(soundpos, string.Empty, soundoff))
		{
			IsSound = true;
			audio.Play();
		}
		if (GUI.Button(playPos, string.Empty, playStyle))
		{
			Application.LoadLevel("levelmanue");
		}
		if (GUI.Button(ratePos, string.Empty, rateStyle))
		{
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.cargo.forklift.simulator");
		}
		if (GUI.Button(morePos, string.Empty, moreStyle))
		{
			Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample+Studio");
		}
		if (GUI.Button(aboutPos, string.Empty, aboutStyle))
		{
			// The about screen replaces the menu from the next GUI pass onward.
			showAbout = true;
		}
		if (GUI.Button(exitPos, string.Empty, exitStyle))
		{
			Application.Quit();
		}
	}
	
	public  void showAboutWindow ()
	{
		GUI.DrawTexture(aboutCPos, aboutUs);
		if (GUI.Button(backPos, string.Empty, backStyle))
		{
			// Clearing the flag returns to the main menu on the next GUI pass.
			showAbout = false;
		}
	}
	
	/// <summary>
	/// Turns the value into a percentage of 480, then takes that percentage of Screen.height and
	/// truncates it to an int. For example, on a 720-pixel-high screen, 360 becomes 75 percent and
	/// then 540.
	/// </summary>
	public  int GetHeight (float value)
	{
		float height;
		height = value * 100 / 480;
		return (int)(Screen.height * height / 100);
	}
	
	/// <summary>
	/// Uses the same mapping as GetHeight, but against an 800-wide layout and Screen.width. On a
	/// 1280-pixel-wide screen, 540 becomes 67.5 percent and then 864.
	/// </summary>
	public  int GetWidth (float value)
	{
		float width;
		width = value * 100 / 800;
		return (int)(Screen.width * width / 100);
	}
	
	public  void Main ()
	{
	}
	
	public Texture2D backgroundScreen1;
	
	public Texture2D backgroundScreen2;
	
	public Texture2D backgroundScreen3;
	
	public Texture2D logo;
	
	public Texture2D logo1;
	
	public Texture2D bottomLine;
	
	public Texture2D aboutUs;
	
	public GUIStyle playStyle;
	
	public GUIStyle rateStyle;
	
	public GUIStyle moreStyle;
	
	public GUIStyle aboutStyle;
	
	public GUIStyle exitStyle;
	
	public GUIStyle backStyle;
	
	public GUIStyle soundon;
	
	public GUIStyle soundoff;
	
	public Rect backgroundScreenPos1;
	
	public Rect backgroundScreenPos2;
	
	public Rect backgroundScreenPos3;
	
	public Rect logoPos;
	
	public Rect logoPos1;
	
	public Rect bottomLinePos;
	
	public Rect menuPos;
	
	public Rect playPos;
	
	public Rect ratePos;
	
	public Rect morePos;
	
	public Rect aboutCPos;
	
	public Rect exitPos;
	
	public Rect aboutPos;
	
	public Rect backPos;
	
	public Rect soundpos;
	
	public bool isQuit;
	
	public bool showAbout;
	
	/// <summary>
	/// Static, so every instance shares one value and it lasts across scene loads. It starts true,
	/// so audio plays on first Start.
	/// </summary>
	[System.NonSerialized]
	public static bool IsSound = true;
}
