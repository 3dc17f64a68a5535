/*
 * Drives a touch-controlled car and draws its in-game HUD, timer and end-of-level dialogs using
 * Unity's immediate-mode GUI. Update turns the static input values (Accelration, steervalue,
 * brakevaue) into wheel torque, steering and brakes, picks a gear from wheel RPM and refreshes
 * per-finger touch trackers. OnGUI draws the controls and calls showgui, which runs the level
 * countdown. showgui decides between the success, crashed and paused states from the static flags
 * levelCompleted and isCrashed and the private isPaused; collisions, the target count and the
 * timer set those flags. Start must reset the statics and Time.timeScale, because both outlive a
 * scene reload.
 */
using System;
using UnityEngine;
using System.Collections;

[System.Serializable]
public class PlayerCar_Script22  : MonoBehaviour
{
    public WheelCollider FrontLeftWheel;
    public WheelCollider FrontRightWheel;
    public float[] GearRatio;
    public int CurrentGear;
    public AudioClip enginstartsound;
    public AudioClip Idlesound;
    [System.NonSerialized]
    static public int target;
    [System.NonSerialized]
    static public bool ForwardButtonPressed;
    [System.NonSerialized]
    static public bool isReversed;
    [System.NonSerialized]
    static public bool isParkingGear = true;
    [System.NonSerialized]
    static public bool LeftButtonPressed;
    [System.NonSerialized]
    static public bool RightButtonPressed;
    [System.NonSerialized]
    static public bool LifterUpButtonPressed;
    [System.NonSerialized]
    static public bool LifterDownButtonPressed;
    [System.NonSerialized]
    static public Rect btnForwardRect;
    [System.NonSerialized]
    static public Rect btnBackwardRect;
    [System.NonSerialized]
    static public Rect LeftbuttonRect;
    [System.NonSerialized]
    static public Rect RightbuttonRect;
    [System.NonSerialized]
    static public Rect LifterupbuttonRect;
    [System.NonSerialized]
    static public Rect LifterdownbuttonRect;
    [System.NonSerialized]
    static public Rect tglbtnParkingRect;
    [System.NonSerialized]
    static public float Accelration;
    [System.NonSerialized]
    static public float steervalue;
    [System.NonSerialized]
    static public float brakevaue;
    public int totaltarget;
    public Texture ForwardButtonNormalText;
    public Texture ForwardButtonActiveText;
    public Texture BackwardButtonNormalText;
    public Texture BackwardButtonActiveText;
    public Texture ParkingToggleBtn;
    public Texture ReverseToggleBtn;
    public Texture LeftButtonActiveText;
    public Texture LeftButtonNormalText;
    public Texture RightButtonActiveText;
    public Texture RightButtonNormalText;
    public Texture LifterUpButtonNormalText;
    public Texture LifterUpButtonActiveText;
    public Texture LifterDownButtonNormalText;
    public Texture LifterDownButtonActiveText;
    public Texture timerbg;
    virtual public void Awake()
    {

        startTime = (int)Time.time;

    }
    virtual public void Start()
    {
        // Lowering the centre of mass by 1.5 units keeps the car from tipping over in tight turns.
        rigidbody.centerOfMass = new Vector3(0, -1.5f, 0);
        // The end and pause dialogs set the global time scale to 0, and that value carries across
        // LoadLevel, so a restarted or next level would stay frozen without this reset.
        Time.timeScale = 1;
        labels.normal.textColor = Color.black;
        labels.fontSize = GetWidth(20);
        labels.font = Resources.Load("28 Days Later_0") as Font;
        labels.fontStyle = FontStyle.Bold;
        // target and the state flags are static, so they keep their values across scene loads and
        // must be cleared here for each new run.
        target = 0;
        w = Screen.width;
        h = Screen.height;
        isPaused = false;
        levelCompleted = false;
        isCrashed = false;
        // Control rectangles are fractions of the screen size, so they scale with any resolution;
        // the parking toggle instead uses the 800x480 design grid of GetWidth/GetHeight.
        btnForwardRect = new Rect(0.91f * w, 0.67f * h, 0.08f * w, 0.22f * h);
        btnBackwardRect = new Rect(0.71f * w, 0.77f * h, 0.13f * w, 0.12f * h);
        LeftbuttonRect = new Rect(0.01f * w, 0.71f * h, 0.1f * w, 0.2f * h);
        RightbuttonRect = new Rect(0.15f * w, 0.71f * h, 0.1f * w, 0.2f * h);
        LifterupbuttonRect = new Rect(0.01f * w, 0.3f * h, 0.08f * w, 0.1f * h);
        LifterdownbuttonRect = new Rect(0.01f * w, 0.5f * h, 0.08f * w, 0.1f * h);
        pauseRect = new Rect(0.87f * w, 0.01f * h, 0.1f * w, 0.12f * h);
        tglbtnParkingRect = new Rect(GetWidth(670), GetHeight(150), GetWidth(100), GetHeight(180));

        controlstexture.normal.background = (Texture2D)Resources.Load("controlls/Lifter");
        controlstexture.hover.background = (Texture2D)Resources.Load("controlls/Lifter-Hov");
        controlstexture.active.background = (Texture2D)Resources.Load("controlls/Lifter-Hov");
        crashed_sound = (AudioClip)Resources.Load("sound/crashed");
        ForwardButtonNormalText = (Texture)Resources.Load("accel-off");
        ForwardButtonActiveText = (Texture)Resources.Load("accel-on");
        BackwardButtonNormalText = (Texture)Resources.Load("reverse-off");
        BackwardButtonActiveText = (Texture)Resources.Load("reverse-on");
        LeftButtonNormalText = (Texture)Resources.Load("left-off");
        LeftButtonActiveText = (Texture)Resources.Load("left-on");
        RightButtonNormalText = (Texture)Resources.Load("Right-off");
        RightButtonActiveText = (Texture)Resources.Load("Right-on");
        LifterUpButtonNormalText = (Texture)Resources.Load("Lifterup-off");
        LifterUpButtonActiveText = (Texture)Resources.Load("Lifterup-on");
        LifterDownButtonNormalText = (Texture)Resources.Load("Lifterdown-off");
        LifterDownButtonActiveText = (Texture)Resources.Load("Lifterdown-on");
        ParkingToggleBtn = (Texture)Resources.Load("parking");
        ReverseToggleBtn = (Texture)Resources.Load("reverse");
        enginstartsound = (AudioClip)Resources.Load("sound/startsound");
        Idlesound = (AudioClip)Resources.Load("sound/lifter");
        timerbg = (Texture)Resources.Load("time");
        steerbg = (Texture2D)Resources.Load("steeringbg");
        labels.normal.textColor = Color.black;
        TitleTexture = (Texture2D)Resources.Load("level-cmplted-frame");
        levelfailedtxture = (Texture2D)Resources.Load("failed-frame");
        LevelPausedTexture = (Texture2D)Resources.Load("pause-menu-frame");
        LevelsButtonStyle.normal.background = (Texture2D)Resources.Load("main-menu-btn-off");
        LevelsButtonStyle.hover.background = (Texture2D)Resources.Load("main-menu-btn-on");
        LevelsButtonStyle.active.background = (Texture2D)Resources.Load("main-menu-btn-on");
        RestartButtonStyle.normal.background = (Texture2D)Resources.Load("restart-btn-off");
        RestartButtonStyle.hover.background = (Texture2D)Resources.Load("restart-btn-on");
        RestartButtonStyle.active.background = (Texture2D)Resources.Load("restart-btn-on");
        NextButtonStyle.normal.background = (Texture2D)Resources.Load("next-btn-off");
        NextButtonStyle.hover.background = (Texture2D)Resources.Load("next-btn-on");
        NextButtonStyle.active.background = (Texture2D)Resources.Load("next-btn-on");
        ResumeButtonStyle.normal.background = (Texture2D)Resources.Load("resume-btn-off");
        ResumeButtonStyle.hover.background = (Texture2D)Resources.Load("resume-btn-on");
        ResumeButtonStyle.active.background = (Texture2D)Resources.Load("resume-btn-on");
        PausedButtonStyle.normal.background = (Texture2D)Resources.Load("pause-off");
        PausedButtonStyle.hover.background = (Texture2D)Resources.Load("pause-off");
        PausedButtonStyle.active.background = (Texture2D)Resources.Load("pause-off");
        // The start clip plays once through PlayOneShot, and the idle clip assigned here starts 2
        // seconds later, after the start sound.
        this.audio.clip = Idlesound;
        GroupRect = new Rect((Screen.width / 2) -200, (Screen.height / 2) -200, 350, 350);
        this.audio.PlayOneShot(enginstartsound);
        this.audio.PlayDelayed(2);
    }
    virtual public void Update()
    {
        // Space gives a fixed 20 brake torque. Later in Update this value can be overridden by
        // brakevaue, or cleared again when space is up.
        if (Input.GetKey("space"))
        {
            
            FrontLeftWheel.brakeTorque = 20;
            FrontRightWheel.brakeTorque = 20;
           
        }else
        {
           
            FrontLeftWheel.brakeTorque = 0;
            FrontRightWheel.brakeTorque = 0;
        }
        // Drag grows with speed. At 25 m/s the drag is 0.1, and at 250 m/s it is 1.
        rigidbody.drag = (rigidbody.velocity.magnitude / 250);
        // Engine RPM is the mean front wheel RPM times the current gear ratio. For example, wheels
        // at 800 and 600 rpm in a gear of ratio 2 give 1400.
        EngineRPM = (FrontLeftWheel.rpm + FrontRightWheel.rpm) / 2 * GearRatio[CurrentGear];
        ShiftGears();
        // Pitch runs from 1 at idle up to a clamp of 2. For example, 1500 RPM against a 3000
        // maximum gives 1.5. Abs keeps reversing wheels from lowering the pitch.
        audio.pitch = Mathf.Abs((EngineRPM / MaxEngineRPM)) + 1.0f;
        if (audio.pitch > 2.0f) audio.pitch = 2.0f;
        // Each frame every tracker is first cleaned. Touches still present then update their
        // tracker, or start a new one, by fingerId. Trackers left not dirty have no touch this
        // frame and are ended.
        foreach (TouchTracker traker in trackers)
        {
            traker.Clean();
        }
        for (int i = 0; i < Input.touches.Length; i++)
        {
            // The Hashtable indexer returns null for an unknown fingerId, and ended trackers are
            // stored as null. Both cases lead to BeginTracking.
            TouchTracker traker = (TouchTracker)trackerLookup[Input.touches[i].fingerId];

            if (traker != null) traker.Update(Input.touches[i]);
            else traker = BeginTracking(Input.touches[i]);

        }
        // Ended trackers are gathered first because EndTracking removes them from trackers, and
        // changing an ArrayList while it is being enumerated throws.
        ArrayList removeList = new ArrayList();
        foreach (TouchTracker Tracker in trackers)
        {
            if (!Tracker.isDirty)
            {
                removeList.Add(Tracker);
            }
        }
        foreach (TouchTracker Tracker in removeList)
        {
            EndTracking(Tracker);
        }

        // If totaltarget is 0, this is true on the first frame and the level completes at once.
        if (target == totaltarget)
        {
            levelCompleted = true;
        }
        // Torque is divided by the gear ratio, so low gears with high ratios push less. For
        // example, 600 / 2 * 1 gives 300. Accelration, steervalue and brakevaue are static and are
        // only read in this class.
        FrontLeftWheel.motorTorque = (EngineTorque / GearRatio[CurrentGear]) * Accelration;
        FrontRightWheel.motorTorque = (EngineTorque / GearRatio[CurrentGear]) * Accelration;
        // Steering is at most 20 degrees times steervalue. For example, a steervalue of 0.5 gives
        // 10 degrees.
        FrontLeftWheel.steerAngle = 20 * steervalue;
        FrontRightWheel.steerAngle = 20 * steervalue;
        // A positive brakevaue replaces the space-key brake. Otherwise brakes are released only
        // when space is up, so the 20 set above survives.
        if (brakevaue > 0)
        {
            FrontLeftWheel.brakeTorque = brakevaue;
            FrontRightWheel.brakeTorque = brakevaue;
        }
        else if (!Input.GetKey("space"))
        {
            FrontLeftWheel.brakeTorque = 0;
            FrontRightWheel.brakeTorque = 0;
        }
    }

