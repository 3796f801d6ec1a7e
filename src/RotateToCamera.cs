using UnityEngine;

/// <summary>
/// Turns this object to face target every frame; target must be set.
/// </summary>
public class RotateToCamera : MonoBehaviour {

	public GameObject target;
	
	void LookToTarget() {
		transform.LookAt(target.transform.position);
	}
	
	
	// Update is called once per frame
	void Update () {	
		LookToTarget();
	}
}
