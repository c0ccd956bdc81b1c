// The host's part that the Unity editor plays: lays out the levels, wires the prefabs and plays typed frames.
using System;
using UnityEngine;

public static class Program {

	// Makes the prefabs once and registers the four levels that the scripts load by name.
	public static void Register () {
		GameObject explosion = Prefab ("Explosion", 0f);
		explosion.AddComponent<ExplosionScript> ();
		GameObject flash = Prefab ("Flash", 0f);
		flash.AddComponent<FxScript> ();
		// Small enough that the ship's two shots, 0.4 apart, and a rocket spawned 0.5 below its enemy
		// don't touch.
		GameObject shot = Prefab ("Shot", 0.1f, "Projectile");
		shot.AddComponent<ProjectileScript> ();
		GameObject rocket = Prefab ("Rocket", 0.1f);
		rocket.AddComponent<RocketScript> ().explosion = explosion;
		GameObject deer = Prefab ("Deer", 0.2f);
		deer.AddComponent<SpecialScript> ();
		// The enemies, the rocket and the deer find it by this name.
		GameObject controller = Prefab ("GameController", 0f);
		GameControlScript control = controller.AddComponent<GameControlScript> ();
		GameObject[] enemies = new GameObject[4];
		for (int i = 0; i < enemies.Length; i++) {
			enemies[i] = Prefab ("Enemy" + (i + 1), 0.2f);
			EnemyScript enemy = enemies[i].AddComponent<EnemyScript> ();
			enemy.explosion = explosion;
			enemy.enemyProjectile = rocket;
		}
		control.enemy1 = enemies[0];
		control.enemy2 = enemies[1];
		control.enemy3 = enemies[2];
		control.enemy4 = enemies[3];
		control.specialDeer = deer;
		GameObject ship = Prefab ("Ship", 0.2f, "Player");
		PlayerControlScript player = ship.AddComponent<PlayerControlScript> ();
		player.projectilePrefab = shot;
		player.fxPrefab = flash;
		GameObject background = Prefab ("Background", 0f);
		background.AddComponent<BackgroundScript> ();
		GameObject shield = Prefab ("Shield", 0.2f, "Shield");
		GameObject menu = Prefab ("Menu", 0f);
		menu.AddComponent<MenuScript> ().backgroundTexture = new Texture ();
		GameObject defeat = Prefab ("Defeat", 0f);
		DefeatScript screen = defeat.AddComponent<DefeatScript> ();
		screen.backgroundTexture = new Texture ();
		// As in the editor, the GameController prefab's script.
		screen.control = control;

		Engine.levels["Menu"] = () => Place (menu, 0f, 0f);
		Engine.levels["MainScene"] = () => {
			Place (controller, 0f, 0f);
			Place (background, 0f, 0f);
			Place (ship, 0f, -1.4f);
			// Between the ship and the enemies.
			foreach (float x in new[] { -1.6f, 0f, 1.6f }) {
				Place (shield, x, -0.8f);
			}
		};
		Engine.levels["Defeat"] = () => Place (defeat, 0f, 0f);
		// No script of the game draws it.
		Engine.levels["About"] = () => { };
	}

	// A radius above zero gives the prefab a collider.
	static GameObject Prefab (string name, float radius, string tag = "Untagged") {
		GameObject prefab = new GameObject (name);
		prefab.tag = tag;
		if (radius > 0f) {
			prefab.AddComponent<Collider2D> ().radius = radius;
		}
		return prefab;
	}

	static void Place (GameObject prefab, float x, float y) {
		GameObject.Instantiate (prefab, new Vector3 (x, y, 0f), Quaternion.identity);
	}

	// Plays one typed line (see the README) and tells whether a script quit.
	public static bool Play (string line) {
		string[] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		int frames = 1;
		if (words.Length == 3 && words[0] == "click") {
			Input.click = new Vector3 (float.Parse (words[1]), float.Parse (words[2]), 0f);
		}
		else {
			foreach (string word in words) {
				if (word == "left") {
					Input.horizontal -= 1f;
				}
				else if (word == "right") {
					Input.horizontal += 1f;
				}
				else if (word == "jump") {
					Input.jump = true;
				}
				else {
					frames = int.Parse (word);
				}
			}
		}
		for (int i = 0; i < frames && !Engine.quit; i++) {
			Engine.Frame ();
			// A click and a press count in the first frame only.
			Input.click = null;
			Input.jump = false;
		}
		Input.horizontal = 0f;
		return Engine.quit;
	}

	static void Main () {
		Register ();
		Engine.Load ("Menu");
		string line;
		while ((line = Console.ReadLine ()) != null) {
			bool quit = Play (line);
			Console.WriteLine (Application.loadedLevelName);
			foreach (string text in Engine.drawn) {
				Console.WriteLine ("  " + text);
			}
			foreach (GameObject item in Engine.objects) {
				Console.WriteLine ("  " + item.name + " " + item.transform.position.x.ToString ("0.00") + " " + item.transform.position.y.ToString ("0.00"));
			}
			if (quit) {
				Console.WriteLine ("Quit");
				return;
			}
		}
	}
}
