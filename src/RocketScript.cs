/*
 * Moves a projectile along its own y axis and removes it below y -4. Hitting the Player costs a
 * life, hitting a Shield destroys both objects, and any other tag is ignored.
 */
using UnityEngine;

public class RocketScript : MonoBehaviour {

	public GameControlScript control;
	public float rocketSpeed = 3f;
	public GameObject explosion;

	// Use this for initialization
	void Start () {
		control = GameObject.Find ("GameController").GetComponent<GameControlScript> ();
	}
	
	// Update is called once per frame
	void Update () {
		// Translate uses local axes, so an instance rotated 180 degrees about x moves downward.
		transform.Translate (0f, rocketSpeed * Time.deltaTime, 0f);
		if (transform.position.y < -4f) {
			Destroy (gameObject);
		}
	}

	void OnTriggerEnter2D(Collider2D other)
	{
		if (other.gameObject.tag.Equals ("Player")) {
			Destroy (gameObject);
			Instantiate (explosion, new Vector3(transform.position.x, transform.position.y, 0f), Quaternion.identity);
			control.playerHP--;
			if(control.playerHP <= 0)
			{
				Destroy(other.gameObject);
			}
			
		}
		else if(other.gameObject.tag.Equals ("Shield")){
			Destroy (other.gameObject);
			Destroy (gameObject);
			Instantiate (explosion, new Vector3(transform.position.x, transform.position.y, 0f), Quaternion.identity);
		}
	}
}
