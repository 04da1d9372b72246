/*
 * Swings the object along one straight line through its starting local position, using a single
 * sine on both axes with the same phase.
 */
using UnityEngine;

public class UgokuYuka : MonoBehaviour
{
	Vector3 startPosition;
	public float amplitude;
	public float speed;
	public float amplitudey;

	void Start()
	{
		startPosition = transform.localPosition;
	}

	void Update()
	{
		float x = amplitude * Mathf.Sin(Time.time * speed);
		float y = amplitudey * Mathf.Sin(Time.time * speed);
		transform.localPosition = startPosition + new Vector3(x, y, 0);
	}
}
