/*
 * Rotates this object each frame by the Horizontal and Vertical axes.
 */
using UnityEngine;

public class CameraMove : MonoBehaviour {



	void Start () {
	
	}
	

	void Update () {
		transform.Rotate(0, Input.GetAxis("Horizontal") * 1, 0);
		transform.Rotate(Input.GetAxis("Vertical") * 1, 0, 0);
	}
}
