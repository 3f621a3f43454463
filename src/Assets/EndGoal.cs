using UnityEngine;

public class EndGoal : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// Any collider entering this trigger, not only the player, loads the EndGame scene.
	/// </summary>
	void OnTriggerEnter(Collider obj){
		Application.LoadLevel("EndGame");
	}
}
