/*
 * Pushes the rigidbody every physics step along the ground plane, from keyboard axes or from
 * device tilt.
 */
using UnityEngine;

public class Controller : MonoBehaviour {
	public bool simulateAccelerometer;
	public float force = 1f;
	
	void FixedUpdate () {
		Vector3 dir  = Vector3.zero;
		if(simulateAccelerometer) {
			dir.x = Input.GetAxis("Horizontal");
			dir.z = Input.GetAxis("Vertical");
		} else {
			dir.x = Input.acceleration.x;
			dir.z = Input.acceleration.y;
			// Tilt is capped at unit length so the push never exceeds force.
			if(dir.sqrMagnitude > 1f) {
				dir.Normalize();
			}
		}
		this.rigidbody.AddForce(dir*force);
	}
}
