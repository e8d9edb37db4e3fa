using UnityEngine;

[System.Serializable]
public partial class CarController : MonoBehaviour {

	public CarController() {
		steer_max = 20;
		motor_max = 40;
		brake_max = 100;
		steerSpeed = 20;
	}
	
	public virtual  void Start () {
		GetComponent<Rigidbody>().centerOfMass = new Vector3(0, 0, 0);
		}

	
	// Movement based off wheelcolliders  
	public virtual  void FixedUpdate () {
		
		// Squared speed truncated to int, so speed is 0 whenever true speed is below 1 unit per
		// second.
		speed = (int)GetComponent<Rigidbody>().velocity.sqrMagnitude;
		
		// Finds amount of steering
		steer  = Input.GetAxis("Horizontal");
	
		// Locks motor acceleration as a positive value since the script changes brakes and motors to forwards and back.
		forward = Mathf.Clamp(Input.GetAxis("Vertical"), 0, 1);
		// Pulling back is kept positive too; partial input gives partial torque.
		back     = -1 * Mathf.Clamp(Input.GetAxis("Vertical"), -1, 0);
		
		// if car has no drive input and is not moving brakes will reset
		if(speed == 0 && forward == 0 && back == 0) brakeRelease = true; 	
			
		// checks if car is moving
		if(speed == 0 && brakeRelease) {
	
			// Direction changes only when nearly stopped and brakes were released with no input,
			// so the pedal brakes first.
			if(back > 0) reverse = true; // moving back
			if(forward > 0) reverse = false; // moving forward
		}
		
		// reverse switches brakes and motors so pulling back will still control the car
		if(reverse) {
			// In reverse, pulling back drives a negative torque and pushing forward brakes.
			motor = -1 * back;
			brake = forward;
		}
	
		// sets motors and brakes to move car forward.
		else { 
			motor = forward;
			brake = back;
		}
		
		// locks brakes. forces car to use motors to reverse.
		if(brake > 0) brakeRelease = false;

		// calculations for the motorTorque and brakeTorque are found
        rearWheel1.motorTorque = motor_max * motor;
        rearWheel2.motorTorque = motor_max * motor;
        rearWheel1.brakeTorque = brake_max * brake;
        rearWheel2.brakeTorque = brake_max * brake;
   // returns wheel to center when no steering input is applied.
   if(steer == 0 && frontWheel1.steerAngle != 0) {
       
            // check that object will move pass center
            if(Mathf.Abs(frontWheel1.steerAngle) <= steerSpeed * Time.deltaTime) {
                // Snap to zero when one step would pass centre. With steerSpeed 20 and a 0.02 s
                // fixed step, that is under 0.4 degrees.
                frontWheel1.steerAngle = 0;
            }
            
            // increments or decrements steering back to center
            else if(frontWheel1.steerAngle > 0) {
                frontWheel1.steerAngle = frontWheel1.steerAngle - steerSpeed * Time.deltaTime;
            }
            else frontWheel1.steerAngle = frontWheel1.steerAngle + steerSpeed * Time.deltaTime;
           
	}
		// increments steering when right or left is pressed.
   else { // Both wheels turn at same angle
            // Full input turns 0.4 degrees per 0.02 s step.
            frontWheel1.steerAngle = frontWheel1.steerAngle + steer * steerSpeed * Time.deltaTime;
          
            // Limits steering to not turn tires more than steer_max degrees
            if(frontWheel1.steerAngle > steer_max) frontWheel1.steerAngle = steer_max;
            if(frontWheel1.steerAngle < -1 * steer_max) frontWheel1.steerAngle = -1 * steer_max; 
            
        }
         
      // both wheel steerAngles are set to the same value for easy turning.
		frontWheel2.steerAngle = frontWheel1.steerAngle;

       // front wheels are assigned in unity to let the wheel hubs pivot the wheels steering  
       wheelFL.localEulerAngles = new Vector3(wheelFL.localEulerAngles.x, frontWheel1.steerAngle, wheelFL.localEulerAngles.z);
       wheelFR.localEulerAngles = new Vector3(wheelFR.localEulerAngles.x, frontWheel2.steerAngle, wheelFR.localEulerAngles.z);
       
       // rotates tires
       wheelFR.Rotate(rearWheel2.rpm * -6 * Time.deltaTime, 0, 0);
       // rpm times 6 gives degrees per second (360 / 60); every wheel spins at rearWheel2's rate.
       wheelFL.Rotate(rearWheel2.rpm * -6 * Time.deltaTime, 0, 0);
       wheelRR.Rotate(rearWheel2.rpm * -6 * Time.deltaTime, 0, 0);
       wheelRL.Rotate(rearWheel2.rpm * -6 * Time.deltaTime, 0, 0);
 
	}
}
