/*
 * Moves an enemy down the screen, lets it fire projectiles at random and resolves its collisions
 * by changing the shared GameControlScript's lives and score. The controller is found by the
 * GameController name at Start, so that object must exist in the scene.
 */
using UnityEngine;

public class EnemyScript : MonoBehaviour {

	public GameControlScript control;
	public GameObject explosion;
	public GameObject enemyProjectile;
	public GameObject enemyFxPrefab;
	public float speed = 2f;
	public Quaternion rotation = Quaternion.Euler (new Vector3 (180f, 0f, 0f));
	public float rockets = 0.99f;

	// Use this for initialization
	void Start () {
		control = GameObject.Find ("GameController").GetComponent<GameControlScript> ();
	}
	
	// Update is called once per frame
	void Update () {
		transform.Translate(0f, -speed * Time.deltaTime, 0f);

		if (transform.position.y < -3.5f) {
			Destroy (gameObject);
		}

		// With the default rockets of 0.99, a shot fires only when the draw exceeds 0.99, about
		// one frame in a hundred, since deltaTime scales both sides alike.
		if (Random.Range (0f, 1f) * Time.deltaTime > rockets * Time.deltaTime) {
			Instantiate (enemyProjectile, new Vector3 (transform.position.x, transform.position.y - 0.5f, 0f), rotation);
		}
	}

	void OnTriggerEnter2D(Collider2D other)
	{
		if (other.gameObject.tag == "Player") {
			Destroy (gameObject);
			Instantiate (explosion, new Vector3(transform.position.x, transform.position.y, 0f), Quaternion.identity);
			control.playerHP--;
			if(control.playerHP <= 0)
			{
				Destroy(other.gameObject);
			}

		}
		else if(other.gameObject.tag == "Shield"){
			Destroy (other.gameObject);
			Destroy (gameObject);
			Instantiate (explosion, new Vector3(transform.position.x, transform.position.y, 0f), Quaternion.identity);
		}
		else {
			// Any collider tagged neither Player nor Shield is destroyed together with this enemy
			// and earns one point.
			Destroy (other.gameObject);
			Destroy (gameObject);
			Instantiate (explosion, new Vector3(transform.position.x, transform.position.y, 0f), Quaternion.identity);
			control.playerScore ++;
		}
	}
}
