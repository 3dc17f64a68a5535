// The host's part of the scenes: the build settings, and for each scene the objects, components and
// inspector fields that Unity's scene files would hold.
using UnityEngine;

public static class Scenes
{
    /// <summary>
    /// Build relies on this order: index 0 is the main menu, index 9 is the levels menu, and
    /// indexes 1 to 8 are levels.
    /// </summary>
    public static readonly string[] BuildSettings =
    {
        "main manu", "level1", "level2", "level3", "level4", "level5", "level6", "level7", "level8", "levelmanue"
    };

    /// <summary>
    /// A new start of the engine at this build index ("main manu" for the game's start).
    /// </summary>
    public static void Start(int index)
    {
        // Levels and Build must be set after Reset and before Load, because Load reads
        // Levels[index] and then calls Build.
        Engine.Reset();
        Engine.Levels = BuildSettings;
        Engine.Build = Build;
        Engine.Load(index);
    }

    static void Build(int index)
    {
        // Every index other than 0 and 9 builds the same level layout.
        if (index == 0)
            MainMenu();
        else if (index == 9)
            LevelsMenu();
        else
            Level();
    }

    static void MainMenu()
    {
        GameObject menu = new GameObject("menu");
        menu.AddComponent<AudioSource>();
        menu.AddComponent<MainMenuNew>();
        menu.AddComponent<Exit>();
    }

    static void LevelsMenu()
    {
        GameObject menu = new GameObject("levelsMenu");
        menu.AddComponent<AudioSource>();
        menu.AddComponent<LevelsMenuScript>();
        // A separate object that holds only a Renderer, whose material floats can be set and
        // shown.
        new GameObject("ProgressBar").AddComponent<Renderer>();
    }

    static GameObject Place(string name, float x, float y, float z)
    {
        GameObject o = new GameObject(name);
        o.transform.position = new Vector3(x, y, z);
        return o;
    }

    static GameObject Body(string name, float x, float y, float z, string tag, bool trigger)
    {
        GameObject o = Place(name, x, y, z);
        o.tag = tag;
        // Physics.Raycast skips trigger colliders, so the destination and the hook never count as
        // floors.
        o.AddComponent<Collider>().isTrigger = trigger;
        return o;
    }

    static WheelCollider Wheel(string name, float x)
    {
        // The wheel's centre is 0.5 above the floor, and the ray reaches 0.3 + 0.5 = 0.8, so
        // GetGroundHit finds height 0 at 0.5 along the ray. The truck's collider at y 1 lies above
        // the wheel and is ignored.
        WheelCollider wheel = Place(name, x, 0.5f, 1.5f).AddComponent<WheelCollider>();
        wheel.radius = 0.5f;
        wheel.suspensionDistance = 0.3f;
        return wheel;
    }

    /// <summary>
    /// One level: every floor lies at height 0. The arm starts ten presses (0.8 degrees) above its
    /// lower stop; the boom starts between its limits, which it reaches within 0.2 and 0.3.
    /// </summary>
    static void Level()
    {
        // The ground, the wall and the container all sit at height 0 with solid colliders, so each
        // one counts as the same floor.
        Body("ground", 0, 0, 0, "ground", false);
        Body("wall", 0, 0, 30, "crash", false);
        Body("destination", 10, 0, 10, "destination", true);

        GameObject truck = Body("truck", 0, 1, 0, "Player", false);
        truck.AddComponent<Rigidbody>();
        truck.AddComponent<AudioSource>();
        PlayerCar_Script22 car = truck.AddComponent<PlayerCar_Script22>();
        car.GearRatio = new float[] { 4.31f, 2.71f, 1.88f, 1.41f, 1.13f, 0.93f };
        car.totaltarget = 1;
        car.FrontLeftWheel = Wheel("wheelFL", -1);
        car.FrontRightWheel = Wheel("wheelFR", 1);
        GameObject slip = new GameObject("slip");
        // Behaviours on an inactive object get no Start or Update calls.
        slip.SetActive(false);
        foreach (WheelCollider wheel in new[] { car.FrontLeftWheel, car.FrontRightWheel })
        {
            // Substring(5) turns "wheelFL" into "FL", giving "meshFL" at the collider's x.
            WheelAlignment_Script1 mesh = Place("mesh" + wheel.name.Substring(5), wheel.transform.position.x, 0.5f, 1.5f).AddComponent<WheelAlignment_Script1>();
            mesh.CorrespondingCollider = wheel;
            mesh.SlipPrefab = slip;
        }

        GameObject crane = new GameObject("crane");
        crane.AddComponent<AudioSource>();
        CraneArmController arm = crane.AddComponent<CraneArmController>();
        arm.@base = Place("craneBase", 0, 2, -1);
        arm.lefterrotation = Place("arm", 0, 2.5f, -1);
        arm.lefterrotation.transform.rotation = Quaternion.Euler(0, 0, 0.8f);
        arm.lowercollider_area = Place("armLowerStop", 0, 2.5f, -1);
        arm.uppercollider_area = Place("armUpperStop", 0, 2.5f, -1);
        arm.uppercollider_area.transform.rotation = Quaternion.Euler(0, 0, 40);
        // Both fields hold one object, so moving either one moves the other.
        arm.lefterposition = arm.detactionobject = Place("boom", 0.5f, 3, -1);
        arm.downlimit = Place("boomRetractLimit", 0, 3, -1);
        arm.uperlimit = Place("boomExtendLimit", 1, 3, -1);

        CraneLiftController lift = new GameObject("craneLift").AddComponent<CraneLiftController>();
        lift.lefter = Place("lifter", 0, 3, -2);
        lift.uppercollider_area = Place("lifterTop", 0, 5, -2);
        lift.lowercollider_area = Place("lifterBottom", 0, 0, -2);

        Body("hook", 0, 4, -3, "Untagged", true).AddComponent<cranehook>();

        GameObject container = Body("container", 5, 0, 5, "vehicle", false);
        container.AddComponent<Rigidbody>().isKinematic = true;
        container.AddComponent<AudioSource>();
        container.AddComponent<pickanddrope>().arrow = Place("arrow", 5, 3, 5);
        container.AddComponent<LEVELCOMPLETE>();
        container.AddComponent<Container_crashed>();

        GameObject camera = Place("camera", 0, 5, -11);
        camera.AddComponent<Camera>();
        CameraControl control = camera.AddComponent<CameraControl>();
        // The placement matches these settings: truck y 1 plus height 4 gives 5, and z 0 minus
        // distance 11 gives -11.
        control.target = truck.transform;
        control.distance = 11;
        control.height = 4;
    }
}
