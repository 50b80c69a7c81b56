/*
 * Copies this object's trigger contacts into shared flags. Contact with third_camera sets the
 * static ApplicationModel.third_cam. Contact with Cube3 or Cube4 sets the matching field on the
 * sibling newcolide2 component, and those two values decide whether checker is shown.
 */
using UnityEngine;

public class for_trailer : MonoBehaviour {
	private newcolide2 Newcolide;
	public bool cube3;
	public bool cube4;
	public GameObject checker;
	public GameObject Col_detecter;

	// Use this for initialization
	void Start () {
		cube3 = false;
		cube4 = false;
		// Start must run before any trigger, since the handlers use Newcolide and checker.
		Newcolide = GetComponent<newcolide2>();
		Col_detecter.SetActive(false);

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Col_detecter, hidden in Start, is shown by any sustained collision and is not hidden again
	/// here.
	/// </summary>
	void OnCollisionStay(Collision collisionInfo) {
		Col_detecter.SetActive(true);
	}

	void OnTriggerEnter (Collider other) {
		if(other.gameObject.name == "third_camera"){
			ApplicationModel.third_cam = true;
			Debug.Log("it works!");
		}
		if(other.gameObject.name == "Cube3"){
			Newcolide.cube3=true;
			checker.SetActive(true);
		}
		if(other.gameObject.name == "Cube4"){
			Newcolide.cube4=true;
			checker.SetActive(true);
		}
	}

	void OnTriggerExit (Collider other) {
		if(other.gameObject.name == "third_camera"){
			ApplicationModel.third_cam = false;
			Debug.Log("it works!");
		}
		if(other.gameObject.name == "Cube3"){
			Newcolide.cube3=false;
			// The checker stays shown while the other cube is still occupied.
			checker.SetActive(Newcolide.cube4);
		}
		if(other.gameObject.name == "Cube4"){
			Newcolide.cube4=false;
			checker.SetActive(Newcolide.cube3);
		}
	}
}
