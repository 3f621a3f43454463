using UnityEngine;

public class CollectingWalls : MonoBehaviour {

	public GameObject[] numWalls;

	// Use this for initialization
	void Start () {
		// Filled at Start from direct children only, replacing any Inspector-assigned array.
		numWalls = new GameObject[transform.childCount];
		for (int i = 0; i < transform.childCount; i++){
			numWalls[i] = transform.GetChild(i).gameObject;
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
