// Stand-in for the Standard Assets car controller, written from its callers: CarUserControl drives it
// with Move(steering, accel, footbrake, handbrake) and Mudguard reads CurrentSteerAngle. The steer
// angle is the clamped steering times a maximum angle; accel (0..1) speeds the car up, a negative
// footbrake or the handbrake slows it to a stop; the car goes forward and turns by the steer angle.
using System;
using UnityEngine;

namespace UnityStandardAssets.Vehicles.Car
{
	public class CarController : MonoBehaviour
	{
		[SerializeField] float m_MaximumSteerAngle = 25;
		[SerializeField] float m_Acceleration = 10;
		[SerializeField] float m_BrakePower = 20;
		[SerializeField] float m_TopSpeed = 50;
		float m_Speed;

		public float CurrentSteerAngle { get; private set; }

		public void Move(float steering, float accel, float footbrake, float handbrake)
		{
			CurrentSteerAngle = Math.Clamp(steering, -1f, 1f) * m_MaximumSteerAngle;
			float brake = Math.Clamp(-footbrake, 0f, 1f) + Math.Clamp(handbrake, 0f, 1f);
			m_Speed = Math.Clamp(m_Speed + (Math.Clamp(accel, 0f, 1f) * m_Acceleration - brake * m_BrakePower) * Time.deltaTime, 0f, m_TopSpeed);
			// Turns faster the faster it goes: at top speed, the steer angle each second.
			transform.Rotate(new Vector3(0, CurrentSteerAngle * m_Speed / m_TopSpeed * Time.deltaTime, 0));
			transform.position += transform.forward * m_Speed * Time.deltaTime;
		}
	}
}
