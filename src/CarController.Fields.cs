using UnityEngine;

// The fields of CarController: the parts and tunables assigned in Unity's inspector, then the script's own state.
public partial class CarController {
	public WheelCollider rearWheel1, rearWheel2, frontWheel1, frontWheel2;
	public Transform wheelFL, wheelFR, wheelRL, wheelRR;
	public int steer_max, motor_max, brake_max, steerSpeed;

	private int speed;
	private float steer, forward, back, motor, brake;
	private bool brakeRelease, reverse;
}
