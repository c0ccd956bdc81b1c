using UnityEngine;

/// <summary>
/// Removes the explosion after about 0.2 seconds.
/// </summary>
public class ExplosionScript : MonoBehaviour {

	public float destroyTime;

	// Use this for initialization
	void Start () {
		destroyTime = 0;
	}
	
	// Update is called once per frame
	void Update () {
		// Checked before adding the frame time, so removal lands one frame after crossing 0.2.
		if (destroyTime > 0.2f) {
			Destroy(gameObject);
		}
		destroyTime += Time.deltaTime;
	}
}
