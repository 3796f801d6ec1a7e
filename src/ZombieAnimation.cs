/*
 * Drives a zombie's legacy Animation component from integer state fields that other scripts set.
 * Start puts every clip on layer 3 and fixes its wrap mode. Update acts only when no clip is
 * playing, so play-once clips form chains that move one step each time a clip ends, while looping
 * clips run until stopped. MakeAware and StartBridgeWalking start these chains: they stop
 * playback, play a first clip and set awareStatus or bridgeWalkStatus, which Update then steps
 * through. When nothing is playing and no chain applies, animStatus picks a looping idle, grab or
 * electrocuted clip.
 */
using UnityEngine;

public class ZombieAnimation : MonoBehaviour {

	public Animation anim;
	/// <summary>
	/// Besides the named codes below, Update also handles 7, which plays IDLE_1, and 10, the bridge
	/// walk code set by StartBridgeWalking. CHASING, WALKING and WALKING_SLOW get no clip from
	/// Update.
	/// </summary>
	public int animStatus;
	// animStatus codes ZombieAI sets and compares.
	public const int STATIC_ZOMBIE = 0;
	public const int SNEAKING = 1;
	public const int WALKING = 2;
	public const int WALKING_SLOW = 3;
	public const int CHASING = 4;
	public const int GRABBING = 5;
	public const int ELECTROCUTED = 6;
	/// <summary>
	/// Rolled in Start as 0 to 4 but not read by the electrified branch, which uses electrifiedClip instead.
	/// </summary>
	private int electrified;
	/// <summary>
	/// Counts passes through Update's electrocuted branch since the last reroll. Once it exceeds
	/// loopRange, a new loopRange (4 to 9) and a new electrifiedClip (0 to 4) are rolled and the
	/// count restarts at 0.
	/// </summary>
	private int loopCount;
	private int loopRange;
	private int electrifiedClip;
	/// <summary>
	/// 0 selects the left awareness clips and 1 the right ones. Stage 1 rolls it and stage 2 reuses
	/// it, so both stages turn the same way.
	/// </summary>
	public int awareDirection;
	
	// Named Animations
	
	private const string IDLE_1										= "Idle 1";
	private const string IDLE_2										= "Idle 2";
	private const string IDLE_3										= "Idle 3";
	private const string ZOMBIE_WALK_MOVE_LEFT						= "Zombie Walk Move Left";
	private const string ZOMBIE_WALK_HOLD_LEFT						= "Zombie Walk Hold Left";
	private const string ZOMBIE_WALK_MOVE_RIGHT						= "Zombie Walk Move Right";
	private const string ZOMBIE_WALK_HOLD_RIGHT						= "Zombie Walk Hold Right";
	private const string ZOMBIE_WALK_2_MOVE_LEFT					= "Zombie Walk 2 Move Left";
	private const string ZOMBIE_WALK_2_MOVE_RIGHT					= "Zombie Walk 2 Move Right";
	private const string ZOMBIE_GRAB_AT_PLAYER_WALK_2_MOVE_LEFT 	= "Zombie Grab at Player Walk 2 Move Left";
	private const string ZOMBIE_GRAB_AT_PLAYER_WALK_2_MOVE_RIGHT 	= "Zombie Grab at Player Walk 2 Move Right";
	private const string ZOMBIE_GRAB_AT_PLAYER_FROM_IDLE_1 			= "Zombie Grab at Player from Idle 1";
	private const string ZOMBIE_ELECTRIFIED_1 						= "Zombie Electrified 1";
	private const string ZOMBIE_ELECTRIFIED_2 						= "Zombie Electrified 2";
	private const string ZOMBIE_ELECTRIFIED_3 						= "Zombie Electrified 3";
	private const string ZOMBIE_ELECTRIFIED_4 						= "Zombie Electrified 4";
	private const string ZOMBIE_ELECTRIFIED_5 						= "Zombie Electrified 5";
	private const string ZOMBIE_BARGE_SPIN_LEFT						= "Zombie Barge Spin Left";
	private const string ZOMBIE_BARGE_SPIN_RIGHT					= "Zombie Barge Spin Right";
	private const string ZOMBIE_GRAB_UP_AT_PLAYER_FROM_STANDING		= "Zombie Grab Up at Player from Standing";
	
	private const string AWARE_LEFT_STAGE_1_START 	= "Aware Left stage 1 Start";
	private const string AWARE_LEFT_STAGE_1_HOLD 	= "Aware Left stage 1 Hold";
	private const string AWARE_LEFT_STAGE_1_END 	= "Aware Left stage 1 End";
	
