/*
 * Reacts only when the collider entering this trigger is named exactly "Combine Runner Collider".
 * It then plays the particle effect and, if hideObject is set, deactivates hideObjectGO. Every
 * entry is logged.
 */
using UnityEngine;

public class CombineColliderAction : MonoBehaviour {
	
	public ParticleSystem objectPS;
	public GameObject hideObjectGO;
	public bool hideObject = false;
	
	void OnTriggerEnter(Collider other){
		
		print("=>CombineColliderAction::OnTriggerEnter, other.name = " + other.name);
		
		if(other.name == "Combine Runner Collider"){
			
			print("hide me" + name);
			objectPS.Play();
			
			
			if(hideObject){
				hideObjectGO.SetActive(false);
			}
		}
	}
}
