/*
 * Gives its rigidbody a random spin whose magnitude is scaled by tumble.
 */
using UnityEngine;

public class RandomRotator : MonoBehaviour
{
	private Rigidbody rb;
	public float tumble;

	void Start ()
	{
		rb = GetComponent<Rigidbody>();
		rb.angularVelocity = Random.insideUnitSphere * tumble;
	}
}
