using UnityEngine;

/// <summary>
/// Muzzle flash that lasts only a frame or two.
/// </summary>
public class FxScript : MonoBehaviour {

	private float destroyTime;

	// Use this for initialization
	void Start () {
		destroyTime = 0;	
	}
	
	// Update is called once per frame
	void Update () {
		// The first frame with nonzero elapsed time passes 0.01 on the next check.
		if (destroyTime > 0.01f) {
			Destroy(gameObject);
		}
		destroyTime += Time.deltaTime;
	}
}
