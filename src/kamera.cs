using UnityEngine;

/// <summary>
/// Camera that keeps its starting offset from the character that BGM.taipu selects: target2 for
/// the uniform character, target for the normal one.
/// </summary>
public class kamera : MonoBehaviour {
	
	public Transform target;
	public Transform target2;
	private Vector3	offset;


	// Use this for initialization
	void Start () {
		if (BGM.taipu == 1) {
			// The offset is taken at Start, so the camera's scene placement fixes the framing.
			offset = GetComponent<Transform>().position - target2.transform.position;
		} else {
			offset = GetComponent<Transform>().position - target.transform.position;
		}
	}

	// Update is called once per frame
	void Update () {
		if (BGM.taipu == 1) {
			GetComponent<Transform>().position = target2.transform.position + offset;
		} else {
			GetComponent<Transform>().position = target.transform.position + offset;
		}
	}
}