    /// <summary>
    /// Only the front left wheel's RPM is used for the gear search, while EngineRPM uses both
    /// wheels. If no gear qualifies, CurrentGear stays as it is.
    /// </summary>
    virtual public void ShiftGears()
    {
        if (EngineRPM >= MaxEngineRPM)
        {
            // Shifting up picks the lowest gear that keeps RPM under the maximum. For example,
            // with ratios {4,2,1} and the wheel at 800 rpm: 800*4=3200 fails, 800*2=1600 passes,
            // so gear 1 is chosen.
            int AppropriateGear = CurrentGear;

            for (int i = 0; i < GearRatio.Length; i++)
            {

                if (FrontLeftWheel.rpm * GearRatio[i] < MaxEngineRPM)
                {
                    AppropriateGear = i;
                    break;
                }
            }

            CurrentGear = AppropriateGear;
        }

        if (EngineRPM <= MinEngineRPM)
        {
            // Shifting down scans from the highest gear and picks the first one that keeps RPM
            // above the minimum. For example, at 400 rpm with ratios {4,2,1}: 400 and 800 fail,
            // 1600 passes, so gear 0 is chosen.
            int AppropriateGear = CurrentGear;

            for (int j = (GearRatio.Length - 1); j >= 0; j--)
            {
                if (FrontLeftWheel.rpm * GearRatio[j] > MinEngineRPM)
                {
                    AppropriateGear = j;
                    break;
                }
            }

            CurrentGear = AppropriateGear;
        }
    }

