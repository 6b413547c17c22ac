/*
 * Turns a steering-wheel model to match the vehicle's current steering, read from the
 * VehicleController on the same object.
 */
using UnityEngine;

namespace EVP {
	[RequireComponent (typeof (VehicleController))]
	public class VehicleVisuals : MonoBehaviour {

        [Header("Steering wheel")]
        public Transform steeringWheel;
        public float degreesOfRotation = 420f;

		VehicleController m_vehicle;

		private void OnEnable () {

			m_vehicle = GetComponent<VehicleController> ();
		}

		void Update(){

            if (steeringWheel != null)
            {
                Vector3 steeringWheelEulers = steeringWheel.localEulerAngles;
                // At full lock with degreesOfRotation at 420, z is -210, half the total range.
                steeringWheelEulers.z = -0.5f *degreesOfRotation * m_vehicle.steerAngle / m_vehicle.maxSteerAngle;
                steeringWheel.localEulerAngles = steeringWheelEulers;
            }
        }

    }
}
