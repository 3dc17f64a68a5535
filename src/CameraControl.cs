/*
 * Orbits a camera around a target while a finger drags in a zone in the middle of the screen.
 * Update reads the touches and sets a private flag while a moving touch lies in that zone, and
 * clears it when a touch ends. LateUpdate runs after every Update in the frame; while the flag is
 * set, it turns mouse-axis deltas into yaw and pitch and places the camera at a fixed offset
 * around the target.
 */
using UnityEngine;

[System.Serializable]
public class CameraControl : MonoBehaviour
{

    public Transform target;
    public float distance;
    public float height;

    public Transform myTransform;
    public float xSpeed = 150;
    public float ySpeed = 120;
    private int yMinLimit = 10;
    private int yMaxLimit = 80;
    private float x = 0.0f;
    private float y = 0.0f;
    private bool CamButtonDown;

    public Quaternion rotation;
    public Vector3 position;
    public int currentRotationAngle;
    public int currentHeight;
    public Quaternion currentRotation;
    public int wantedHeight;
    public int wantedRotationAngle;
    public float heightDamping = 2.0f;
    public float rotationDamping = 3.0f;
    public bool steering;

    public void Awake()
    {
        myTransform = transform;
    }
    // Use this for initialization
    public void Start()
    {

        CamButtonDown = false;
        steering = false;
        if (target == null)
            return;

        CameraSetup();
    }

    // Update is called once per frame
    public void Update()
    {
        foreach (Touch touch in Input.touches)
        {
            if (touch.phase == TouchPhase.Moved)
            {
                // The zone spans 35% to 65% of the width and the top 75% of the height. The next
                // line flips y because touch positions count from the bottom, while this rectangle
                // counts from the top.
                Rect temp = new Rect(Screen.width * .35f, 0, Screen.width * 0.3f, Screen.height * 0.75f);
                Vector2 touch_position = new Vector2(touch.position.x, Screen.height - touch.position.y);
                if (temp.Contains(touch_position))
                    CamButtonDown = true;
                else
                    CamButtonDown = false;
            }
            if (touch.phase == TouchPhase.Ended)
                CamButtonDown = false;
        }
    }
    public void LateUpdate()
    {

        if (target != null && CamButtonDown)
        {

            // Each axis unit moves the angle by speed times 0.02, e.g. 150 * 0.02 = 3 degrees of
            // yaw.
            x += Input.GetAxis("Mouse X") * xSpeed * 0.02f;
            y -= Input.GetAxis("Mouse Y") * ySpeed * 0.02f;
            // Pitch stays between 10 and 80 degrees, so the first drag after start snaps y from 0
            // up to 10.
            y = ClampAngle(y, yMinLimit, yMaxLimit);
            rotation = Quaternion.Euler(y, x, 0);
            // The offset sits 4 above and 11 behind the target before rotation, so the camera
            // always looks at the target from behind and above.
            position = rotation * new Vector3(0.0f, 4.0f, -11.0f) + target.position;
            myTransform.rotation = rotation;
            myTransform.position = position;
        }

    }
    public void CameraSetup()
    {
    }

    public static float ClampAngle(float angle, float min, float max)
    {
        // Wraps only once, e.g. 370 becomes 10, before clamping to min and max.
        if (angle < -360)
            angle += 360;
        if (angle > 360)
            angle -= 360;
        return Mathf.Clamp(angle, min, max);
    }
}
