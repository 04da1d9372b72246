/*
 * Spawns the target prefab unless an object named target exists.
 */
using UnityEngine;

public class BGMk : MonoBehaviour {

	public GameObject target;

	void Start()
	{
		if (GameObject.Find("target") == null)
		{
			Instantiate(target);
		}
	}




}
