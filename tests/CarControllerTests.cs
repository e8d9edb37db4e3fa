/*
 * Tests CarController by standing in for Unity. Each test gets a fresh car with new wheel
 * colliders, wheel models and an attached Rigidbody. It sets the input axes and forward velocity,
 * calls Start or FixedUpdate, then reads back torques, steer angles and wheel-model rotations.
 */
using UnityEngine;
using Xunit;

// Drives CarController as Unity does: parts assigned, a Rigidbody attached, axes and velocity set, then Start or FixedUpdate.
public class CarControllerTests {
	readonly CarController car = new CarController();
	readonly Rigidbody body = new Rigidbody();

	public CarControllerTests() {
		car.rearWheel1 = new WheelCollider();
		car.rearWheel2 = new WheelCollider();
		car.frontWheel1 = new WheelCollider();
		car.frontWheel2 = new WheelCollider();
		car.wheelFL = new Transform();
		car.wheelFR = new Transform();
		car.wheelRL = new Transform();
		car.wheelRR = new Transform();
		car.components.Add(body);
	}

	/// <summary>
	/// Sets both axes every time because Input.axes is static and shared between tests. Velocity
	/// defaults to standstill.
	/// </summary>
	void Step(float horizontal, float vertical, float velocity = 0) {
		Input.axes["Horizontal"] = horizontal;
		Input.axes["Vertical"] = vertical;
		body.velocity = new Vector3(0, 0, velocity);
		car.FixedUpdate();
	}

	void AssertRear(float motorTorque, float brakeTorque) {
		Assert.Equal(motorTorque, car.rearWheel1.motorTorque);
		Assert.Equal(motorTorque, car.rearWheel2.motorTorque);
		Assert.Equal(brakeTorque, car.rearWheel1.brakeTorque);
		Assert.Equal(brakeTorque, car.rearWheel2.brakeTorque);
	}

	void AssertSteer(float angle) {
		// Compares to four decimal places because the steer angle builds up over many float steps.
		Assert.Equal(angle, car.frontWheel1.steerAngle, 4);
		Assert.Equal(angle, car.frontWheel2.steerAngle, 4);
	}

	[Fact]
	public void StartMovesCentreOfMassToOrigin() {
		body.centerOfMass = new Vector3(0, 0.5f, 0.2f);
		car.Start();
		Assert.Equal(new Vector3(0, 0, 0), body.centerOfMass);
	}

	[Fact]
	public void PartialForwardInputDrivesRearWheelsInProportion() {
		Step(0, 0.5f);
		AssertRear(20, 0);
	}

	[Fact]
	public void BackInputBrakesUntilReleasedAtStandstillThenReverses() {
		// Back input while moving at 5 brakes. Once the input is released at standstill, full back
		// input drives at -40 in reverse. Forward input while rolling backward at -2 then brakes
		// fully at 100.
		Step(0, -0.5f, 5);
		AssertRear(0, 50);
		Step(0, -1);
		AssertRear(0, 100);
		Step(0, 0);
		Step(0, -1);
		AssertRear(-40, 0);
		Step(0, 1, -2);
		AssertRear(0, 100);
	}

	[Fact]
	public void SteeringTurnsToLimitAndReturnsToCentre() {
		foreach (float input in new float[] { 1, -1 }) {
			// Half input gives 0.2 after one step. Holding full input reaches the limit of 20, and
			// letting go returns 0.4 per step (20 to 19.6).
			Step(input / 2, 0);
			AssertSteer(input * 0.2f);
			for (int i = 0; i < 60; i++) Step(input, 0);
			AssertSteer(input * 20);
			Step(0, 0);
			AssertSteer(input * 19.6f);
			for (int i = 0; i < 60; i++) Step(0, 0);
			Assert.Equal(0, car.frontWheel1.steerAngle);
			Assert.Equal(0, car.frontWheel2.steerAngle);
		}
	}

	[Fact]
	public void WheelModelsFollowSteerAndSpinAtRearWheelRpm() {
		// Expects -12 degrees, which is 100 rpm over one 0.02 s step: 100 / 60 * 360 * 0.02 = 12.
		car.rearWheel2.rpm = 100;
		Step(1, 0);
		Assert.Equal(0.4f, car.wheelFL.localEulerAngles.y, 4);
		Assert.Equal(0.4f, car.wheelFR.localEulerAngles.y, 4);
		foreach (Transform wheel in new[] { car.wheelFL, car.wheelFR, car.wheelRL, car.wheelRR })
			Assert.Equal(-12, wheel.localEulerAngles.x, 4);
	}
}
