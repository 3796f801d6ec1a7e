/*
 * Walks a giant between two markers. BeginWalking places it at the start, starts the bridge walk
 * animation and sets speed 8. Update then moves it forward until it is within 3 units of the end
 * marker; there, speed falls by 3 per second to zero and bridgeWalkStatus becomes 3.
 * BeginWalkingBackAndForth sets backAndForth instead, so the giant turns around within 3 units of
 * either marker.
 */
using UnityEngine;

public class TileZombieGiantMove : MonoBehaviour {
	public GameObject startPointGO;
	public GameObject endPointGO;
	public ZombieAnimation zombieAnim;
	public GiantMoveControl giantMC;
	public GameObject giantGO;
	
	public bool backAndForth;
	public int heading;
	
	void Start () {
		
	}
	
	public void BeginWalking() {
		giantGO.transform.position = startPointGO.transform.position;
		zombieAnim.StartBridgeWalking();
		giantMC.speed = 8;
	}
	
	public void BeginWalkingBackAndForth() {
		giantGO.transform.position = startPointGO.transform.position;
		zombieAnim.StartBridgeWalking();
		giantMC.speed = 8;
		backAndForth = true;
		heading = 0;
	}
	
	void Update() {
		if(backAndForth) {
			if(heading == 0) {
				if(Vector3.Distance(giantGO.transform.position, endPointGO.transform.position) > 3.0f) {
					// Translate moves along the giant's own forward axis, and LookAt keeps that
					// axis on the target. The one-way walk never turns, so the giant must already
					// face the end marker.
					giantGO.transform.Translate(Vector3.forward * Time.deltaTime * giantMC.speed);
					giantGO.transform.LookAt(endPointGO.transform.position);
				}
				else {
					heading = 1;
					giantGO.transform.LookAt(startPointGO.transform.position);
				}
			}
			else if(heading == 1) {
				if(Vector3.Distance(giantGO.transform.position, startPointGO.transform.position) > 3.0f) {
					giantGO.transform.Translate(Vector3.forward * Time.deltaTime * giantMC.speed);
					giantGO.transform.LookAt(startPointGO.transform.position);
				}
				else {
					heading = 0;
					giantGO.transform.LookAt(endPointGO.transform.position);
				}
			}
		}
		else {
			if(Vector3.Distance(giantGO.transform.position, endPointGO.transform.position) > 3.0f) {
				giantGO.transform.Translate(Vector3.forward * Time.deltaTime * giantMC.speed);
			}
			else {
				// From speed 8, the slow-down to zero takes about 2.7 s. bridgeWalkStatus is
				// written on every frame spent in range.
				giantMC.speed -= Time.deltaTime * 3.0f;
				if(giantMC.speed <= 0.0f) {
					giantMC.speed = 0.0f;
				}
			
				zombieAnim.bridgeWalkStatus = 3;
			}
		}
	}
}