	private const string AWARE_LEFT_STAGE_2_START 	= "Aware Left stage 2 Start";
	private const string AWARE_LEFT_STAGE_2_HOLD 	= "Aware Left stage 2 Hold";
	private const string AWARE_LEFT_STAGE_2_END 	= "Aware Left stage 2 End";
	
	private const string AWARE_RIGHT_STAGE_1_START 	= "Aware Right stage 1 Start";
	private const string AWARE_RIGHT_STAGE_1_HOLD 	= "Aware Right stage 1 Hold";
	private const string AWARE_RIGHT_STAGE_1_END 	= "Aware Right stage 1 End";
	
	private const string AWARE_RIGHT_STAGE_2_START 	= "Aware Right stage 2 Start";
	private const string AWARE_RIGHT_STAGE_2_HOLD 	= "Aware Right stage 2 Hold";
	private const string AWARE_RIGHT_STAGE_2_END 	= "Aware Right stage 2 End";

	//=================================================================================
	// ANIMATION AWARENESS STAGE
	//=================================================================================
	public int awareStatus;
	/// <summary>
	/// Set to 1 when stage 1's END clip starts and to 3 when stage 2's END clip starts. Meanwhile
	/// awareStatus steps through 1 to 4 in stage 1 and through 15 to 19 in stage 2.
	/// </summary>
	public int currentAwareStage;
	
