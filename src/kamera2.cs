/*
 * BGM.taipu picks target2 (when it is 1) or target. Start turns on only that object and records
 * its offset from the camera, and LateUpdate eases the camera toward keeping that offset.
 */
using UnityEngine;

public class kamera2 : MonoBehaviour 
{
    Vector3 diff;
	public GameObject target;
	public GameObject target2;
	public float followSpeed;
	float kame;


    // 初期化
    void Start()
	{
		if (BGM.taipu == 1) {
			// 登録してある司令塔キャラクターとカメラの相対距離を算出
			diff = target2.transform.position - transform.position;
			target.SetActive (false);
			target2.SetActive (true);
		} else {
			// 登録してある司令塔キャラクターとカメラの相対距離を算出
			diff = target.transform.position - transform.position;
			target.SetActive (true);
			target2.SetActive (false);
		}
    }

    // 更新
    void LateUpdate()
    {
		if (BGM.taipu == 1) {
			// The Lerp factor is Time.deltaTime * followSpeed; for example, followSpeed 5 at 60
			// fps closes about 8% of the gap each frame, and factors above 1 are clamped, so the
			// camera snaps to the target.
			transform.position = Vector3.Lerp (transform.position, target2.transform.position - diff, Time.deltaTime * followSpeed);
		} else {
			transform.position = Vector3.Lerp (transform.position, target.transform.position - diff, Time.deltaTime * followSpeed);
		}
    }

	void Update(){
	}
}
