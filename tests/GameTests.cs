// The game's jobs, one test each, played through the example's levels and the stand-in's frame loop.
// The stand-in keeps its state in statics, so the tests stay in this one class and run one at a time.
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests {

	/// <summary>
	/// xUnit builds a new instance for each test, so every test starts from freshly made prefabs
	/// and a rebuilt level table.
	/// </summary>
	public GameTests () {
		Program.Register ();
		// A test that ends with a Quit click leaves this set, and Play's frame loop runs no frame
		// while it is true.
		Engine.quit = false;
	}

	/// <summary>
	/// Copies from Instantiate sit in Engine.born until the next Load or Frame settles them, so
	/// they are not counted before that.
	/// </summary>
	static int Count (string name) {
		return Engine.objects.Count (o => o.name == name);
	}

	// MainScene with no random spawns, since the spawn chance grows with timeElapsed.
	static GameControlScript Calm () {
		Engine.Load ("MainScene");
		GameControlScript control = GameObject.Find ("GameController").GetComponent<GameControlScript> ();
		// The script changed here is the level's copy that Find returns, not the prefab's.
		control.timeElapsed = -1e6f;
		return control;
	}

	/// <summary>
	/// The copy's script is returned so that a test can set its fields before its Start runs in the
	/// next frame.
	/// </summary>
	static T Place<T> (GameObject prefab, float x, float y) {
		return GameObject.Instantiate (prefab, new Vector3 (x, y, 0f), Quaternion.identity).GetComponent<T> ();
	}

	[Fact]
	public void MenuButtonsLoadTheirLevelsOrQuit () {
		Engine.Load ("Menu");
		// A click at x 200 hits no button, so the level stays and Play reports no quit.
		Assert.False (Program.Play ("click 200 220"));
		Assert.Equal ("Menu", Application.loadedLevelName);
		// Loading a level waits for the end of the frame, so the new name is already in place when
		// Play returns.
		Program.Play ("click 400 220");
		Assert.Equal ("MainScene", Application.loadedLevelName);
		Engine.Load ("Menu");
		Program.Play ("click 400 280");
		Assert.Equal ("About", Application.loadedLevelName);
		Engine.Load ("Menu");
		Assert.True (Program.Play ("click 400 340"));
	}

	[Fact]
	public void BackgroundScrollsDownAndWrapsToTheTop () {
		Calm ();
		Transform tile = GameObject.Find ("Background").transform;
		Program.Play ("1");
		Assert.True (tile.position.y < 0f);
		// This sits just above -5, so a single frame's step crosses the wrap point and must land
		// on exactly 5.
		tile.position = new Vector3 (0f, -4.999f, 0f);
		Program.Play ("1");
		Assert.Equal (5f, tile.position.y);
	}

	[Fact]
	public void ShipMovesWithinBoundsAndFiresSixPressesAReload () {
		Calm ();
		Transform ship = GameObject.Find ("Ship").transform;
		Program.Play ("right 10");
		// Ten frames of 0.02 s make 0.2 s, so reaching x 1 means 5 units per second.
		Assert.Equal (1f, ship.position.x, 3);
		Program.Play ("left 100");
		// A hundred frames would carry the ship well past -2.1, so this value is the clamp.
		Assert.Equal (-2.1f, ship.position.x, 3);
		Program.Play ("right 200");
		Assert.Equal (2.1f, ship.position.x, 3);
		Program.Play ("jump");
		// One press gives two shots and two flashes.
		Assert.Equal ((2, 2), (Count ("Shot"), Count ("Flash")));
		Program.Play ("3");
		Assert.Equal (0, Count ("Flash"));
		// Five more empty the magazine; the sixth does nothing while it reloads.
		for (int i = 0; i < 6; i++) {
			Program.Play ("jump");
		}
		// The first press gave 2 shots and five more give 10, making 12; the sixth press adds
		// none.
		Assert.Equal (12, Count ("Shot"));
		Program.Play ("50");
		Assert.Equal (0, Count ("Shot"));
		Program.Play ("jump");
		Assert.Equal (2, Count ("Shot"));
	}

	[Fact]
	public void EnemiesComeMoreOftenDescendFireRocketsDownAndLeave () {
		GameControlScript control = Calm ();
		control.timeElapsed = 0f;
		Program.Play ("100");
		int early = Engine.objects.Count (o => o.name.StartsWith ("Enemy"));
		control.timeElapsed = 500f;
		Program.Play ("100");
		Assert.True (Engine.objects.Count (o => o.name.StartsWith ("Enemy")) > early + 10);

		control = Calm ();
		EnemyScript enemy = Place<EnemyScript> (control.enemy2, 2f, 1.8f);
		enemy.rockets = 0f;
		Program.Play ("2");
		Assert.True (GameObject.Find ("Rocket").transform.position.y < enemy.transform.position.y - 0.5f);
		enemy.rockets = 1f;
		Program.Play ("150");
		Assert.Equal (0, Count ("Enemy2") + Count ("Rocket"));
	}

	[Fact]
	public void ShotsScoreWhileEnemiesAndRocketsCostLivesAndShieldsStopBoth () {
		GameControlScript control = Calm ();
		GameObject rocket = control.enemy1.GetComponent<EnemyScript> ().enemyProjectile;
		// The ship at 0.8 stands clear of the shields at 0 and 1.6.
		Program.Play ("right 8");
		Place<EnemyScript> (control.enemy1, 1f, 0f).rockets = 1f;
		Program.Play ("jump 10");
		Assert.Equal ((0, 1, 1), (Count ("Enemy1"), Count ("Explosion"), control.playerScore));
		Program.Play ("15");
		Assert.Equal (0, Count ("Explosion"));

		Place<EnemyScript> (control.enemy1, 0.8f, -1.4f).rockets = 1f;
		// The enemy's reach to the ship is 0.4 and the rocket's is 0.3, and both sit at distance
		// 0, so each costs a life: 3 becomes 1.
		Place<RocketScript> (rocket, 0.8f, -1.4f);
		Program.Play ("1");
		Assert.Equal ((0, 0, 1), (Count ("Enemy1"), Count ("Rocket"), control.playerHP));

		Place<EnemyScript> (control.enemy1, 0f, -0.8f).rockets = 1f;
		// Each object sits on a shield, at distance 0 from it. Lives and score stay as they were,
		// and the count of 1 shows that both shields are gone.
		Place<RocketScript> (rocket, 1.6f, -0.8f);
		Program.Play ("1");
		Assert.Equal ((0, 0, 1, 1, 1), (Count ("Enemy1"), Count ("Rocket"), Count ("Shield"), control.playerHP, control.playerScore));
	}

	[Fact]
	public void DeerComesOnceAtTenCrossesLeftAndGivesALifeWhenShot () {
		GameControlScript control = Calm ();
		control.playerScore = 10;
		Program.Play ("50");
		Assert.Equal (1, Count ("Deer"));
		Transform deer = GameObject.Find ("Deer").transform;
		Assert.InRange (deer.position.x, 1f, 2f);
		Place<ProjectileScript> (GameObject.Find ("Ship").GetComponent<PlayerControlScript> ().projectilePrefab, deer.position.x, deer.position.y);
		Program.Play ("1");
		// The shot scores, 10 becomes 11, and the deer adds a life, 3 becomes 4.
		Assert.Equal ((0, 4, 11), (Count ("Deer"), control.playerHP, control.playerScore));

		control.playerScore = 20;
		Program.Play ("1");
		GameObject.Find ("Deer").transform.position = new Vector3 (-1.99f, 0.2f, 0f);
		Program.Play ("1");
		Assert.Equal (0, Count ("Deer"));
		// The score is still a multiple of ten, so another comes right away.
		Program.Play ("1");
		Assert.Equal (1, Count ("Deer"));
	}

	[Fact]
	public void ScoreAndLivesShowAndTheLastLifeLoadsDefeatWithCountersReset () {
		GameControlScript control = Calm ();
		control.playerScore = 4;
		Program.Play ("1");
		// The drawn list is cleared each frame, so it holds only this frame's labels.
		Assert.Equal (new[] { "SCORE: 4", "LIVES:  3" }, Engine.drawn);
		control.playerHP = 1;
		Place<RocketScript> (control.enemy1.GetComponent<EnemyScript> ().enemyProjectile, 0f, -1.4f);
		Program.Play ("1");
		Assert.Equal ("Defeat", Application.loadedLevelName);
		Assert.Equal ((3, 0), (control.playerHP, control.playerScore));
	}

	[Fact]
	public void DefeatButtonsReplayOrReturnWithFreshCountersOrQuit () {
		foreach ((string click, string level) in new[] { ("click 400 220", "MainScene"), ("click 400 280", "Menu") }) {
			Engine.Load ("Defeat");
			// Register hands this script the GameController prefab's script, and Instantiate keeps
			// that reference, so the counters checked here are that prefab's.
			GameControlScript control = GameObject.Find ("Defeat").GetComponent<DefeatScript> ().control;
			control.playerHP = 0;
			control.playerScore = 9;
			Program.Play (click);
			Assert.Equal ((level, 3, 0), (Application.loadedLevelName, control.playerHP, control.playerScore));
		}
		Engine.Load ("Defeat");
		Assert.True (Program.Play ("click 400 340"));
	}
}
