/*
 * When a collider named "Airborne Collider" enters this trigger, plays the left and right dart
 * effects, skipping either one if unassigned.
 */
using UnityEngine;

public class BlowDartScript : MonoBehaviour 
{
	public ParticleSystem blowDartsRightPS;
	public ParticleSystem blowDartsLeftPS;

	void OnTriggerEnter(Collider other)
	{
		if(other.name == "Airborne Collider")
		{
			if(blowDartsLeftPS != null)
			{
				blowDartsLeftPS.Play();
			}
			
			if(blowDartsRightPS != null)
			{
				blowDartsRightPS.Play();
			}
		}
	}
}
