// Plays Unity's part on the stand-in engine in stubs/: builds each level's objects and runs one frame a line of standard input.
using System;
using System.Linq;
using UnityEngine;
using UnityStandardAssets.Characters.FirstPerson;

// The name of the level whose objects are built; after each frame it is compared with
// Application.loadedLevelName to spot a level a script asked for.
string level = null;
FirstPersonController controller = null;
// The collider the player last walked into. Every later frame sends it to the player's
// OnTriggerStay, until a load sets it back to null.
Collider inside = null;
Load ("StartGame");
for (string line; (line = Console.ReadLine ()) != null; ) {
	// Keys count for one frame only, so a "press" line makes GetKeyDown true in that frame alone.
	Input.keysDown.Clear ();
	Input.keysUp.Clear ();
	// Besides press, release and click, a maze line names an object to walk into; a name with no
	// object, or one without a Collider, matches nothing.
	if (line == "press")
		Input.keysDown.Add (KeyCode.E);
	else if (line == "release")
		Input.keysUp.Add (KeyCode.E);
	else if (line == "click")
		GameObject.Find ("Button")?.SendMessage (level == "StartGame" ? "StartGame" : "PlayAgain");
	else if (level == "MazeGame" && GameObject.Find (line)?.GetComponent<Collider> () is Collider walkedInto) {
		inside = walkedInto;
		inside.gameObject.SendMessage ("OnTriggerEnter", controller.GetComponent<Collider> ());
	}
	if (inside != null)
		controller.gameObject.SendMessage ("OnTriggerStay", inside);
	foreach (var o in GameObject.scene)
		o.SendMessage ("Update");
	// Checked after every Update has run, so a level change asked for during the frame takes
	// effect at its end.
	if (Application.loadedLevelName != level)
		Load (Application.loadedLevelName);
	if (level != "MazeGame") {
		Console.WriteLine (level);
		continue;
	}
	// Carried objects are the player's direct children, such as a rotator trigger attached while E
	// is held.
	var carried = GameObject.scene.Where (o => o.transform.parent == controller.transform).Select (o => o.name);
	Console.WriteLine ($"{level}: walk speed {controller.m_WalkSpeed}, carrying [{string.Join (", ", carried)}]");
}

// clears the scene, builds the level's objects and starts them
void Load (string name) {
	// Setting loadedLevelName too keeps the check after Update from loading this level again.
	level = Application.loadedLevelName = name;
	GameObject.scene.Clear ();
	inside = null;
	if (name == "StartGame")
		new GameObject ("Button").AddComponent<StartScript> ();
	else if (name == "EndGame")
		new GameObject ("Button").AddComponent<EndScript> ();
	else {
		var walls = new GameObject ("Walls");
		for (int i = 1; i <= 3; i++)
			new GameObject ("Wall" + i).transform.parent = walls.transform;
		walls.AddComponent<CollectingWalls> ();
		// With i = 1 the names are "RotatorTrigger" and "Rotator"; with i = 2 they are
		// "RotatorTrigger2" and "Rotator2".
		for (int i = 1; i <= 12; i++) {
			var suffix = i == 1 ? "" : i.ToString ();
			new GameObject ("RotatorTrigger" + suffix) { tag = "Rotator" + suffix }.AddComponent<Collider> ();
		}
		var goal = new GameObject ("EndGoal");
		goal.AddComponent<Collider> ();
		goal.AddComponent<EndGoal> ();
		var player = new GameObject ("Player");
		player.AddComponent<Collider> ();
		controller = player.AddComponent<FirstPersonController> ();
		player.AddComponent<PlayerScript> ();
	}
	// Start is sent only after every object exists, so a Start can find the others.
	foreach (var o in GameObject.scene)
		o.SendMessage ("Start");
}
