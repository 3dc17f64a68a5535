/*
 * Checks the truck scene's driving and level flow. Touches at screen points set the static
 * throttle, brake and steer values and the front WheelColliders' torques and angles. The HUD,
 * result dialogs, pause menu and lifter button are read from the last frame's drawn lines, and a
 * scene's index equals its level number.
 */
using UnityEngine;
using Xunit;

public class LevelTests : Play
{
    static PlayerCar_Script22 Car { get { return Get<PlayerCar_Script22>("truck"); } }
    static WheelCollider Left { get { return Get<WheelCollider>("wheelFL"); } }
    static WheelCollider Right { get { return Get<WheelCollider>("wheelFR"); } }

    [Fact]
    public void ForwardDrivesInDriveAndReversesOnceTheGearToggleIsTapped()
    {
        // The Play constructor leaves isParkingGear true, and with it the accelerate touch at 760
        // 106 gives +0.9. After a tap on the toggle at 700 240 the same touch gives -0.9 and
        // negative torque.
        Start(1, "frame", "touch 1 Began 760 106", "frame");
        Assert.Equal(0.9f, PlayerCar_Script22.Accelration);
        Assert.True(Left.motorTorque > 0);
        Assert.True(Drawn("accel-on"));
        Run("touch 1 Ended 760 106", "frame 2");
        Assert.Equal(0, PlayerCar_Script22.Accelration);
        Run("touch 2 Began 700 240", "frame 3", "touch 2 Ended 700 240", "frame 2", "touch 1 Began 760 106", "frame");
        Assert.False(PlayerCar_Script22.isParkingGear);
        Assert.Equal(-0.9f, PlayerCar_Script22.Accelration);
        Assert.True(Left.motorTorque < 0);
        Assert.True(Drawn("reverse"));
        Run("touch 2 Began 700 240", "frame", "touch 2 Ended 700 240", "frame 2");
        Assert.True(PlayerCar_Script22.isParkingGear);
    }

    [Fact]
    public void BrakeAndSteeringByTouchAndALiftedFingerResetsOnlyWhatItSet()
    {
        // A lifted finger resets only what it pressed: releasing the steer touch keeps the brake
        // at 20, and later releasing the brake leaves the right steer at 20.
        Start(1, "frame", "touch 1 Began 620 82", "touch 2 Began 48 91", "frame");
        Assert.Equal(20, Left.brakeTorque);
        Assert.Equal(20, Right.brakeTorque);
        Assert.True(Drawn("reverse-on"));
        Assert.Equal(-20, Left.steerAngle);
        Run("touch 2 Ended 48 91", "frame 2");
        Assert.Equal(0, Left.steerAngle);
        Assert.Equal(20, Left.brakeTorque);
        Run("touch 3 Began 160 91", "frame", "touch 1 Ended 620 82", "frame 2");
        Assert.Equal(20, Right.steerAngle);
        Assert.Equal(0, Left.brakeTorque);
        Assert.True(Drawn("reverse-off"));
    }

    [Fact]
    public void SpaceBrakesTheFrontWheels()
    {
        Start(1, "frame", "key space", "frame");
        Assert.Equal(20, Left.brakeTorque);
        Assert.Equal(20, Right.brakeTorque);
        Run("key", "frame");
        Assert.Equal(0, Left.brakeTorque);
    }

    [Fact]
    public void EngineShiftsGearsCapsThePitchAndDragGrowsWithSpeed()
    {
        // At rpm 800 the first frame shows a pitch of exactly 2 in gear 1, and the next shows 800
        // × 2.71 / 3000 + 1, about 1.7227. Rpm 100 then keeps gear 1, while rpm 300 drops to gear
        // 0.
        Start(1, "frame", "set wheelFL WheelCollider rpm 800", "set wheelFR WheelCollider rpm 800", "set truck Rigidbody velocity 50 0 0", "frame");
        Assert.Equal(1, Car.CurrentGear);
        Assert.Equal(2f, Car.audio.pitch);
        Assert.Equal(0.2f, Car.rigidbody.drag, 4);
        Run("frame");
        Assert.Equal(800 * 2.71f / 3000 + 1, Car.audio.pitch, 4);
        Run("set wheelFL WheelCollider rpm 100", "set wheelFR WheelCollider rpm 100", "frame");
        Assert.Equal(1, Car.CurrentGear);
        Run("set wheelFL WheelCollider rpm 300", "set wheelFR WheelCollider rpm 300", "frame");
        Assert.Equal(0, Car.CurrentGear);
    }

