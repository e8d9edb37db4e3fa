// Does Unity's part: creates the car, calls Start, then FixedUpdate once for each line of standard input,
// "Horizontal Vertical velocity rpm" (velocity: the car's forward speed; rpm: rearWheel2's).
using System;
using System.Globalization;
using UnityEngine;

CarController car = new CarController();
car.rearWheel1 = new WheelCollider();
car.rearWheel2 = new WheelCollider();
car.frontWheel1 = new WheelCollider();
car.frontWheel2 = new WheelCollider();
car.wheelFL = new Transform();
car.wheelFR = new Transform();
car.wheelRL = new Transform();
car.wheelRR = new Transform();
Rigidbody body = new Rigidbody();
// A centre of mass as the engine would compute one from the car's colliders.
body.centerOfMass = new Vector3(0, 0.4f, 0.1f);
car.components.Add(body);
car.Start();
Console.WriteLine($"centre of mass: {body.centerOfMass.x} {body.centerOfMass.y} {body.centerOfMass.z}");

string line;
while ((line = Console.ReadLine()) != null) {
	float[] values = Array.ConvertAll(line.Split(' ', StringSplitOptions.RemoveEmptyEntries), v => float.Parse(v, CultureInfo.InvariantCulture));
	Input.axes["Horizontal"] = values[0];
	Input.axes["Vertical"] = values[1];
	body.velocity = new Vector3(0, 0, values[2]);
	car.rearWheel2.rpm = values[3];
	car.FixedUpdate();
	Console.WriteLine($"motor {car.rearWheel1.motorTorque} brake {car.rearWheel1.brakeTorque} steer {car.frontWheel1.steerAngle} wheelFL x {car.wheelFL.localEulerAngles.x} y {car.wheelFL.localEulerAngles.y}");
}