	/// <summary>
	/// Every clip goes on layer 3, looping except the walk 2 and aware clips, which play once; a clip named here must exist on the Animation
	/// or the indexer lookup fails at startup.
	/// </summary>
	void Start () {

		electrified = Random.Range(0, 5);

		anim[IDLE_1].layer = 3;
		// A looping clip keeps anim.isPlaying true, so Update leaves it running until something
		// stops it or plays another clip.
		anim[IDLE_1].wrapMode = WrapMode.Loop;
		
		anim[IDLE_2].layer = 3;
		anim[IDLE_2].wrapMode = WrapMode.Loop;
		
		anim[IDLE_3].layer = 3;
		anim[IDLE_3].wrapMode = WrapMode.Loop;
		
		anim[ZOMBIE_WALK_MOVE_LEFT].layer = 3;
		anim[ZOMBIE_WALK_MOVE_LEFT].wrapMode = WrapMode.Loop;
		
		anim[ZOMBIE_WALK_HOLD_LEFT].layer = 3;
		anim[ZOMBIE_WALK_HOLD_LEFT].wrapMode = WrapMode.Loop;
		
		anim[ZOMBIE_WALK_MOVE_RIGHT].layer = 3;
		anim[ZOMBIE_WALK_MOVE_RIGHT].wrapMode = WrapMode.Loop;
		
		anim[ZOMBIE_WALK_HOLD_RIGHT].layer = 3;
		anim[ZOMBIE_WALK_HOLD_RIGHT].wrapMode = WrapMode.Loop;
		
		anim[ZOMBIE_WALK_2_MOVE_LEFT].layer = 3;
		// Play-once, so the clip ends and Update can alternate to the other side.
		anim[ZOMBIE_WALK_2_MOVE_LEFT].wrapMode = WrapMode.Once;
		
		anim[ZOMBIE_WALK_2_MOVE_RIGHT].layer = 3;
		anim[ZOMBIE_WALK_2_MOVE_RIGHT].wrapMode = WrapMode.Once;
		
		anim[ZOMBIE_GRAB_AT_PLAYER_FROM_IDLE_1].layer = 3;
		anim[ZOMBIE_GRAB_AT_PLAYER_FROM_IDLE_1].wrapMode = WrapMode.Loop;
		
		anim[ZOMBIE_GRAB_AT_PLAYER_WALK_2_MOVE_LEFT].layer = 3;
		anim[ZOMBIE_GRAB_AT_PLAYER_WALK_2_MOVE_LEFT].wrapMode = WrapMode.Loop;
		
		anim[ZOMBIE_GRAB_AT_PLAYER_WALK_2_MOVE_RIGHT].layer = 3;
		anim[ZOMBIE_GRAB_AT_PLAYER_WALK_2_MOVE_RIGHT].wrapMode = WrapMode.Loop;
		
		anim[ZOMBIE_ELECTRIFIED_1].layer = 3;
		anim[ZOMBIE_ELECTRIFIED_1].wrapMode = WrapMode.Loop;
		
		anim[ZOMBIE_ELECTRIFIED_2].layer = 3;
		anim[ZOMBIE_ELECTRIFIED_2].wrapMode = WrapMode.Loop;
		
		anim[ZOMBIE_ELECTRIFIED_3].layer = 3;
		anim[ZOMBIE_ELECTRIFIED_3].wrapMode = WrapMode.Loop;
		
		anim[ZOMBIE_ELECTRIFIED_4].layer = 3;
		anim[ZOMBIE_ELECTRIFIED_4].wrapMode = WrapMode.Loop;
		
		anim[ZOMBIE_ELECTRIFIED_5].layer = 3;
		anim[ZOMBIE_ELECTRIFIED_5].wrapMode = WrapMode.Loop;		
		
		anim[ZOMBIE_BARGE_SPIN_LEFT].layer = 3;
		anim[ZOMBIE_BARGE_SPIN_LEFT].wrapMode = WrapMode.Loop;
		
		anim[ZOMBIE_BARGE_SPIN_RIGHT].layer = 3;
		anim[ZOMBIE_BARGE_SPIN_RIGHT].wrapMode = WrapMode.Loop;
		
		anim[ZOMBIE_GRAB_UP_AT_PLAYER_FROM_STANDING].layer = 3;
		anim[ZOMBIE_GRAB_UP_AT_PLAYER_FROM_STANDING].wrapMode = WrapMode.Loop;
		
		// For implementing awareness update
		anim[AWARE_LEFT_STAGE_1_START].layer = 3;
		// Awareness clips play once because Update advances awareStatus only after the current
		// clip has finished.
		anim[AWARE_LEFT_STAGE_1_START].wrapMode = WrapMode.Once;
		
		anim[AWARE_LEFT_STAGE_1_HOLD].layer = 3;
		anim[AWARE_LEFT_STAGE_1_HOLD].wrapMode = WrapMode.Once;
		
		anim[AWARE_LEFT_STAGE_1_END].layer = 3;
		anim[AWARE_LEFT_STAGE_1_END].wrapMode = WrapMode.Once;
		
		anim[AWARE_LEFT_STAGE_2_START].layer = 3;
		anim[AWARE_LEFT_STAGE_2_START].wrapMode = WrapMode.Once;
		
		anim[AWARE_LEFT_STAGE_2_HOLD].layer = 3;
		anim[AWARE_LEFT_STAGE_2_HOLD].wrapMode = WrapMode.Once;
		
		anim[AWARE_LEFT_STAGE_2_END].layer = 3;
		anim[AWARE_LEFT_STAGE_2_END].wrapMode = WrapMode.Once;
		
		anim[AWARE_RIGHT_STAGE_1_START].layer = 3;
		anim[AWARE_RIGHT_STAGE_1_START].wrapMode = WrapMode.Once;
		
		anim[AWARE_RIGHT_STAGE_1_HOLD].layer = 3;
		anim[AWARE_RIGHT_STAGE_1_HOLD].wrapMode = WrapMode.Once;
		
		anim[AWARE_RIGHT_STAGE_1_END].layer = 3;
		anim[AWARE_RIGHT_STAGE_1_END].wrapMode = WrapMode.Once;
		
		anim[AWARE_RIGHT_STAGE_2_START].layer = 3;
		anim[AWARE_RIGHT_STAGE_2_START].wrapMode = WrapMode.Once;
		
		anim[AWARE_RIGHT_STAGE_2_HOLD].layer = 3;
		anim[AWARE_RIGHT_STAGE_2_HOLD].wrapMode = WrapMode.Once;
		
		anim[AWARE_RIGHT_STAGE_2_END].layer = 3;
		anim[AWARE_RIGHT_STAGE_2_END].wrapMode = WrapMode.Once;
		
	}
	
