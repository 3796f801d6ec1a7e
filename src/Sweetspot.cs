/*
 * Moves a rigidbody back and forth between two markers along its right axis. It labels GOOD or BAD
 * from the last trigger named Good or Bad it entered. HaltSpot zeroes its velocities and stops the
 * motion, and ResumeSpot restarts it.
 */
using UnityEngine;

public class Sweetspot : MonoBehaviour {
	public int direction;
	public GameObject leftGO;
	public GameObject rightGO;
	public float speed;
	
	public int currentStatus;
	private Rigidbody rb;
	public TextMesh data;
	
	public bool isMoving;
	
	void Start () {
		rb = GetComponent<Rigidbody>();
		isMoving = true;
	}
	
	/// <summary>
	/// currentStatus is 1 for good and 2 for bad; any other name leaves the status and the label
	/// unchanged.
	/// </summary>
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
	
	public void HaltSpot() {
		isMoving = false;
		rb.velocity = Vector3.zero;
		rb.angularVelocity = Vector3.zero;
	}
	
	public void ResumeSpot() {
		isMoving = true;
	}
	
	void FixedUpdate() {
		if(isMoving) {
			// Direction 0 moves along +right until x reaches leftGO's x, then snaps there and
			// reverses. Direction 1 returns until x is at or below rightGO's x. This works only if
			// leftGO has the larger x.
			if(direction == 0) {
				rb.MovePosition(transform.position + transform.right * (Time.deltaTime * speed));
				if(transform.position.x >= leftGO.transform.position.x) {
					transform.position = leftGO.transform.position;
					direction = 1;
				}
			}
			else if(direction == 1) {
				rb.MovePosition(transform.position + transform.right * (Time.deltaTime * -speed));
				if(transform.position.x <= rightGO.transform.position.x) {
					transform.position = rightGO.transform.position;
					direction = 0;
				}	
			}
		}
	}
}
