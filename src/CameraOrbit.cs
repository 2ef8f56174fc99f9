/*
 * Orbits the camera around target using mouse drag, one-finger touch drag, the scroll wheel and
 * two-finger pinch. Yaw x, pitch y and distance persist between frames. Each Update adjusts
 * distance, then the angles, clamps distance, and places the camera distance behind target along
 * rotation. Start takes its angles from the camera's current orientation and reads target, so
 * target must be set before Start runs.
 */
using UnityEngine;

public class CameraOrbit : MonoBehaviour
{

    public Transform target;
    public float distance = 10f;
    public float xSpeed = 250;
    public float ySpeed = 120;
    public float yMinLimit;
    public float yMaxLimit = 80;
    /// <summary>
    /// Update does nothing while this is false; TurnOn and TurnOff set it.
    /// </summary>
    public bool executed = true;//if func/object is off , then this is false.
    public float minScale = 1.5f;
    public float maxScale = 15;
    /// <summary>
    /// With the default values the starting distance of 10 is below this, so the first Update
    /// clamps distance up to 100.
    /// </summary>
    public float minDistance = 100;
    public float maxDistance = 500;
    public float wheelScrollSpeed = 50;
    public float zoomSpeed = 0.5f;


    private float x;
    private float y;
    private Quaternion rotation;
    private Vector3 prevMousePosition;
    private bool mouseLeftButtonDown = false;
    /// <summary>
    /// Either +1 or -1; it flips the horizontal drag direction while the camera's up points against
    /// the target's up.
    /// </summary>
    private float xsign = 1;


    // Use this for initialization
    void Start()
    {

        PrepareRotationAngles();
    }

    private void PrepareRotationAngles()
    {

        var angles = this.transform.eulerAngles;
        x = angles.y;
        y = angles.x;
        rotation = Quaternion.Euler(y, x, 0);

        Vector3 position = rotation * (new Vector3(0.0f, 0.0f, -distance)) + target.position;

        this.transform.rotation = rotation;
        this.transform.position = position;

    }

    // Update is called once per frame
    void Update()
    {
        if (!executed)
            return;
        

        UpdateZoom();
        UpdateRotations();

        // Clamping comes before the transform is set, so the camera is never placed at an
        // out-of-range distance.
        ApplyCameraLimits();
        SetCameraTransform();


    }

    void LateUpdate()
    {

    }

    private void rotate(Vector3 inputTranslation)
    {

		var cameraUp = transform.TransformDirection(Vector3.up);
        var up = target.transform.TransformDirection(Vector3.up);

        if (Vector3.Dot(cameraUp, up) < 0)
        {
            xsign = -1;

        }
        else
        {
            xsign = 1;

        }

        // The 0.02 factor turns pixels into degrees; with xSpeed 250, a 10-pixel drag turns yaw by
        // 50 degrees.
        x += xsign * inputTranslation.x * xSpeed * 0.02f;

        // Subtracted, so dragging upward lowers the pitch; with ySpeed 120, a 10-pixel drag
        // changes it by 24 degrees before clamping.
        y -= inputTranslation.y * ySpeed * 0.02f;
        if (y > yMaxLimit)
            y = yMaxLimit;
        if (y < yMinLimit)
            y = yMinLimit;

        rotation = Quaternion.Euler(y, x, 0);

    }
    private void UpdateRotations()
    {
        if (Input.GetMouseButtonDown(0))
        {
            prevMousePosition = Input.mousePosition;
            mouseLeftButtonDown = true;
        }
        if (Input.GetMouseButtonUp(0))
        {
            mouseLeftButtonDown = false;
        }

        if (mouseLeftButtonDown)
        {
            var mousePosition = Input.mousePosition;
            // The delta is taken from the previous frame, and button-down resets
            // prevMousePosition, so the first drag frame does not jump.
            var inputTranslation = mousePosition - prevMousePosition;
            rotate(inputTranslation);

            prevMousePosition = mousePosition;
        }

        if (Input.touchCount == 1)
        {

            var touch = Input.touches[0];

            // Touches in the leftmost tenth of the screen width never rotate the camera.
            if (touch.position.x > Screen.width * 0.1f && touch.phase == TouchPhase.Moved)
            {
                rotate(touch.deltaPosition);

            }

        }


    }


    private void SetCameraTransform()
    {
        Vector3 position = rotation * (new Vector3(0.0f, 0.0f, -distance)) + target.position;

        this.transform.rotation = rotation;
        this.transform.position = position;
    }

    private void UpdateZoom()
    {

        distance -= wheelScrollSpeed * Input.GetAxis("Mouse ScrollWheel");


        if (Input.touchCount == 2)
        {


            Touch touch1 = Input.GetTouch(0);
            Touch touch2 = Input.GetTouch(1);

            Vector2 currentDistance = (touch1.position - touch2.position);

            Vector2 previousDistance = (touch1.position - touch1.deltaPosition) - (touch2.position - touch2.deltaPosition);

            // Positive when the fingers spread: 200 pixels apart now against 180 before gives 20,
            // and with zoomSpeed 0.5 distance drops by 10.
            float distanceDifference = currentDistance.magnitude - previousDistance.magnitude;

            if ((this.transform.localScale.magnitude > minScale) && (distanceDifference <= 1))
            {
                distance -= distanceDifference * zoomSpeed;

            }
            if (this.transform.localScale.magnitude < maxScale && distanceDifference > 1)
            {
                distance -= distanceDifference * zoomSpeed;
            }
        }
    }


    private void ApplyCameraLimits()
    {


        if (distance < minDistance)
        {
            distance = minDistance;
        }
        if (distance > maxDistance)
        {
            distance = maxDistance;
        }

    }


    public void TurnOn()
    {
        executed = true;
    }
    public void TurnOff()
    {
        executed = false;
    }

}