    [Fact]
    public void HudShowsTheTargetAndTheTimeLeft()
    {
        Start(1, "frame 60");
        Assert.True(Drawn("Target : 0/1"));
        Assert.True(Drawn("Time  02:38"));
        // Three thousand more frames take the clock down exactly one minute, so each frame is 0.02
        // seconds of game time.
        Run("frame 3000");
        Assert.True(Drawn("Time  01:38"));
    }

    [Fact]
    public void TimeRunningOutShowsTheFailedDialog()
    {
        // At 0.02 seconds a frame, 7940 frames are 158.8 seconds and 7960 frames are 159.2
        // seconds, so time must run out between them and leave the time scale at 0.
        Start(1, "frame 7940");
        Assert.False(Drawn("failed-frame"));
        Run("frame 20");
        Assert.True(Drawn("failed-frame"));
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void DeliveringTheLoadCompletesTheLevelWithOneInterstitial()
    {
        Start(1, "frame", "enter container destination", "frame 5");
        Assert.True(Drawn("level-cmplted-frame") && Drawn("next-btn-off"));
        // Finishing level 1 stores 2 under LockedLevel2, the same kind of key that unlocks a level
        // in the levels menu. Exactly one ad is asked for.
        Assert.Equal(2, PlayerPrefs.GetInt("LockedLevel2"));
        Assert.Equal(1, Count("ad: AdMob interstitial asked for"));
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void ResultDialogButtonsLoadTheMainMenuTheSameLevelAndTheNext()
    {
        // On the completed dialog the buttons at 600, 400 and 200 along y 270 load the next level,
        // the same level and the main menu. On level 3's failed dialog, 260 restarts and 540 goes
        // to the menu.
        Start(1, "frame", "enter container destination", "frame", "click 600 270", "frame");
        Assert.Equal(2, Application.loadedLevel);
        Run("frame", "enter container destination", "frame", "click 400 270", "frame");
        Assert.Equal("level2", Application.loadedLevelName);
        Run("frame", "enter container destination", "frame", "click 200 270", "frame");
        Assert.Equal("main manu", Application.loadedLevelName);
        Start(3, "frame 7960", "click 260 270", "frame");
        Assert.Equal("level3", Application.loadedLevelName);
        Run("frame 7960", "click 540 270", "frame");
        Assert.Equal("main manu", Application.loadedLevelName);
    }

    [Fact]
    public void HittingACrashObjectFailsTheLevelASecondLater()
    {
        // Hitting the ground is no crash. After the wall hit, 45 frames (0.9 seconds) are too few
        // for the dialog, and 55 frames (1.1 seconds) are enough.
        Start(1, "frame", "hit truck ground", "frame 60");
        Assert.False(Drawn("failed-frame"));
        Run("hit truck wall", "frame 45");
        Assert.Contains("crasheddd", Engine.Logged);
        Assert.Contains("sound truck: PlayOneShot sound/crashed", Engine.Logged);
        Assert.False(Drawn("failed-frame"));
        Run("frame 10");
        Assert.True(Drawn("failed-frame") && Drawn("restart-btn-off"));
    }

    [Fact]
    public void PauseStopsTimeResumeGoesOnAndItsButtonsLoadScenes()
    {
        Start(1, "frame", "click 736 30", "frame");
        Assert.True(Drawn("pause-menu-frame"));
        Assert.Equal(0, Time.timeScale);
        // With the time scale at 0, a hundred frames leave the clock on 02:39.
        Run("frame 100");
        Assert.True(Drawn("Time  02:39"));
        Run("click 200 270", "frame", "frame");
        Assert.False(Drawn("pause-menu-frame"));
        Assert.Equal(1, Time.timeScale);
        Assert.Contains("sound truck: Play sound/lifter", Engine.Logged);
        Run("click 736 30", "frame", "click 400 270", "frame");
        Assert.Equal("level1", Application.loadedLevelName);
        Run("frame", "click 736 30", "frame", "click 600 270", "frame");
        Assert.Equal("main manu", Application.loadedLevelName);
    }

    [Fact]
    public void LifterButtonSwapsTheDrivingButtonsForTheCranes()
    {
        Start(1, "frame", "click 40 240", "frame", "frame");
        Assert.False(Drawn("accel-off"));
        Assert.True(Drawn("controlls/up") && Drawn("controlls/Left"));
        Run("click 40 240", "frame", "frame");
        Assert.True(Drawn("accel-off"));
        Assert.False(Drawn("controlls/up"));
    }
}
