/*
 * Holds the run's score and lives, spawns enemies and the bonus deer, and draws the score and
 * lives display. Enemy, rocket and deer scripts find it by the GameController name and change its
 * fields directly. Once lives reach zero, OnGUI resets them and loads the Defeat scene.
 */
using UnityEngine;

public class GameControlScript : MonoBehaviour {

	public GameObject enemy1;
	public GameObject enemy2;
	public GameObject enemy3;
	public GameObject enemy4;
	public GameObject specialDeer;
	public float timeElapsed;
	private float enemyId;
	public int playerScore;
	public int playerHP = 3;
	public bool deerUp;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		timeElapsed += Time.deltaTime;

		// The spawn chance per frame grows with elapsed time: after 10 seconds it is 0.01, and
		// from 1000 seconds on every frame spawns an enemy.
		if (0.001f * timeElapsed >= Random.Range (0f, 1f) && playerHP > 0) {
			// The float draw is split into four unit ranges, one per enemy type.
			enemyId = Random.Range(0f, 4f);
			if (enemyId > 0f && enemyId <= 1f) {
				Instantiate (enemy1, new Vector3 (Random.Range (-2.1f, 2.1f), 1.8f, 0f), Quaternion.identity);
			}
			if (enemyId > 1f && enemyId <= 2f) {
				Instantiate (enemy2, new Vector3 (Random.Range (-2.1f, 2.1f), 1.8f, 0f), Quaternion.identity);
			}
			if (enemyId > 2f && enemyId <= 3f) {
				Instantiate (enemy3, new Vector3 (Random.Range (-2.1f, 2.1f), 1.8f, 0f), Quaternion.identity);
			}
			if (enemyId > 3f && enemyId <= 4f) {
				Instantiate (enemy4, new Vector3 (Random.Range (-2.1f, 2.1f), 1.8f, 0f), Quaternion.identity);
			}
		}

		// deerUp stops a new deer each frame while the score stays at a multiple of 10, and
		// SpecialScript clears it.
		if (playerScore != 0 && playerScore % 10 == 0 && !deerUp && playerHP > 0) {
			Instantiate (specialDeer, new Vector3(2.35f, 0.2f, 0f), Quaternion.identity);
			deerUp = true;
		}
	}

	void OnGUI()
	{
		if (playerHP > 0) {
			GUI.Label (new Rect (40, 10, 50, 20), "<size=8>SCORE: </size>" + playerScore);
			GUI.Label (new Rect (700, 10, 40, 20), "<size=8>LIVES:  </size>" + playerHP);
		} else {
			playerHP = 3;
			playerScore = 0;
			Application.LoadLevel ("Defeat");
		}
	}
}
