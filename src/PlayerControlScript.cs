/*
 * Moves the player sideways from input, keeps it within x -2.1 to 2.1, and fires paired
 * projectiles from a six-shot magazine that reloads in one second.
 */
using UnityEngine;

public class PlayerControlScript : MonoBehaviour {

	public GameObject projectilePrefab;
	public float speed = 5f;
	public int bulletCount = 6;
	public float reloadTime;
	public GameObject fxPrefab;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		transform.Translate(Input.GetAxis ("Horizontal") * Time.deltaTime * speed, 0f, 0f);

		// Reaching either edge also snaps y to -1.4 and z to 0.
		if(transform.position.x < -2.1){
			transform.position = new Vector3(-2.1f, -1.4f, -0f);
		}

		if (transform.position.x > 2.1) {
			transform.position = new Vector3(2.1f, -1.4f, -0f);
		}

		if (reloadTime > 0) {
			reloadTime -= Time.deltaTime;
			if(reloadTime <= 0)
			{
				bulletCount = 6;
			}
		}

		// Each press spends one shot on two projectiles and two muzzle effects. The sixth shot
		// starts the reload, which blocks firing until the timer runs out and the count is
		// refilled.
		if (Input.GetButtonDown ("Jump") && reloadTime <= 0 && bulletCount > 0) {
			Instantiate (projectilePrefab,  new Vector3(transform.position.x + 0.2f, -1.2f, 0f), Quaternion.identity);
			Instantiate (projectilePrefab,  new Vector3(transform.position.x - 0.2f, -1.2f, 0f), Quaternion.identity);
			Instantiate(fxPrefab, new Vector3(transform.position.x + 0.195f, -1.2f, 0f), Quaternion.identity);
			Instantiate(fxPrefab, new Vector3(transform.position.x - 0.195f, -1.2f, 0f), Quaternion.identity);
			bulletCount -= 1;
			if(bulletCount == 0) {
				reloadTime = 1f;
			}
		}
	}
}
