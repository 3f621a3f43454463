/*
 * Tests the game scripts by building objects, calling their handlers directly or through
 * SendMessage, and checking the level name, transform parents or controller speeds.
 */
using UnityEngine;
using UnityStandardAssets.Characters.FirstPerson;
using Xunit;

// one class: the stand-in engine's scene and keys are shared state
public class GameTests {
	public GameTests () {
		// xUnit makes a new instance for each test, so the static scene starts empty every time.
		GameObject.scene.Clear ();
	}

	[Fact]
	public void StartButtonLoadsMaze () {
		new GameObject ("Button").AddComponent<StartScript> ().StartGame ();
		Assert.Equal ("MazeGame", Application.loadedLevelName);
	}

	[Fact]
	public void WalkingIntoGoalLoadsEndGame () {
		var goal = new GameObject ("EndGoal");
		goal.AddComponent<EndGoal> ();
		goal.SendMessage ("OnTriggerEnter", new GameObject ("Player").AddComponent<Collider> ());
		Assert.Equal ("EndGame", Application.loadedLevelName);
	}

	[Fact]
	public void PlayAgainLoadsStartGame () {
		new GameObject ("Button").AddComponent<EndScript> ().PlayAgain ();
		Assert.Equal ("StartGame", Application.loadedLevelName);
	}

	[Fact]
	public void CollectingWallsGathersChildWallsInOrder () {
		var maze = new GameObject ("Walls");
		// The walls are parented in array order, and numWalls must equal the array in that same
		// order.
		var walls = new[] { new GameObject ("Wall"), new GameObject ("Wall2") };
		foreach (var wall in walls)
			wall.transform.parent = maze.transform;
		var collecting = maze.AddComponent<CollectingWalls> ();
		maze.SendMessage ("Start");
		Assert.Equal (walls, collecting.numWalls);
	}

	[Fact]
	public void HoldingEStopsPlayerAndAttachesOnlyTheRotatorItStandsIn () {
		var triggers = new Collider[12];
		var controller = StartPlayer (triggers);
		var player = controller.gameObject;
		// The speeds before E is pressed, for comparison after release; they come from the
		// controller's defaults 4, 8 and 6.
		var speeds = Speeds (controller);
		Input.keysDown.Add (KeyCode.E);
		player.SendMessage ("Update");
		// With E down, Update has set walk, run and jump speed to zero.
		Assert.Equal (new float[3], Speeds (controller));
		player.SendMessage ("OnTriggerStay", triggers[2]);
		// Only triggers[2], named "RotatorTrigger3" with tag "Rotator3", becomes the player's
		// child; every other trigger keeps a null parent.
		Assert.All (triggers, t => Assert.Equal (t == triggers[2] ? player.transform : null, t.transform.parent));
		Input.keysDown.Clear ();
		Input.keysUp.Add (KeyCode.E);
		player.SendMessage ("Update");
		Assert.Null (triggers[2].transform.parent);
		Assert.Equal (speeds, Speeds (controller));
	}

	[Fact]
	public void StandingInRotatorTriggerWithoutEAttachesNothing () {
		var triggers = new Collider[12];
		var player = StartPlayer (triggers).gameObject;
		// No key is pressed here, so standing in the trigger must not parent it.
		player.SendMessage ("OnTriggerStay", triggers[0]);
		Assert.Equal (0, player.transform.childCount);
	}

	// the twelve rotator triggers, then the player started among them
	static FirstPersonController StartPlayer (Collider[] triggers) {
		for (int i = 0; i < triggers.Length; i++) {
			// Matches the game's naming: i = 0 gives "RotatorTrigger", and i = 1 gives
			// "RotatorTrigger2".
			var suffix = i == 0 ? "" : (i + 1).ToString ();
			triggers[i] = new GameObject ("RotatorTrigger" + suffix) { tag = "Rotator" + suffix }.AddComponent<Collider> ();
		}
		var player = new GameObject ("Player");
		var controller = player.AddComponent<FirstPersonController> ();
		player.AddComponent<PlayerScript> ();
		// Start runs only after the triggers exist.
		player.SendMessage ("Start");
		return controller;
	}

	static float[] Speeds (FirstPersonController controller) {
		return new[] { controller.m_WalkSpeed, controller.m_RunSpeed, controller.m_JumpSpeed };
	}
}