     virtual public void OnCollisionEnter(Collision col)

    {

        // Only objects tagged "crash" count. The crash state is delayed 1 second so the crash
        // sound plays before showgui freezes time and stops the audio.
        if (col.gameObject.tag == "crash")
        {
            print("crasheddd");
            this.audio.PlayOneShot(crashed_sound);
            Invoke("oncrashed", 1);
          
        }
    }

    /// <summary>
    /// Invoke calls this by name, so renaming it would silently break the crash path.
    /// </summary>
    virtual public void oncrashed ()
    {
      
            isCrashed = true;
    }
    /// <summary>
    /// Unity can call OnGUI several times per frame, once per GUI event, so everything drawn here
    /// and in showgui runs more than once per frame.
    /// </summary>
    virtual public void OnGUI()
    {
        // Etimer is the seconds left, using the startTime from the previous GUI call. For example,
        // timeDuration 160 and startTime 31 give 129.
        Etimer = (int)(timeDuration - startTime);
        // This button toggles ISControlls. When it is true, the driving controls are hidden.
        if (GUI.Button(new Rect(0.02f * w, 0.44f * h, 0.07f * w, 0.13f * h), string.Empty, controlstexture))
  
            {
                ISControlls = !ISControlls;
                print(ISControlls);

               
            }
        GUI.DrawTexture(new Rect(0.45f * w, 0.001f * h, 0.15f * w, 0.1f * h), timerbg);
        GUI.DrawTexture(new Rect(0.01f * w, 0.001f * h, 0.15f * w, 0.1f * h), timerbg);
        if (!ISControlls)
            carcantrolGUI();

        // Pausing puts the rigidbody to sleep and sets isPaused. showgui then freezes time and
        // shows the pause dialog on the same GUI pass.
        if (GUI.Button(pauseRect, string.Empty, PausedButtonStyle)) // pause button 
            {
                isPaused = true;
                 timer = startTime;
                transform.rigidbody.Sleep();

            }
        GUI.Box(new Rect(0.03f * w, 0.028f * h, 200, 40), "Target : " + target + "/" + totaltarget, labels);

        showgui();

      
    }
    /// <summary>
    /// This method only draws the controls. Each texture is chosen from a static pressed/state
    /// flag, and no input is read here.
    /// </summary>
    virtual public void carcantrolGUI()
    {

        if (ForwardButtonPressed)
        {
            GUI.DrawTexture(btnForwardRect, ForwardButtonActiveText);

        }
        else
        {
            GUI.DrawTexture(btnForwardRect, ForwardButtonNormalText);

        }
        if (isReversed)
        {
            GUI.DrawTexture(btnBackwardRect, BackwardButtonActiveText);


        }
        else
        {
            GUI.DrawTexture(btnBackwardRect, BackwardButtonNormalText);

        }
        if (isParkingGear)
        {
            GUI.DrawTexture(tglbtnParkingRect, ParkingToggleBtn);


        }
        else
        {
            GUI.DrawTexture(tglbtnParkingRect, ReverseToggleBtn);

        }

        if (LeftButtonPressed)
        {
            GUI.DrawTexture(LeftbuttonRect, LeftButtonActiveText);


        }
        else
        {
            GUI.DrawTexture(LeftbuttonRect, LeftButtonNormalText);

        }
        if (RightButtonPressed)
        {
            GUI.DrawTexture(RightbuttonRect, RightButtonActiveText);


        }
        else
        {
            GUI.DrawTexture(RightbuttonRect, RightButtonNormalText);

        }


    }
   /// <summary>
   /// The new tracker is kept both in the list for per-frame iteration and in the lookup for
   /// finding it by fingerId.
   /// </summary>
   virtual public TouchTracker BeginTracking(Touch touch)
    {
        TouchTracker tracker = new TouchTracker(touch);
        trackers.Add(tracker);
        trackerLookup[touch.fingerId] = tracker;
        return tracker;
    }
    /// <summary>
    /// The lookup entry is set to null rather than removed. The indexer in Update treats null and a
    /// missing key the same way.
    /// </summary>
    virtual public void EndTracking(TouchTracker tracker)
    {
        tracker.End();
        trackers.Remove(tracker);
        trackerLookup[tracker.fingerId] = null;
    }
    /// <summary>
    /// While play continues, startTime follows whole seconds since level load plus one. On pause,
    /// crash or completion it stops updating, which freezes the displayed time.
    /// </summary>
    virtual  public void showgui()
    {
        if (!levelCompleted && !isCrashed && !isPaused) startTime = (int)(Time.timeSinceLevelLoad + 1);
        // When startTime reaches timeDuration, the run is marked as crashed, so running out of
        // time shows the crashed dialog.
        if ((startTime < timeDuration))
        {
            GUI.Box(new Rect(0.47f * w, 0.028f * h, 0.2f * w, 0.022f * h), "Time  " + TimerFormat.FormatTime(Etimer), labels);
   
        }
        else
        {
            isCrashed = true;
        }
        // These steps repeat on every GUI call while the dialog is shown. The ad flag is cleared
        // after the first call, so the interstitial appears only once.
        if (levelCompleted && !isCrashed)
        {

            transform.rigidbody.Sleep();
            Time.timeScale = 0;
            this.audio.Stop();
            // This stores the next level index under a key built from it. For example, finishing
            // level 3 writes "LockedLevel4" = 4.
            PlayerPrefs.SetInt("LockedLevel" + (Application.loadedLevel + 1), Application.loadedLevel + 1);
            PlayerPrefs.Save();
            if (isDeathAds)
            {
                AdsManager.ShowAdmobInterstitial();
                isDeathAds = false;
            }

            ShowDialog(eDialogs.Success);
        

        }
        if (!levelCompleted && isCrashed)
        {
            
            

            transform.rigidbody.Sleep();
            Time.timeScale = 0;
            this.audio.Stop();
            if (isDeathAds)
            {
                AdsManager.ShowAdmobInterstitial();
                isDeathAds = false;
            }

            ShowDialog(eDialogs.Crashed);

        }
        // Pause uses its own ad flag, isheyzapAds, separate from the one used by the end dialogs.
        if (isPaused && !levelCompleted && !isCrashed)
        {



            transform.rigidbody.Sleep();
            Time.timeScale = 0;
            this.audio.Stop();
            if (isheyzapAds)
            {
                AdsManager.ShowAdmobInterstitial();
                isheyzapAds = false;
            }

            ShowDialog(eDialogs.Paused);

        }
    }
    

