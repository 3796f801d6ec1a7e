/*
 * Keeps a hippo animated. Start puts six clips on layer 3 as loops, and Update falls back to
 * "Floating Asleep" whenever none of them is playing.
 */
using UnityEngine;

public class HippoAnimation : MonoBehaviour {
	public Animation hippoAnim;

	// Use this for initialization
	void Start () {
		hippoAnim["Floating Asleep"].layer =3;
		hippoAnim["Floating Asleep"].wrapMode = WrapMode.Loop;
		
		hippoAnim["Hippo Wait"].layer = 3;
		hippoAnim["Hippo Wait"].wrapMode = WrapMode.Loop;
		
		hippoAnim["Bounced On"].layer = 3;
		hippoAnim["Bounced On"].wrapMode = WrapMode.Loop;
		
		hippoAnim["Last Hippo Bounce"].layer = 3;
		hippoAnim["Last Hippo Bounce"].wrapMode = WrapMode.Loop;
		
		hippoAnim["First Bounce On Next Hippo"].layer = 3;
		hippoAnim["First Bounce On Next Hippo"].wrapMode = WrapMode.Loop;
		
		hippoAnim["Bounce Repeating"].layer = 3;
		hippoAnim["Bounce Repeating"].wrapMode = WrapMode.Loop;
	}
	
	// Update is called once per frame
	void Update () {
		// All six clips loop, so this fallback only fires when nothing is playing, for example on
		// the first frame or after a Stop.
		if(!(hippoAnim.IsPlaying("Floating Asleep") || 
			hippoAnim.IsPlaying("Hippo Wait") || 
			hippoAnim.IsPlaying("Bounced On") || 
			hippoAnim.IsPlaying("Last Hippo Bounce") || 
			hippoAnim.IsPlaying("First Bounce On Next Hippo") || 
			hippoAnim.IsPlaying("Bounce Repeating") ))
		{
			hippoAnim.Play("Floating Asleep");
		}
	}
}