	/// <summary>
	/// Stage 1 can start only from awareStatus 0, and stage 2 only from 4. Any other stage number
	/// or state does nothing. Stage 2 also waits while any stage 1 clip is still playing, which
	/// includes the END clip that is running when status first reaches 4.
	/// </summary>
	public void MakeAware(int stage)
	{
		print ("MakeAware[" + stage + "]");
		
		if (stage == 1)
		{
			// If sees the player from behind: randomly look left(0) or right(1)
			if (awareStatus == 0) 
			{
				// This is rolled on every stage 1 call while awareStatus is 0, even when the guard
				// below blocks the start, so the direction is settled only once START plays.
				awareDirection = Random.Range(0, 2); // Min inclusive, Max exclusive
				
				if (!anim.IsPlaying(AWARE_LEFT_STAGE_1_START) && 
				!anim.IsPlaying(AWARE_LEFT_STAGE_1_HOLD) &&
				!anim.IsPlaying(AWARE_LEFT_STAGE_1_END) &&
				!anim.IsPlaying(AWARE_RIGHT_STAGE_1_START) &&
				!anim.IsPlaying(AWARE_RIGHT_STAGE_1_HOLD) &&
				!anim.IsPlaying(AWARE_RIGHT_STAGE_1_END))	
				{
					print ("1:GO TIME!");
					// Setting status 1 hands the chain to Update: after START, HOLD plays twice
					// and then END.
					awareStatus = 1;
					anim.Stop();
					if (awareDirection == 0) 
					{
						anim.Play(AWARE_LEFT_STAGE_1_START);
					} 
					else if (awareDirection == 1) 
					{
						anim.Play(AWARE_RIGHT_STAGE_1_START);
					}
				}
			}
		}
		else if (stage == 2)
		{
			// If grabbed the player, look back and forth
			if (awareStatus == 4 && 
			!anim.IsPlaying(AWARE_LEFT_STAGE_1_START) && 
			!anim.IsPlaying(AWARE_LEFT_STAGE_1_HOLD) &&
			!anim.IsPlaying(AWARE_LEFT_STAGE_1_END) &&
			!anim.IsPlaying(AWARE_RIGHT_STAGE_1_START) &&
			!anim.IsPlaying(AWARE_RIGHT_STAGE_1_HOLD) &&
			!anim.IsPlaying(AWARE_RIGHT_STAGE_1_END) &&
			!anim.IsPlaying(AWARE_LEFT_STAGE_2_START) && 
			!anim.IsPlaying(AWARE_LEFT_STAGE_2_HOLD) &&
			!anim.IsPlaying(AWARE_LEFT_STAGE_2_END) &&
			!anim.IsPlaying(AWARE_RIGHT_STAGE_2_START) &&
			!anim.IsPlaying(AWARE_RIGHT_STAGE_2_HOLD) &&
			!anim.IsPlaying(AWARE_RIGHT_STAGE_2_END))	
			{
				print ("3:GO TIME!");
				// Jumping to 15 puts Update's stage 2 range (15 to 18) in charge: HOLD plays three
				// times, then END, and awareStatus ends at 19.
				awareStatus = 15;
				anim.Stop();
				
				if (awareDirection == 0) 
				{
					anim.Play(AWARE_LEFT_STAGE_2_START);
				} 
				else if (awareDirection == 1) 
				{
					anim.Play(AWARE_RIGHT_STAGE_2_START);
				}
			}
		}
	}
	
	/// <summary>
	/// 1 after a left step starts, 2 after a right step starts, and 3 parks the zombie on IDLE_1.
	/// Update reads it only while animStatus is 10.
	/// </summary>
	public int bridgeWalkStatus;
	
	public void StartBridgeWalking()
	{
		// Code 10 matches none of Update's looped or idle branches, so only the bridge alternation
		// plays clips for this zombie.
		animStatus = 10;
		anim.Stop();
		anim.Play(ZOMBIE_WALK_2_MOVE_LEFT);
		bridgeWalkStatus = 1;
	}
	
	/// <summary>
	/// animStatus is left unchanged. The looping hold clip keeps anim.isPlaying true, so Update
	/// plays nothing over it.
	/// </summary>
	public void StartWalking()
	{
		anim.Stop();
		anim.Play(ZOMBIE_WALK_HOLD_LEFT);
	}
	
