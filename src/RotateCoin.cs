using UnityEngine;

public class RotateCoin : MonoBehaviour {

	private float rotationsPerMinute = 10.0f;
	
	// Update is called once per frame
	void Update () {	
		// Skipped while paused; the rotation is per frame, not per second, so spin speed follows
		// the frame rate.
		if(Time.timeScale > 0.0f)
			transform.Rotate(0.0f, 0.0f, 3.0f);
	}
}
