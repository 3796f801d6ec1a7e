/*
 * BeginSwinging tweens the rope from its start marker to its end marker over 0.75 s. Update sends
 * it back over 0.5 s once its local position equals the end marker's.
 */
using UnityEngine;

public class SwingRope : MonoBehaviour {
	public int ropeStatus;
	public GameObject swingRopeGO;
	
	public GameObject startPosGO;
	public GameObject endPosGO;
	public GameObject ropeGO;
	public GameObject runnerOnRope;
	
	public float elapsedTime;
	
	void Start () {
		
	}
	
	public void BeginSwinging() {
		// ropeStatus returns to 0 as soon as the return tween starts, so a new swing may begin
		// while the rope is still travelling back.
		if(ropeStatus == 0) {
			print("=>BeginSwinging!");
			ropeGO.transform.localPosition = startPosGO.transform.localPosition;
			ropeStatus = 1;
			ropeGO.GetComponent<TweenMove>().Move(endPosGO, iTween.EaseType.linear, 0.75f);
		}
	}
	
	void Update() {
		if(ropeStatus == 1) {
			// Unity's Vector3 equality allows only a tiny difference, so the return depends on the
			// tween landing on the target.
			if(ropeGO.transform.localPosition == endPosGO.transform.localPosition) {
				ropeStatus = 0;
				ropeGO.GetComponent<TweenMove>().Move(startPosGO, iTween.EaseType.linear, 0.5f);
			}
		}
	}
}
