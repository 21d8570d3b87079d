using UnityEngine;

namespace UnityStandardAssets.Vehicles.Car
{
    public class Mudguard : MonoBehaviour
    {
        public CarController carController; // the car controller of the car that this mudguard is attached to.

        private Quaternion m_OriginalRotation; // the original rotation of the mudguard.


        private void Start()
        {
            // get the original rotation
            m_OriginalRotation = transform.localRotation;
        }


        /// <summary>
        /// The steer rotation is composed onto the starting rotation each frame, so the mudguard
        /// keeps its own rest tilt and angles never accumulate.
        /// </summary>
        private void Update()
        {
            // rotate the mudguard around the y axis by the current steer angle
            transform.localRotation = m_OriginalRotation*Quaternion.Euler(0f, carController.CurrentSteerAngle, 0f);
        }
    }
}
