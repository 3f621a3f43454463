using UnityEngine;

public class StartScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// Loads by scene name, so MazeGame must be listed in the build settings.
	/// </summary>
	public void StartGame(){
		Application.LoadLevel("MazeGame");
	}
}
