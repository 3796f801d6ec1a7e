/*
 * Each Move call bounces rb once. It snaps to downGO, tweens up to upGO over 0.5 s, and after 0.5
 * s tweens back down. Status 3 then idles until Move is called again. Triggers named Good or Bad
 * set currentStatus and the label.
 */
using UnityEngine;

public class SweetspotBounce : MonoBehaviour {
	public int status;
	public GameObject downGO;
	public GameObject upGO;
	public float speed;
	
	public int currentStatus;
	public bool isMoving;
	public GameObject rb;
	public TextMesh data;
	
	public float elapsedTime;
	
	private Vector3 startPos;
	
	void Start () {
		startPos = transform.position;
	}
	
	/// <summary>
	/// This restores this object's start position, not rb's.
	/// </summary>
	public void ResetSpot() {
		transform.position = startPos;
	}
	
	void OnTriggerEnter(Collider other) {
		if(other.name == "Bad") {
			currentStatus = 2;
			data.text = "BAD";
		}
		else if(other.name == "Good") {
			currentStatus = 1;
			data.text = "GOOD";
		}
	}
	
	public void Move() {
		status = 1;
	}
	
	void FixedUpdate() {
		if(status == 1) {
			rb.transform.position = downGO.transform.position;
			LeanTween.move(rb, upGO.transform.position, 0.5f);
			status = 2;
			elapsedTime = 0;
		}
		else if(status == 2) {
			elapsedTime += Time.deltaTime;
			if(elapsedTime >= 0.5f) {
				LeanTween.move(rb, downGO.transform.position, 0.5f);
				status = 3;
				elapsedTime = 0;
			}
		}
	}
}
