using UnityEngine;

/// <summary>
/// Destroys its object once the particle system has stopped playing.
/// </summary>
public class hasikesi : MonoBehaviour {

	ParticleSystem particle;

	// 初期化 Set up game  
	void Start () {
		particle = GetComponent<ParticleSystem> ();
	}

	// 毎フレーム毎に呼ばれる updated per frame  
	void Update () {
		if (!particle.isPlaying)
		{
			Destroy(gameObject);
		}
	}
}
