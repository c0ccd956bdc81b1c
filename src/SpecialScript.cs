/*
 * Moves the bonus deer leftwards and clears the controller's deerUp flag whether it passes x -2 or
 * is shot, so GameControlScript may spawn another. A hit from a Projectile adds one life and one
 * point.
 */
using UnityEngine;

public class SpecialScript : MonoBehaviour {

	public GameControlScript control;
	public float speed = 1f;

	// Use this for initialization
	void Start () {
		control = GameObject.Find ("GameController").GetComponent<GameControlScript> ();
	}
	
	// Update is called once per frame
	void Update () {
		transform.Translate (-speed * Time.deltaTime, 0f, 0f);

		if (transform.position.x <= -2f) {
			Destroy(gameObject);
			control.deerUp = false;
		}
	}

	void OnTriggerEnter2D(Collider2D other)
	{
		if (other.gameObject.tag == "Projectile") {
			Destroy (gameObject);
			Destroy (other.gameObject);
			control.playerHP ++;
			control.playerScore ++;
			control.deerUp = false;

		}
	}
}
