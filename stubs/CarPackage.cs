// Stand-ins for the car package's scripts (CarController, Drivetrain, CarCameras, FuelTank): they
// hold what the game's scripts read and write and hand the player's input on; no car physics and no
// rendering are done here.
using UnityEngine;

/// <summary>
/// Base of a car's controller: each fixed update it asks GetInput for the player's input, hands the
/// target gear to the Drivetrain and keeps the rest where the host can show it.
/// </summary>
public abstract class CarController : MonoBehaviour
{
	protected Drivetrain drivetrain;
	public float throttle, brake, steer, handbrake, clutch;
	public bool startEngine;

	protected abstract void GetInput(out float throttleInput, out float brakeInput, out float steerInput,
		out float handbrakeInput, out float clutchInput, out bool startEngineInput, out int targetGear);

	void Start()
	{
		drivetrain = GetComponent<Drivetrain>();
	}

	void FixedUpdate()
	{
		GetInput(out throttle, out brake, out steer, out handbrake, out clutch, out startEngine, out int targetGear);
		drivetrain.gear = targetGear;
	}
}

/// <summary>The car's gearbox; here only the gear it is in.</summary>
public class Drivetrain : MonoBehaviour
{
	public int gear;
}

/// <summary>Marks a fuel tank's collider, which the camera leaves out of the car's size.</summary>
public class FuelTank : MonoBehaviour { }

/// <summary>The camera rig's view settings, as CarCamerasController writes them.</summary>
public class CarCameras : MonoBehaviour
{
	public enum Cameras { SmoothLookAt, FixedTo, MouseOrbit, Map }

	public Cameras mycamera;
	/// <summary>The vehicle the rig belongs to.</summary>
	public Transform mtarget;
	/// <summary>What the current view looks at or sits on.</summary>
	public Transform target;
	public bool activator;
	public bool fixedLook;
	public bool dampFixedCamera;
	public bool mouseOrbitFixedCamera;
	public bool driverView;
	public float distance;
	public float height;
	public float pitchAngle;
	public float yawAngle;
	public float rotationDamping;
	public float heightDamping;
	public float x;
	public float y;
	public float distanceMin = 2;
	public float distanceMax = 20;
	public Transform myTransform => transform;
}
