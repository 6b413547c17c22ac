// Replacement for EVP.VehicleController (the vehicle-physics package, not here): a plain car model
// that drives its object from throttle, brake, handbrake and steering, and keeps it on the ground
// found straight below it. Not the package's code; written from what the project's scripts use.
using UnityEngine;

namespace EVP
{
    public class Wheel
    {
        public WheelCollider wheelCollider;
    }

    public class VehicleController : MonoBehaviour
    {
        public float steerInput, throttleInput, brakeInput, handbrakeInput;
        public float maxSteerAngle = 35f;
        public float acceleration = 3f, brakeDeceleration = 8f, rollingDeceleration = 0.3f;
        public float maxSpeed = 12f, maxReverseSpeed = 5f, wheelBase = 2.6f;
        public Wheel[] wheels;

        /// <summary>Signed speed in m/s, forward positive.</summary>
        public float speed { get; private set; }
        public float steerAngle { get; private set; }

        void Awake()
        {
            var found = new System.Collections.Generic.List<Wheel>();
            foreach (WheelCollider w in gameObject.GetComponentsInChildren<WheelCollider>()) found.Add(new Wheel { wheelCollider = w });
            wheels = found.ToArray();
        }

        void FixedUpdate()
        {
            float dt = Time.deltaTime;
            steerAngle = Mathf.Clamp(steerInput, -1, 1) * maxSteerAngle;
            speed = Mathf.Clamp(speed + throttleInput * acceleration * dt, -maxReverseSpeed, maxSpeed);
            float slowing = Mathf.Max(brakeInput, handbrakeInput) * brakeDeceleration + (throttleInput == 0 ? rollingDeceleration : 0);
            speed = Mathf.MoveTowards(speed, 0, slowing * dt);

            // A bicycle model: the heading turns in proportion to the distance driven.
            float yaw = speed * dt * Mathf.Tan(steerAngle * Mathf.Deg2Rad) / wheelBase * Mathf.Rad2Deg;
            transform.rotation = Quaternion.Euler(0, transform.eulerAngles.y + yaw, 0);
            Vector3 p = transform.position + transform.forward * speed * dt;
            if (Physics.Cast(p + Vector3.up, Vector3.down, float.PositiveInfinity, false, transform, out RaycastHit ground)) p.y = ground.point.y;
            transform.position = p;
        }
    }
}
