using UnityEngine;

public class EndScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// Loads by scene name, so StartGame must be listed in the build settings.
	/// </summary>
	public void PlayAgain(){
		Application.LoadLevel("StartGame");
	}
}
