/*
 * Turns on-screen button events into inputs for an EVP VehicleController. The button handlers
 * GasDown, BrakeDown, Gear, Handbrake and Steer only set fields. FixedUpdate reads those fields on
 * each physics step and writes steer, throttle, brake and handbrake inputs to the vehicle. Reverse
 * is driven as a negative throttle, and the car can switch into it only while its speed is at most
 * 0.5.
 */
using UnityEngine;
using EVP;

public class CarInput : MonoBehaviour {
	
	public VehicleController m_vehicle;

	private bool brakePressed = false;
	private bool gasPressed = false;

	[HideInInspector]
	public int handBrake;
	[HideInInspector]
	public int gear;
	private bool canReverse;

	private float steerInput;
	private float throttleInput;
	private float brakeInput;
	private float handbrakeInput;
	private float clutchInput;
	private float vehicleSpeed;

	[HideInInspector]
	public bool reverse;
	
	public string steerAxis = "Horizontal";
	public string throttleAndBrakeAxis = "Vertical";
	public string throttleAxis = "Fire2";
	public string brakeAxis = "Fire3";
	public string handbrakeAxis = "Jump";
	
	void OnEnable()
	{
		// Falls back to a VehicleController on the same object. Every enable resets the car to
		// forward gear with the handbrake released.
		if (m_vehicle == null)
			m_vehicle = GetComponent<VehicleController>();

		gear = 0;
		reverse = false;
		handBrake = 0;
	}

	void FixedUpdate ()
	{
                vehicleSpeed = m_vehicle.speed; 

				//##### Gas ######
				if(gasPressed){
					if(reverse){
						throttleInput = -1;
						brakeInput = 0;
					}else{
						throttleInput = 1;
						brakeInput = 0;
					}
				}else if(brakePressed){
					brakeInput = 1;
					throttleInput = 0;
				}else {
					brakeInput = 0;
					throttleInput = 0;
				}

                //######## Handbrake ############
                switch (handBrake)
                {
                    case 0:
                        handbrakeInput = 0;
                        break;
                    case 1:
                        handbrakeInput = 1;
                        break;
                }

                //#### Reverse speed check #####
                if(vehicleSpeed > 0.5f){
					canReverse = false;
				}else{
					canReverse = true;
				}
			
				m_vehicle.steerInput = steerInput;
				m_vehicle.throttleInput = throttleInput;
				m_vehicle.brakeInput = brakeInput;
				m_vehicle.handbrakeInput = handbrakeInput;
	}

	//Gas Button
	public void GasDown(){
		gasPressed = true;
	}
	public void GasUp(){
		gasPressed = false;
	}
	//Brake Button
	public void BrakeDown(){
		brakePressed = true;
	}
	public void BrakeUp(){
		brakePressed = false;
	}
	//Gear Button
	public void Gear(){
		// Moving from 0 to -1 needs canReverse. From -1 or any other value, the gear returns to
		// forward.
		switch (gear)
		{
			case 0:
				if(canReverse)
				{
					gear = -1;
					reverse = true;
				}
				break;
				
			case -1:
				gear = 0;
				reverse = false;
				break;
			default:
				gear = 0;
				reverse = false;
				break;
		}
	}
		
	public void Handbrake()
	{
		// Toggles between 0 and 1. FixedUpdate turns this into a handbrake input of 0 or 1 on its
		// next step.
		switch (handBrake)
		{
			case 0:
				handBrake = 1;
				break;
				
			case 1:
				handBrake = 0;
				break;
			default:
				handBrake = 0;
				break;
		}
	}

	//Steer Buttons
	public void Steer(float input)
	{
		// Stored as given and passed to the vehicle unchanged in FixedUpdate.
		steerInput = input;
	}
	
}
