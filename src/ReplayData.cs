using UnityEngine;

public class ReplayData : MonoBehaviour {
	
	public float[] replayTime;
	public int[] buttonPress;
	
	public float[] replayHurdleHitTime;
	
	public int count;
	public int hurdleCount;
	
	/// <summary>
	/// At most Length hits are stored; the hurdleCount parameter shadows the field, and the field is
	/// not advanced here.
	/// </summary>
	public void AddHurdleHitReading(float time, int hurdleCount) {
		
		if(hurdleCount < replayHurdleHitTime.Length){
			print("AddHurdleHitReading[" + hurdleCount + "]");
			replayHurdleHitTime[hurdleCount] = time;
		}
		
	}
	
	public void AddReading(int code, float time) {
		
		// Silently drops readings once Length are stored; replayTime must be at least as long as
		// buttonPress.
		if(count < buttonPress.Length) {
			buttonPress[count] = code;
			replayTime[count] = time;
			count ++;
		}
	}
	
	/// <summary>
	/// Leaves old array contents in place; count alone marks how much is valid.
	/// </summary>
	public void Reset() {
		count = 0;
		hurdleCount = 0;
	}
	
}
