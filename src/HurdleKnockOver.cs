/*
 * Plays a hurdle's knock-over clip once per hit and returns it to the looping "Reset" pose. isHit
 * blocks repeat knock-overs until ResetHurdle.
 */
using UnityEngine;

public class HurdleKnockOver : MonoBehaviour {
	public Animation hurdleAnim;
	public bool isHit;
	public int id;
	// Use this for initialization
	void Start () {
		hurdleAnim["Reset"].layer = 3;
		hurdleAnim["Reset"].wrapMode = WrapMode.Loop;
		
		hurdleAnim["Take 001"].layer = 3;
		// Once stops the knock-over from looping after it ends.
		hurdleAnim["Take 001"].wrapMode = WrapMode.Once;
		
		hurdleAnim.Play("Reset");
	}
	
	public void ResetHurdle()
	{
		isHit = false;
		hurdleAnim.Play("Reset");
	}
	
	public void KnockOver()
	{
		if(!isHit)
		{
			print("=>KNOCK OVER id[" + id + "]!");
			hurdleAnim.Play("Take 001");
			isHit = true;
		}
	}
}
