/*
 * Launches its rigidbody once along its forward axis at the given speed.
 */
using UnityEngine;

public class Mover : MonoBehaviour
{
	private Rigidbody rb;
	public float speed;

	void Start ()
	{
		rb = GetComponent<Rigidbody>();
		rb.velocity = transform.forward * speed;
	}
}
