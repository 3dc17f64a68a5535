/*
 * Drives the truck scene, scene 1, through typed commands and checks the crane: arm, boom and base
 * by keys and on-screen buttons, the lift, the hook grabbing and dropping a load, delivery and
 * crash triggers, the orbiting camera and the wheel meshes. Each test opens with Start and goes on
 * with Run, then reads named objects, the last frame's drawn lines and the log. Rotations are
 * compared one quaternion component at a time to five places, and sliding parts by narrow ranges.
 */
using UnityEngine;
using Xunit;

public class CraneTests : Play
{
    static Transform Of(string name) { return GameObject.Find(name).transform; }

    /// <summary>The camera's height over the truck's base at this pitch: (0, 4, -11) turned about x.</summary>
    static float Height(double pitch)
    {
        // Worked values: pitch 0 gives 1 + 4 = 5, which is the start height checked in the camera
        // test; pitch 10 gives about 6.849, and pitch 80 gives about 12.527.
        double a = pitch * System.Math.PI / 180;
        return (float)(1 + 4 * System.Math.Cos(a) + 11 * System.Math.Sin(a));
    }

    [Fact]
    public void ArmKeysRaiseLowerExtendRetractAndTurnWithinTheirStops()
    {
        Start(1, "frame", "key u", "frame 5");
        // A quaternion's z for a turn θ about z is sin(θ/2), so 1.2 degrees gives about 0.01047;
        // comparing this one component fixes the arm's angle.
        Assert.Equal(Quaternion.Euler(0, 0, 1.2f).z, Of("arm").rotation.z, 5);
        Run("key d", "frame 30");
        Assert.Equal(0, Of("arm").rotation.z, 5);
        Run("key h", "frame 100");
        Assert.InRange(Of("boom").position.x, 0.7f, 0.72f);
        Run("key l", "frame 100");
        Assert.InRange(Of("boom").position.x, 0.18f, 0.2f);
        Assert.Contains("reaced", Engine.Logged);
        Run("key .", "frame 10");
        Assert.Equal(Quaternion.Euler(0, 0.8f, 0).y, Of("craneBase").rotation.y, 5);
        Run("key ,", "frame 10");
        Assert.Equal(0, Of("craneBase").rotation.y, 5);
        // The arm is set by hand just above the lower stop, and lowering must end within z 0.0004
        // of it without going below; 0.0004 is a turn of about 0.046 degrees.
        Of("arm").rotation = Quaternion.Euler(0, 0, 0.84f);
        Run("key d", "frame 30");
        Assert.InRange(Of("arm").rotation.z, 0, 0.0004f);
    }

    [Fact]
    public void ArmButtonsMoveWithTheLiftingSoundAndStopAtTheirLimits()
    {
        // The click at 40 240 switches to the crane buttons. Holding the lower button at its stop
        // leaves the arm still, yet the lifting sound must still play exactly ten times.
        Start(1, "frame", "click 40 240", "frame", "hold 530 400", "frame 30");
        Assert.Equal(0, Of("arm").rotation.z, 5);
        Assert.Equal(10, Count("sound crane: PlayOneShot sound/Lifting"));
        Run("hold 530 330", "frame 10");
        Assert.Equal(Quaternion.Euler(0, 0, 0.8f).z, Of("arm").rotation.z, 5);
        Run("hold 700 330", "frame 100");
        Assert.InRange(Of("boom").position.x, 0.7f, 0.72f);
        Run("hold 700 400", "frame 100");
        Assert.InRange(Of("boom").position.x, 0.18f, 0.2f);
        Run("hold 190 400", "frame 10", "hold 110 400", "frame 5");
        Assert.Equal(Quaternion.Euler(0, 0.4f, 0).y, Of("craneBase").rotation.y, 5);
    }

    [Fact]
    public void LiftFollowsTheVerticalAxisAndStopsAtEachArea()
    {
        Start(1, "axis Vertical 1", "frame 200");
        Assert.InRange(Of("lifter").position.y, 4.9f, 4.92f);
        Run("axis Vertical -1", "frame 300");
        Assert.InRange(Of("lifter").position.y, 1.18f, 1.2f);
    }

    [Fact]
    public void HookGrabsATouchedLoadCarriesItAndReleasesIt()
    {
        Start(1, "click 40 240", "frame", "frame");
        Assert.False(Drawn("controlls/Grab"));
        Run("enter hook container", "frame");
        Assert.True(Drawn("controlls/Grab"));
        Run("click 320 400", "frame", "frame");
        Assert.False(Drawn("controlls/Grab"));
        Assert.True(Drawn("controlls/Release"));
        // A second object with a collider, tagged vehicle, is hit while the container is held. The
        // container must still take the hook's exact position, so a held load is not swapped for
        // another.
        GameObject otherLoad = new GameObject("otherLoad");
        otherLoad.tag = "vehicle";
        otherLoad.AddComponent<Collider>();
        Run("enter hook destination", "hit hook otherLoad", "set hook Transform position 3 5 3", "frame");
        Assert.Equal(new Vector3(3, 5, 3), Of("container").position);
        Run("click 424 400", "frame", "set hook Transform position 0 5 0", "frame");
        Assert.Equal(new Vector3(3, 5, 3), Of("container").position);
        Assert.False(Get<Rigidbody>("container").isKinematic);
        Assert.False(Drawn("controlls/Grab"));
    }

