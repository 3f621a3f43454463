/*
 * Lets the player grab rotator objects: holding E freezes first-person movement, and while E is
 * held any rotator trigger the player stands in is parented to the player so it follows the
 * player's turning. Releasing E detaches all twelve rotators and restores the walk, run and jump
 * speeds cached at Start. Update owns the key state and speed switching, and OnTriggerStay reads
 * that state to do the attaching.
 */
using UnityEngine;

public class PlayerScript : MonoBehaviour {
	public int eTrigger;
	/// <summary>
	/// These public fields are overwritten in Start by name lookup, so values set in the Inspector
	/// are replaced.
	/// </summary>
	public GameObject Rotator;
	public GameObject Rotator2;
	public GameObject Rotator3;
	public GameObject Rotator4;
	public GameObject Rotator5;
	public GameObject Rotator6;
	public GameObject Rotator7;
	public GameObject Rotator8;
	public GameObject Rotator9;
	public GameObject Rotator10;
	public GameObject Rotator11;
	public GameObject Rotator12;
	/// <summary>
	/// True from the frame E goes down until the frame it comes up.
	/// </summary>
	private bool buttonPress;

	private UnityStandardAssets.Characters.FirstPerson.FirstPersonController controller;
	/// <summary>
	/// Used as a triple: x holds walk speed, y run speed, z jump speed.
	/// </summary>
	private Vector3 defaultSpeed;

	// Use this for initialization
	void Start () {
		controller = GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController> ();
		// Captured before Update ever zeroes the speeds, so the restore values are the
		// controller's starting ones.
		defaultSpeed = new Vector3 (controller.m_WalkSpeed, controller.m_RunSpeed, controller.m_JumpSpeed);
		// Each of the twelve names must resolve to an active object here, because Find returns
		// null otherwise and the E-release block dereferences all twelve.
		Rotator = GameObject.Find ("RotatorTrigger");
		Rotator2 = GameObject.Find ("RotatorTrigger2");
		Rotator3 = GameObject.Find ("RotatorTrigger3");
		Rotator4 = GameObject.Find ("RotatorTrigger4");
		Rotator5 = GameObject.Find ("RotatorTrigger5");
		Rotator6 = GameObject.Find ("RotatorTrigger6");
		Rotator7 = GameObject.Find ("RotatorTrigger7");
		Rotator8 = GameObject.Find ("RotatorTrigger8");
		Rotator9 = GameObject.Find ("RotatorTrigger9");
		Rotator10 = GameObject.Find ("RotatorTrigger10");
		Rotator11 = GameObject.Find ("RotatorTrigger11");
		Rotator12 = GameObject.Find ("RotatorTrigger12");
	}

	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown (KeyCode.E)) {
			buttonPress = true;
			Debug.Log("oh my god this works");
		}
		// Detaches every rotator whether or not it was grabbed; clearing the parent keeps each
		// object's current world position and rotation.
		if (Input.GetKeyUp (KeyCode.E)) {
			buttonPress = false;
			Rotator.transform.parent = null;
			Rotator2.transform.parent = null;
			Rotator3.transform.parent = null;
			Rotator4.transform.parent = null;
			Rotator5.transform.parent = null;
			Rotator6.transform.parent = null;
			Rotator7.transform.parent = null;
			Rotator8.transform.parent = null;
			Rotator9.transform.parent = null;
			Rotator10.transform.parent = null;
			Rotator11.transform.parent = null;
			Rotator12.transform.parent = null;
			Debug.Log("whaddup");
		}

		// Applied every frame, so while E is not held, the cached speeds overwrite any other
		// change made to these controller fields.
		if (buttonPress == true) {
			controller.m_WalkSpeed = 0;
			controller.m_RunSpeed = 0;
			controller.m_JumpSpeed = 0;
		} else {
			controller.m_WalkSpeed = defaultSpeed.x;
			controller.m_RunSpeed = defaultSpeed.y;
			controller.m_JumpSpeed = defaultSpeed.z;
		}
	}

	/// <summary>
	/// Called each physics step for each overlapping trigger; the collider's tag picks which stored
	/// rotator object is parented, not the collider itself.
	/// </summary>
	void OnTriggerStay (Collider other){
		if (other.tag == "Rotator" && buttonPress == true) {
			Rotator.transform.parent = transform;
			Debug.Log ("Is this part working?");
		} 

		if (other.tag == "Rotator2" && buttonPress == true) {
			Rotator2.transform.parent = transform;
			Debug.Log ("Is this part working?");
		} 
		if (other.tag == "Rotator3" && buttonPress == true) {
			Rotator3.transform.parent = transform;
			Debug.Log ("Is this part working?");
		}
		if (other.tag == "Rotator4" && buttonPress == true) {
			Rotator4.transform.parent = transform;
			Debug.Log ("Is this part working?");
		}
		if (other.tag == "Rotator5" && buttonPress == true) {
			Rotator5.transform.parent = transform;
			Debug.Log ("Is this part working?");
		}
		if (other.tag == "Rotator6" && buttonPress == true) {
			Rotator6.transform.parent = transform;
			Debug.Log ("Is this part working?");
		}
		if (other.tag == "Rotator7" && buttonPress == true) {
			Rotator7.transform.parent = transform;
			Debug.Log ("Is this part working?");
		}
		if (other.tag == "Rotator8" && buttonPress == true) {
			Rotator8.transform.parent = transform;
			Debug.Log ("Is this part working?");
		}
		if (other.tag == "Rotator9" && buttonPress == true) {
			Rotator9.transform.parent = transform;
			Debug.Log ("Is this part working?");
		}
		if (other.tag == "Rotator10" && buttonPress == true) {
			Rotator10.transform.parent = transform;
			Debug.Log ("Is this part working?");
		}
		if (other.tag == "Rotator11" && buttonPress == true) {
			Rotator11.transform.parent = transform;
			Debug.Log ("Is this part working?");
		}
		if (other.tag == "Rotator12" && buttonPress == true) {
			Rotator12.transform.parent = transform;
			Debug.Log ("Is this part working?");
		}
	}
}
