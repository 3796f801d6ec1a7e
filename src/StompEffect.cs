/*
 * Spawns a stomp particle effect when this trigger enters an object named Track, and rearms when
 * it leaves. footDown ensures one contact gives one effect.
 */
using UnityEngine;

public class StompEffect : MonoBehaviour {
	public ParticleSystem stompPS;
	public GameObject psPos;
	
	private bool footDown;
	public int footType;
	
	private int footCount;
	
	void OnTriggerEnter(Collider other) {
		if(other.name == "Track" && footDown == false) {
			footCount++;
			
			if(footType == 1) {
			}
			if(footType == 2) {
			}
			
			ParticleSystem ps = Instantiate(stompPS, psPos.transform.position, Quaternion.Euler(90.0f, 0.0f, 0.0f)) as ParticleSystem;
			// Each clone is destroyed after 1.3 s, so repeated steps do not pile up objects.
			Destroy(ps.gameObject, 1.3f);
			footDown = true;
		}
	}
	
	void OnTriggerExit(Collider other) {
		if(other.name == "Track") {
			
			if(footType == 1) {
			}
			if(footType == 2) {
			}
			footDown = false;
		}
	}
}
