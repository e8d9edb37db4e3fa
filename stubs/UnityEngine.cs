// A plain stand-in for the Unity engine, the host of CarController, which is not rebuilt here.
// It holds only the members that CarController calls and what the host's part needs to feed them.
// There is no physics: velocity and rpm are what the host's part sets.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public float sqrMagnitude => x * x + y * y + z * z;
	}

	public class MonoBehaviour {
		// The components attached to the same object; the host's part adds them.
		public List<object> components = new List<object>();
		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
	}

	public class Rigidbody {
		public Vector3 centerOfMass, velocity;
	}

	public class WheelCollider {
		public float motorTorque, brakeTorque, steerAngle, rpm;
	}

	public class Transform {
		public Vector3 localEulerAngles;
		public void Rotate(float xAngle, float yAngle, float zAngle) {
			localEulerAngles = new Vector3(localEulerAngles.x + xAngle, localEulerAngles.y + yAngle, localEulerAngles.z + zAngle);
		}
	}

	public static class Input {
		// Axis values that the host's part sets; an axis never set reads 0.
		public static Dictionary<string, float> axes = new Dictionary<string, float>();
		public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);
	}

	public static class Mathf {
		public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max);
		public static float Abs(float f) => Math.Abs(f);
	}

	public static class Time {
		// Unity's fixed step.
		public static float deltaTime => 0.02f;
	}
}