    /// <summary>
    /// Every layout is placed on the 800x480 design grid through GetWidth and GetHeight, so it
    /// stretches to any screen.
    /// </summary>
    virtual public void ShowDialog(eDialogs dialog)
    {
        if (dialog == eDialogs.Success)
        {
            GUI.DrawTexture(new Rect(GetWidth(0), GetHeight(0), GetWidth(800), GetHeight(480)), TitleTexture);

            if (GUI.Button(new Rect(GetWidth(120), GetHeight(190), GetWidth(160), GetHeight(160)), string.Empty, LevelsButtonStyle))
                Application.LoadLevel("main manu");
            if (GUI.Button(new Rect(GetWidth(320), GetHeight(190), GetWidth(160), GetHeight(160)), string.Empty, RestartButtonStyle))
                Application.LoadLevel(Application.loadedLevelName);
            if (GUI.Button(new Rect(GetWidth(520), GetHeight(190), GetWidth(160), GetHeight(160)), string.Empty, NextButtonStyle))
                Application.LoadLevel(Application.loadedLevel + 1);
           
        }

        else if (dialog == eDialogs.Crashed)
        {
            GUI.DrawTexture(new Rect(GetWidth(0), GetHeight(0), GetWidth(800), GetHeight(480)), levelfailedtxture);

            if (GUI.Button(new Rect(GetWidth(180), GetHeight(190), GetWidth(160), GetHeight(160)), string.Empty, RestartButtonStyle))
                Application.LoadLevel(Application.loadedLevelName);
            if (GUI.Button(new Rect(GetWidth(460), GetHeight(190), GetWidth(160), GetHeight(160)), string.Empty, LevelsButtonStyle))
                Application.LoadLevel("main manu");
           
        }

        else if (dialog == eDialogs.TimeOver)
        {
            GUI.DrawTexture(new Rect(GetWidth(0), GetHeight(0), GetWidth(800), GetHeight(480)), levelfailedtxture);

            if (GUI.Button(new Rect(GetWidth(180), GetHeight(190), GetWidth(160), GetHeight(160)), string.Empty, RestartButtonStyle))
                Application.LoadLevel(Application.loadedLevelName);
            if (GUI.Button(new Rect(GetWidth(460), GetHeight(190), GetWidth(160), GetHeight(160)), string.Empty, LevelsButtonStyle))
                Application.LoadLevel("main manu");
         
        }
        else if (dialog == eDialogs.Paused)
        {
            GUI.DrawTexture(new Rect(GetWidth(0), GetHeight(0), GetWidth(800), GetHeight(480)), LevelPausedTexture);

            // Resume restores time and audio. Time.timeSinceLevelLoad did not advance while the
            // time scale was 0, so the countdown resumes where it stopped.
            if (GUI.Button(new Rect(GetWidth(120), GetHeight(190), GetWidth(160), GetHeight(160)), string.Empty, ResumeButtonStyle))
            {
                isPaused = false;
                Time.timeScale = 1;
                this.audio.Play();
            }
            if (GUI.Button(new Rect(GetWidth(320), GetHeight(190), GetWidth(160), GetHeight(160)), string.Empty, RestartButtonStyle))
                Application.LoadLevel(Application.loadedLevelName);
            if (GUI.Button(new Rect(GetWidth(520), GetHeight(190), GetWidth(160), GetHeight(160)), string.Empty, LevelsButtonStyle))
                Application.LoadLevel("main manu");
         
        }
    }
    // GUI STUFF
    virtual public int GetHeight(float value)
    {
        // This converts a height on the 480-pixel design grid to real pixels and truncates the
        // result. For example, 240 on a 1080-high screen gives 540.
        float totalpercent = (value * 100) / 480; //  here 480 is my game screen height
        return (int)(Screen.height * totalpercent / 100);
    }
    virtual public int GetWidth(float value)
    {
        // This converts a width on the 800-pixel design grid to real pixels and truncates the
        // result. For example, 20 on a 1600-wide screen gives 40.
        float totalpercent = (value * 100) / 800; //  here 800 is my game screen width
        return (int)(Screen.width * totalpercent / 100);
    }
    /// <summary>
    /// This is the level time limit in seconds, compared against startTime in showgui.
    /// </summary>
    public double timeDuration = 160;
    public GUIStyle labels;
    public bool isDeathAds = true;
    public bool isheyzapAds = true;
	public float EngineTorque = 600.0f;
	public float MaxEngineRPM = 3000.0f;
	public float MinEngineRPM = 1000.0f;
	private float EngineRPM = 0.0f;
    
