/*
 * Moves the camera in each LateUpdate so that it trails the target at a fixed distance, behind its
 * smoothed direction of travel (or behind its own yaw when followVelocity is off). Height and yaw
 * ease toward their goals, and the camera aims at the target's center of mass, raised by height
 * times targetHeightRatio. When the car found in Start has acelerometro on, the camera also rolls
 * with a low-pass filtered device tilt. Start must run first, since it finds that car and sets the
 * filter factor. Setting reset to true re-seeds the tracked position and heading from the target
 * on the next frame.
 */
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public class CamSmoothFollow : MonoBehaviour
{
    public Transform target;
    public float distance = 10.0f;
    public float height = 5.0f;
    public float targetHeightRatio = 0.5f;
    public float heightDamping = 2.0f;
    public float rotationDamping = 3.0f;
    public bool followVelocity = true;
    public float velocityDamping = 5.0f;
    private Vector3 lastPos = Vector3.zero;
    private Vector3 currentVelocity = Vector3.zero;
    private float wantedRotationAngle;
    public int pause = 1;
    public bool reset = true;
    private CarControl carro;
    public float myVelocity;
    public float lookSmoothDamp = 0.3f;
    public float ultimoAngulo;
    public float AccelerometerUpdateInterval = 1.0f / 60.0f;
    public float LowPassKernelWidthInSeconds = 0.4f;
    private float LowPassFilterFactor;
    private Vector3 lowPassValue = Vector3.zero;

    public virtual Vector3 LowPassFilterAccelerometer()
    {
        // This runs once per LateUpdate, and only while the accelerometer is on, so the smoothing
        // follows the frame rate rather than AccelerometerUpdateInterval.
        lowPassValue = Vector3.Lerp(lowPassValue, Input.acceleration, LowPassFilterFactor);
        return lowPassValue;
    }

    public virtual void Start()
    {
        carro = (CarControl)GameObject.Find("Car01").GetComponent("CarControl");
        // Computed here, after the inspector's values are in. With the defaults this is
        // (1/60)/0.4 ≈ 0.042, so each filtered tilt reading moves about 4% of the way toward the raw one.
        LowPassFilterFactor = AccelerometerUpdateInterval / LowPassKernelWidthInSeconds;
        lowPassValue = Input.acceleration;
        var light = GameObject.Find("Luz").GetComponent(typeof(Light)) as Light;
        light.intensity = 0.6f;
    }

    public virtual void LateUpdate()
    {
        // Any value of pause other than 1 freezes the camera where it is.
        if (pause == 1)
        {
            if (!target)
                return;
            if (reset)
            {
                lastPos = target.position;
                wantedRotationAngle = target.eulerAngles.y;
                // Seeding with the target's forward keeps the heading matched to the car until
                // real motion data replaces it.
                currentVelocity = target.forward * 2f;
                reset = false;
            }

            // The vertical part of the velocity is dropped so that the heading is yaw only. Speeds
            // of 1 unit per second or less leave the heading unchanged, which keeps a nearly
            // stopped car from swinging the camera on noise.
            Vector3 newVelocity = (target.position - lastPos) / Time.deltaTime;
            newVelocity.y = 0;
            if (!(newVelocity.magnitude <= 1.0f))
            {
                // With velocityDamping 5 at 60 fps, each frame moves about 8% of the way toward
                // the new velocity.
                currentVelocity = Vector3.Lerp(currentVelocity, newVelocity, velocityDamping * Time.deltaTime);
                wantedRotationAngle = Mathf.Atan2(currentVelocity.x, currentVelocity.z) * Mathf.Rad2Deg;
            }
            lastPos = target.position;
            if (!followVelocity)
                wantedRotationAngle = target.transform.eulerAngles.y;

            float wantedHeight = target.position.y + height;
            float currentRotationAngle = transform.eulerAngles.y;
            float currentHeight = transform.position.y;

            currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
            currentHeight = Mathf.Lerp(currentHeight, wantedHeight, heightDamping * Time.deltaTime);
            Quaternion currentRotation = Quaternion.Euler(0f, currentRotationAngle, 0f);
            transform.position = target.position;
            // Only the yaw places the camera behind the target; the next lines then replace its y
            // with the eased height.
            transform.position -= currentRotation * Vector3.forward * distance;
            var position = transform.position;
            position.y = currentHeight;
            transform.position = position;
            if (target.rigidbody)
            {
                // The center of mass is divided by the local scale on each axis because
                // TransformPoint applies that scale again.
                Vector3 centerOfMass = Vector3.Scale(target.rigidbody.centerOfMass, new Vector3(1f / target.transform.localScale.x, 1f / target.transform.localScale.y, 1f / target.transform.localScale.z));
                centerOfMass = target.transform.TransformPoint(centerOfMass);
                transform.LookAt(centerOfMass + Vector3.up * height * targetHeightRatio);
            }
            else
            {
                transform.LookAt(target.position + Vector3.up * height * targetHeightRatio);
            }
            if (carro.acelerometro)
            {
                Vector3 accelerationData = LowPassFilterAccelerometer();
                // A tilt x of 0.3 gives a roll of -24 degrees. From |x| of about 0.44 the roll
                // reaches 35, and the last accepted angle is held instead.
                float roll = accelerationData.x * 80 * -1;
                if (!(Mathf.Abs(roll) >= 35))
                {
                    Vector3 localEulerAngles = transform.localEulerAngles;
                    localEulerAngles.z = roll;
                    transform.localEulerAngles = localEulerAngles;
                    // Unity reads back z as 0 to 360, so -24 is stored as 336, which sets the same
                    // roll.
                    ultimoAngulo = transform.localEulerAngles.z;
                }
                else
                {
                    Vector3 localEulerAngles = transform.localEulerAngles;
                    localEulerAngles.z = ultimoAngulo;
                    transform.localEulerAngles = localEulerAngles;
                }
            }
        }
    }
}
