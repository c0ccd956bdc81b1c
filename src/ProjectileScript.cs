using UnityEngine;

/// <summary>
/// Player shot that moves up and is removed above y 3.
/// </summary>
public class ProjectileScript : MonoBehaviour {
	
	public float projectileSpeed = 5f;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		transform.Translate (0f, projectileSpeed * Time.deltaTime, 0f);
		if (transform.position.y > 3f) {
			Destroy (gameObject);
		}
	}
}
