using UnityEngine;

namespace UnityStandardAssets.Vehicles.Car
{
    public class Suspension : MonoBehaviour
    {
        public GameObject wheel; // The wheel object for which this object controls the suspension

        private Vector3 m_TargetOriginalPosition; // The original position of the target wheel
        private Vector3 m_Origin; // The original position of this suspension object


        /// <summary>
        /// Both rest positions are captured once; the wheel's local offset is applied in this
        /// object's parent space, so both should share a frame.
        /// </summary>
        private void Start()
        {
            // set the origin to the initial position of the wheel
            m_TargetOriginalPosition = wheel.transform.localPosition;
            // and get our position in the world
            m_Origin = transform.localPosition;
        }


        /// <summary>
        /// Only the wheel's displacement from rest is copied, e.g. wheel drops 0.1 on y, this
        /// object drops 0.1.
        /// </summary>
        private void Update()
        {
            // copy the vertical position of the wheel when the suspension was at its start, and apply the wheels current suspension position
            transform.localPosition = m_Origin + (wheel.transform.localPosition - m_TargetOriginalPosition);
        }
    }
}