    private eCameraAngles cameraCurrentView = eCameraAngles.leftside;
    public GUIStyle CameraButtonStyle;
    private Rect CameraRect;
    public int w, h;
    /// <summary>
    /// trackers and trackerLookup must stay in step. BeginTracking and EndTracking are the only
    /// methods here that change both.
    /// </summary>
    public ArrayList trackers = new ArrayList();
	public Hashtable trackerLookup = new Hashtable();

    public Texture2D TitleTexture;
    public GUIStyle LevelsButtonStyle;
    public GUIStyle RestartButtonStyle;
    public GUIStyle NextButtonStyle;
    public Texture2D levelfailedtxture;
    public Texture2D LevelPausedTexture;
    public GUIStyle ResumeButtonStyle;
    public GUIStyle PausedButtonStyle;
    public GUIStyle controlstexture;
    [System.NonSerialized]
    static public bool levelCompleted;
    [System.NonSerialized]
    static public bool isCrashed;
    public Texture2D steerbg;
    [System.NonSerialized]
    static public bool ISControlls;
    public bool IsSound = true;
    private Rect GroupRect;
    private Rect pauseRect;
    bool isPaused;
    /// <summary>
    /// This value is set from Time.time in Awake and then overwritten on each GUI call during play
    /// with whole seconds since level load plus one.
    /// </summary>
    public int startTime; // System time On level Load
    public int Etimer; // time counter on UI
    public int timer; // time counter for local use
    public AudioClip crashed_sound;
}
