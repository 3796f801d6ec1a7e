/*
 * Drives a coach character's animation one clip at a time, and picks the next clip whenever none
 * of its nine named clips is playing. Start sets every clip to play once, so each clip ends by
 * itself, which lets Update see the gap. The loop flags are checked in the order idle, clapping,
 * talking. With none of them set, a random clip from all nine is chosen.
 */
using UnityEngine;

public class CoachAnimation : MonoBehaviour {
	
	public Animation coachAnim;
	
	public bool clappingLoop = false;
	public bool talkingLoop = false;
	public bool idleLoop = false;
	
	// Use this for initialization
	void Start () {
		// All nine clips share layer 3, so playing one stops the others on that layer instead of
		// blending with them.
		coachAnim["Idle"].layer = 3;
		coachAnim["Idle"].wrapMode = WrapMode.Once;
		
		coachAnim["Talk 1 Short"].layer = 3;
		coachAnim["Talk 1 Short"].wrapMode = WrapMode.Once;
		
		coachAnim["Talk 2 Long"].layer = 3;
		coachAnim["Talk 2 Long"].wrapMode = WrapMode.Once;
		
		coachAnim["Talk Look Gesture 1 Short"].layer = 3;
		coachAnim["Talk Look Gesture 1 Short"].wrapMode = WrapMode.Once;
		
		coachAnim["Talk Look Gesture 2 Long"].layer = 3;
		coachAnim["Talk Look Gesture 2 Long"].wrapMode = WrapMode.Once;
		
		coachAnim["Rub Chin and Shake Head"].layer = 3;
		coachAnim["Rub Chin and Shake Head"].wrapMode = WrapMode.Once;
		
		coachAnim["Scratch Head"].layer = 3;;
		coachAnim["Scratch Head"].wrapMode = WrapMode.Once;
		
		coachAnim["Clapping Thumbs Up"].layer = 3;
		coachAnim["Clapping Thumbs Up"].wrapMode = WrapMode.Once;
		
		coachAnim["Lift Off Cap"].layer = 3;
		coachAnim["Lift Off Cap"].wrapMode = WrapMode.Once;
	}
	
	void OnEnable () {
		// Runs each time the object is enabled. On the first activation Unity calls this before
		// Start, so that first play happens before the layer and wrap settings are applied.
		coachAnim.Play("Talk 1 Short");
	}
	
	// Update is called once per frame
	void Update () {
		
		if(!coachAnim.IsPlaying("Idle") && 
			!coachAnim.IsPlaying("Talk 1 Short") && 
			!coachAnim.IsPlaying("Talk 2 Long") &&
			!coachAnim.IsPlaying("Talk Look Gesture 1 Short") &&
			!coachAnim.IsPlaying("Talk Look Gesture 2 Long") &&
			!coachAnim.IsPlaying("Rub Chin and Shake Head") &&
			!coachAnim.IsPlaying("Scratch Head") &&
			!coachAnim.IsPlaying("Clapping Thumbs Up") &&
			!coachAnim.IsPlaying("Lift Off Cap")){
			
			// Plays Idle now and queues three more clips to follow it in order.
			if(idleLoop){
				coachAnim.Play("Idle");
				coachAnim.PlayQueued("Scratch Head");
				coachAnim.PlayQueued("Idle");
				coachAnim.PlayQueued("Lift Off Cap");
				
			} else if(clappingLoop){
				coachAnim.Play("Clapping Thumbs Up");
				coachAnim.PlayQueued("Idle");
				coachAnim.PlayQueued("Clapping Thumbs Up");
				coachAnim.PlayQueued("Lift Off Cap");
				coachAnim.PlayQueued("Clapping Thumbs Up");
			} else if(talkingLoop){
				// The integer max is exclusive, so randi is 0 or 1, an even choice between the two
				// talk clips.
				int randi = Random.Range(0, 2);
				if(randi == 0){
					coachAnim.Play("Talk 1 Short");
				} else if(randi == 1){
					coachAnim.Play("Talk 2 Long");
				}

			} else {
				
				// The integer max is exclusive, so this gives 0 to 8, one of nine gestures.
				int randi = Random.Range(0, 9);
				if(randi == 0){
					coachAnim.Play("Idle");
				} else if(randi == 1){
					coachAnim.Play("Talk 1 Short");
				} else if(randi == 2){
					coachAnim.Play("Talk 2 Long");
				} else if(randi == 3){
					coachAnim.Play("Rub Chin and Shake Head");
				} else if(randi == 4){
					coachAnim.Play("Scratch Head");
				} else if(randi == 5){
					coachAnim.Play("Clapping Thumbs Up");
				} else if(randi == 6){
					coachAnim.Play("Lift Off Cap");
				} else if(randi == 7){
					coachAnim.Play("Talk Look Gesture 1 Short");
				} else if(randi == 8){
					coachAnim.Play("Talk Look Gesture 2 Long");
				}
			}
		}
	}
}
