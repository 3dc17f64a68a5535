/*
 * Shows an exit dialog over the scene, toggled by the Escape key, with a quit button and a button
 * that opens a store page. The layout is authored for an 800 by 480 screen, and GetWidth and
 * GetHeight scale it to the real screen.
 */
using UnityEngine;
[System.Serializable]
public class Exit : MonoBehaviour {

	public GUIStyle Quit;
    public GUIStyle tryMe;
    public GUIStyle backBtn;
    public Texture2D backgroundScreen;
    public Rect backgroundScreenPos;
    Rect GroupRect;

    public bool isQuit;

    public void Start()
    {

        backBtn.normal.background = (Texture2D)Resources.Load("LevelsMenu/back");
        backgroundScreen = (Texture2D)Resources.Load("WantExit");
        Quit.normal.background = (Texture2D)Resources.Load("Quit");
        tryMe.normal.background = (Texture2D)Resources.Load("TryMe");

        GroupRect = new Rect (0,0, GetWidth(800), GetHeight(480));
        backgroundScreenPos = new Rect(0, 0, GetWidth(800), GetHeight(480));
	}
	
	 public void Update ()
     {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // Each press flips the dialog, so a second Escape hides it again.
            isQuit = !isQuit;
        }
	}	

	public void OnGUI () {
		
		if (isQuit) {	
            // The button rectangles below are relative to this group, which starts at the screen
            // origin, so they need no offset.
            GUI.BeginGroup(GroupRect);
            
            GUI.DrawTexture(backgroundScreenPos, backgroundScreen);
            if (GUI.Button(new Rect(GetWidth(210), GetHeight(355), GetWidth(150), GetHeight(50)), string.Empty, Quit))
            {
                print("quit dilog");
                isQuit = false;
                Application.Quit(); 
            }
            if (GUI.Button(new Rect(GetWidth(410), GetHeight(355), GetWidth(150), GetHeight(50)), string.Empty, tryMe))
            {
                Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.cargo.forklift.simulator");
            }
            GUI.EndGroup();
		}
	}
    /// <summary>
    /// Converts a coordinate on the 480-high reference into pixels through a percentage, e.g. 240
    /// on a 1080-high screen gives 50%, then 540.
    /// </summary>
    public int GetHeight(float value)
    {
        float temp = value * 100 / 480;
        return (int)(Screen.height * temp / 100);
    }

    public int GetWidth(float value)
    {
        float temp = value * 100 / 800;
        return (int)(Screen.width * temp / 100);
    }
}