	/// <summary>
	/// All branches only fire when nothing is playing, so each chain advances when a play-once clip
	/// finishes or after something stops playback.
	/// </summary>
	void Update () 
	{
		//=================================================================================
		// ANIMATION BEHAVIOUR
		//=================================================================================
		if (!anim.isPlaying) 
		{
			// When starting bridge walking animations
			if (animStatus == 10)
			{
				// Each time a walk 2 clip ends, the side flips. Status 1 plays the right clip and
				// becomes 2, and status 2 plays the left clip and becomes 1.
				if (bridgeWalkStatus == 1) 
				{
					anim.Play(ZOMBIE_WALK_2_MOVE_RIGHT);
					bridgeWalkStatus = 2;
				}
				else if (bridgeWalkStatus == 2)
				{
					anim.Play(ZOMBIE_WALK_2_MOVE_LEFT);
					bridgeWalkStatus = 1;
				}
				else if (bridgeWalkStatus == 3)
				{
					anim.Play(IDLE_1);
				}	
			}

			//=================================================================================
			// ANIMATION AWARENESS STAGE
			//=================================================================================
			// STAGE 1
			if (awareStatus >= 1 && awareStatus <= 2)
			{
				// Example: START ends; status 1 plays HOLD and becomes 2; HOLD ends; status 2
				// plays HOLD again and becomes 3; status 3 then plays END.
				if (awareDirection == 0) 
				{
					anim.Play(AWARE_LEFT_STAGE_1_HOLD);
				} 
				else if (awareDirection == 1) 
				{
					anim.Play(AWARE_RIGHT_STAGE_1_HOLD);
				}
				awareStatus++;
			}
			else if (awareStatus == 3) 
			{
				if (awareDirection == 0)
				{
					anim.Play(AWARE_LEFT_STAGE_1_END);
				} 
				else if (awareDirection == 1)
				{
					anim.Play(AWARE_RIGHT_STAGE_1_END);
				}
				
				// No branch here matches 4, so the chain stops, and MakeAware(2) needs exactly
				// this value.
				awareStatus = 4;
				currentAwareStage = 1;
			}
			
			// STAGE 2
			if (awareStatus >= 15 && awareStatus <= 17)
			{
				if (awareDirection == 0) 
				{
					anim.Play(AWARE_LEFT_STAGE_2_HOLD);
				} 
				else if (awareDirection == 1) 
				{
					anim.Play(AWARE_RIGHT_STAGE_2_HOLD);
				}
				awareStatus++;
			}
			else if (awareStatus == 18)
			{
				if (awareDirection == 0) 
				{
					anim.Play(AWARE_LEFT_STAGE_2_END);
				} 
				else if (awareDirection == 1) 
				{
					anim.Play(AWARE_RIGHT_STAGE_2_END);
				}
				
				// 19 matches no branch, and MakeAware accepts neither stage while awareStatus
				// stays at 19.
				currentAwareStage = 3;
				awareStatus = 19;
			}
			
			//=================================================================================
			// ZOMBIE BARGE ANIMS
			//=================================================================================
			if (anim.isPlaying || animStatus == WALKING)
			{
			}
			else if (animStatus == WALKING_SLOW)
			{
			}
			
			//=================================================================================
			// ZOMBIE LOOPED ANIMS
			//=================================================================================
			else if (animStatus == 7)
			{
				// The chain holding this branch opens with an anim.isPlaying test. That test sees
				// any clip the bridge or awareness steps just started in this pass and skips every
				// clip below, as it also does for WALKING and WALKING_SLOW.
				anim.Play(IDLE_1);
			}
			else if (animStatus == GRABBING)
			{
				anim.Play(ZOMBIE_GRAB_UP_AT_PLAYER_FROM_STANDING);
			}
			//=================================================================================
			// ELECTRIFIED FENCE ANIMS
			//=================================================================================
			else if (animStatus == ELECTROCUTED)
			{
				// loopCount and loopRange both start at 0, so the first pass rerolls at once.
				// Example: if loopRange rolls 6, the same clip is replayed on the next six passes
				// and the seventh pass rerolls.
				loopCount++;

				if (loopCount > loopRange)
				{
					loopRange = Random.Range(4, 10);
					electrifiedClip = Random.Range(0, 5);
					loopCount = 0;
				}
				
				// electrifiedClip values 0 to 4 map in order to the five electrified clips.
				if (electrifiedClip == 0)
				{
					anim.Play(ZOMBIE_ELECTRIFIED_1);
				}
				else if (electrifiedClip == 1)
				{
					anim.Play(ZOMBIE_ELECTRIFIED_2);
				}
				else if (electrifiedClip == 2)
				{
					anim.Play(ZOMBIE_ELECTRIFIED_3);
				}
				else if (electrifiedClip == 3)
				{
					anim.Play(ZOMBIE_ELECTRIFIED_4);
				}
				else if (electrifiedClip == 4)
				{
					anim.Play(ZOMBIE_ELECTRIFIED_5);
				}				
			}

			//=================================================================================
			// IDLE ANIM
			//=================================================================================
			else if (animStatus == STATIC_ZOMBIE || animStatus == SNEAKING)
			{
				// IDLE_1 loops, so this runs only when playback has stopped.
				anim.Play(IDLE_1);
			}
		}
	}	
}
