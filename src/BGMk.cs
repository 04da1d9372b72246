/*
 * Spawns the target prefab unless an object named target exists.
 */
using UnityEngine;

public class BGMk : MonoBehaviour {

	public GameObject target;

	void Start()
	{
		var temp = GameObject.Find("target");
		if (temp == null)
		{
			Instantiate(target);
		}
	}




}
