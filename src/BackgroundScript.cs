using UnityEngine;

/// <summary>
/// Scrolls the background tile down and wraps it back to the top.
/// </summary>
public class BackgroundScript : MonoBehaviour {

	public float speed = -0.1f;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		transform.Translate(0f, speed * Time.deltaTime, 0f);

		// Jumps from y -5 to y 5, a span of 10 units.
		if(transform.position.y < -5f)
		{
			transform.position = new Vector3(0f, 5f, 0.01f);
		}
	}
}
