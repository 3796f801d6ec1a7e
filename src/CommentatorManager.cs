/*
 * Plays commentator lines on one shared audio source, each line at most once until Reset. Each
 * hasPlayed field goes from 0 (not played) to 1 (started) and, for some lines, to 2 once Update
 * sees that the source has gone quiet. After-start lines are deferred: PlayCommentator only marks
 * them, and Update plays one after the Go clip has finished. Starting any clip replaces whatever
 * the source is playing.
 */
using UnityEngine;

public class CommentatorManager : MonoBehaviour {
	
	public AudioSource audioSourceCommentator;
	
	public const int COM_ON_YOUR_MARKS = 1;
	public AudioClip comOnYourMarks;
	
	public const int COM_GOOD_REACTION_TIME = 2;
	public const int COM_BAD_REACTION_TIME = 3;
	public const int COM_FALSE_START = 4;
	
	public const int COM_AFTER_STARTING_RACE = 5;
	public AudioClip[] comAfterStartingRace;
	
	public const int COM_DURING_RACE = 6;
	public AudioClip[] comDuringRace;
	
	public const int COM_POST_RACE = 7;
	public AudioClip comWhatARace;
	
	public const int COM_ROUND_BEND = 8;
	public const int COM_DURING_400M = 9;
	
	public const int COM_PRE_RACE = 10;
	public AudioClip[] comPreRace;
	
	public const int COM_EVENT_CHOSEN = 11;
	
	public const int COM_DURING_LONG_JUMP = 12;
	public const int COM_LONG_JUMP_GOOD = 13;
	public const int COM_LONG_JUMP_BAD = 14;
	public const int COM_LONG_JUMP_FAULT = 15;
	
	
	public const int COM_LANE_PREFIX = 16;
	public const int COM_POSITION = 17;
	public const int COM_GET_SET = 18;
	public AudioClip comGetSet;
	
	public const int COM_GO = 19;
	public AudioClip comGo;
	
	private int hasPlayedOnYourMarks = 0;
	private int hasPlayedGetSet = 0;
	private int hasPlayedGo = 0;
	private int hasPlayedDuringRace = 0;
	private int hasPlayedPostRace = 0;
	private int hasPlayedPreRace = 0;
	private int hasPlayedAfterStartingRace = 0;
	
	public void Reset () {
		hasPlayedOnYourMarks = 0;
		hasPlayedGetSet = 0;
		hasPlayedGo = 0;
		hasPlayedDuringRace = 0;
		hasPlayedPostRace = 0;
		hasPlayedAfterStartingRace = 0;
		hasPlayedPreRace = 0;
	}
	
	public void PlayCommentator(int type){
		
		// This if stands apart from the else-if chain that follows, so ON_YOUR_MARKS is also
		// tested against that chain and matches nothing there. Type codes with no branch, such as
		// the reaction-time ones, do nothing.
		if(type == CommentatorManager.COM_ON_YOUR_MARKS){
			if(hasPlayedOnYourMarks == 0){
				
				hasPlayedOnYourMarks = 1;
				
				audioSourceCommentator.clip = comOnYourMarks;
				audioSourceCommentator.Play();
			}
		}
		
		if(type == CommentatorManager.COM_GET_SET){
			if(hasPlayedGetSet == 0){
				
				hasPlayedGetSet = 1;
				
				audioSourceCommentator.clip = comGetSet;
				audioSourceCommentator.Play();
			}
		} else if(type == CommentatorManager.COM_GO){
			if(hasPlayedGo == 0){
				
				hasPlayedGo = 1;
				
				audioSourceCommentator.clip = comGo;
				audioSourceCommentator.Play();
			}
		} else if(type == CommentatorManager.COM_DURING_RACE){
			if(hasPlayedDuringRace == 0){
				
				hasPlayedDuringRace = 1;
				
				// The integer max is exclusive, so any clip in the array can be picked. The array
				// needs at least one clip, since an empty one gives index 0 and the lookup throws.
				int randi = Random.Range(0, comDuringRace.Length);
				audioSourceCommentator.clip = comDuringRace[randi];
				audioSourceCommentator.Play();
			}
		} else if(type == CommentatorManager.COM_POST_RACE){
			if(hasPlayedPostRace == 0){
				
				hasPlayedPostRace = 1;
				
				audioSourceCommentator.clip = comWhatARace;
				audioSourceCommentator.Play();
			}
		} else if(type == CommentatorManager.COM_PRE_RACE){
			if(hasPlayedPreRace == 0){
				
				hasPlayedPreRace = 1;
				
				int randi = Random.Range(0, comPreRace.Length);
				audioSourceCommentator.clip = comPreRace[randi];
				audioSourceCommentator.Play();
			}
		} else if(type == COM_AFTER_STARTING_RACE){
			// Only marks the request; the clip is started in Update once Go has finished.
			if(hasPlayedAfterStartingRace == 0){
				
				hasPlayedAfterStartingRace = 1;
			} 
		} 
	}
	
	// Use this for initialization
	void Start () {
	
		audioSourceCommentator.volume = PlayerProfiles.GetSfxVolume();
	}
	
	// Update is called once per frame
	void Update () {
	

		// States 1 and 2 both block a replay, since PlayCommentator plays only from 0.
		if(hasPlayedDuringRace == 1){
			if(!audioSourceCommentator.isPlaying){
				hasPlayedDuringRace = 2;
			}
		}
		
		if(hasPlayedGo == 1){
			if(!audioSourceCommentator.isPlaying){
				hasPlayedGo = 2;
			}
		}
		
		if(hasPlayedAfterStartingRace == 1){
			
			// Waits until Go has reached 2, so the line starts only after the source fell silent
			// following Go. If Go was never requested, this line never plays.
			if(hasPlayedGo == 2){
				hasPlayedAfterStartingRace = 2;
				
				int randi = Random.Range(0, comAfterStartingRace.Length);
				audioSourceCommentator.clip = comAfterStartingRace[randi];
				audioSourceCommentator.Play();
			}
		}
	}
}