    [Fact]
    public void HookTakesOnlyAVehicleOnACollisionButAnyTrigger()
    {
        // A collision with the wall offers no grab, while a collision with the container does. A
        // trigger, by contrast, offers the grab even for the wall.
        Start(1, "click 40 240", "frame", "hit hook wall", "frame");
        Assert.False(Drawn("controlls/Grab"));
        Run("hit hook container", "frame");
        Assert.True(Drawn("controlls/Grab"));
        Run("leave hook container", "frame");
        Assert.False(Drawn("controlls/Grab"));
        Run("enter hook wall", "frame");
        Assert.True(Drawn("controlls/Grab"));
    }

    [Fact]
    public void ReleasedLoadFallsLandsKinematicAndItsArrowHidesAfterLeavingATrigger()
    {
        Start(1, "frame");
        Assert.True(GameObject.Find("arrow"));
        Run("enter hook container", "frame");
        Assert.True(GameObject.Find("arrow"));
        Run("leave hook container", "frame");
        Assert.False(GameObject.Find("arrow"));
        // Setting the release flag directly makes the load non-kinematic on the next frame. Its
        // hit on the ground turns it kinematic again, clears the flag and plays the container
        // sound.
        cranehook.IsReleas = true;
        Run("frame");
        Assert.False(Get<Rigidbody>("container").isKinematic);
        Run("hit container ground", "frame");
        Assert.True(Get<Rigidbody>("container").isKinematic);
        Assert.False(cranehook.IsReleas);
        Assert.Contains("sound container: PlayOneShot sound/container_sound", Engine.Logged);
    }

    [Fact]
    public void DeliveryCountsOnce()
    {
        Start(1, "enter container wall", "frame");
        Assert.Equal(0, PlayerCar_Script22.target);
        // Leaving and entering the destination again before the next frame must not count a second
        // delivery, and the container's collider ends switched off.
        Run("enter container destination", "frame", "leave container destination", "enter container destination", "frame");
        Assert.Equal(1, PlayerCar_Script22.target);
        Assert.False(Get<Collider>("container").enabled);
    }

    [Fact]
    public void LoadFailsTheLevelOnACrashTriggerOnly()
    {
        Start(1, "frame", "enter container hook", "frame");
        Assert.False(Drawn("failed-frame"));
        Run("enter container wall", "frame");
        Assert.True(Drawn("failed-frame"));
        Assert.Contains("sound container: PlayOneShot sound/crashed", Engine.Logged);
    }

    [Fact]
    public void CameraOrbitsOnADragInItsZoneWithinItsPitch()
    {
        // The mouse axes are set first, but a drag at 100 300 lies outside the orbit zone, so the
        // camera keeps its start place (0, 5, -11).
        Start(1, "axis Mouse X 1", "axis Mouse Y -2", "touch 1 Moved 100 300", "frame 2");
        Assert.Equal(new Vector3(0, 5, -11), Of("camera").position);
        Run("touch 1 Moved 400 300", "frame");
        Assert.Equal(Height(10), Of("camera").position.y, 4);
        Run("frame 100");
        Assert.Equal(Height(80), Of("camera").position.y, 4);
        Run("touch 1 Ended 400 300", "frame", "axis Mouse Y 2", "frame 5");
        Assert.Equal(Height(80), Of("camera").position.y, 4);
        // The angle is expected to be wrapped by one turn and then clamped: 370 gives 10, 400
        // gives 40, -365 gives -5 and is raised to 10, and 100 is cut to 80.
        Assert.Equal(10, CameraControl.ClampAngle(370, 10, 80));
        Assert.Equal(40, CameraControl.ClampAngle(400, 10, 80));
        Assert.Equal(10, CameraControl.ClampAngle(-365, 10, 80));
        Assert.Equal(80, CameraControl.ClampAngle(100, 10, 80));
    }

    [Fact]
    public void WheelMeshSitsOnTheGroundOrHangsSpinsSteersAndLeavesSlipMarks()
    {
        Start(1, "frame");
        Assert.Equal(new Vector3(-1, 0.5f, 1.5f), Of("meshFL").position);
        // Rpm 100 must spin the mesh 24 degrees about x, and the right steer at 160 91 must turn
        // it 20 degrees about y. A sideways slip of 2 leaves no mark, while 3 leaves one at ground
        // level under the wheel.
        Run("set wheelFL WheelCollider rpm 100", "set wheelFL WheelCollider sidewaysSlip 2", "touch 1 Began 160 91", "frame 3");
        Assert.Equal(Quaternion.Euler(24, 20, 0).x, Of("meshFL").rotation.x, 4);
        Assert.Equal(Quaternion.Euler(24, 20, 0).y, Of("meshFL").rotation.y, 4);
        Assert.Null(GameObject.Find("slip(Clone)"));
        Run("set wheelFL WheelCollider sidewaysSlip 3", "frame");
        Assert.Equal(new Vector3(-1, 0, 1.5f), Of("slip(Clone)").position);
        Run("set wheelFL Transform position -1 3 1.5", "frame");
        Assert.Equal(2.7f, Of("meshFL").position.y, 4);
    }
}
