using System.Collections;
using UnityEngine;

namespace UnityStandardAssets.Vehicles.Car
{
	// Controls the skid trail that a car leaves behind it when drifting
    public class SkidTrail : MonoBehaviour
    {
		[SerializeField] float m_PersistTime; // How long the skid marks remain on the ground after being placed.

		// called when the object is instantiated:
		IEnumerator Start()
		{
			// Polls once per frame for the trail's whole life; the loop has no exit and ends only
			// when the object is destroyed.
			while (true)
			{
				yield return null;

				// if we have a parent object (the ribbon trail object), check if it still has a parent (the car)
				// if it doesnt, we destory the trail after a certain period of time, to avoid cluttering the scene
				if (transform.parent.parent == null)
				{
					Destroy (gameObject, m_PersistTime);
				}
			}
		}
    }
}
