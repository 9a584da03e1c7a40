/*
 * Orbits this object each frame around a target's position and up axis, at either a fixed speed or
 * a randomly chosen one.
 */
using UnityEngine;

public class Rotator : MonoBehaviour
{
	private Rigidbody rb;
	public Transform MovingAroundTransform;
	public bool isRandomSpeed;
	public int AngularVelocityMin;
	public int AngularVelocityMax;
	public float AngularVelocity = 10f;

	void Start ()
	{
		rb = GetComponent<Rigidbody>();

		if (isRandomSpeed) {
			// With int arguments the maximum is excluded, so min 5 and max 10 give a value from 5
			// to 9.
			AngularVelocity = Random.Range (AngularVelocityMin, AngularVelocityMax);
		}

	}

	void Update(){
		// Multiplying by deltaTime turns the speed into degrees per second, independent of frame
		// rate.
		rb.transform.RotateAround (MovingAroundTransform.position, MovingAroundTransform.up, Time.deltaTime * AngularVelocity);
	}
}
