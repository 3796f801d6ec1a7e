/*
 * Trigger handler that records, by collider name, whether the runner cleared or hit a hurdle, and
 * knocks the hurdle over on a hit; replay mode ignores all of it.
 */
using UnityEngine;

public class HurdleScript : MonoBehaviour {
	public bool isReplayMode;
	public bool hitHurdle;
	
	public bool clearHurdle;
	public int hitIndex;
	
	void OnTriggerEnter(Collider other) {
		
		if(!isReplayMode)
		{
			if(other.name == "Hurdle Clear")
			{
				hitHurdle = false;
				clearHurdle = true;
			}
			if(other.name == "Hurdle Hit")
			{
				print("ENTER: other.name = " + other.name + ", hitHurdle = true");
				// The "Hurdle Hit" object must carry HurdleKnockOver, and its id becomes hitIndex.
				other.GetComponent<HurdleKnockOver>().KnockOver();
				hitHurdle = true;
				hitIndex = other.GetComponent<HurdleKnockOver>().id;
				clearHurdle = false;
			}
		}
	}
}
