/*
 * Drives a Unity legacy Animation component for a track-and-field athlete, choosing which clip
 * plays next from a set of public state fields. Outside callers set those fields or call the
 * public methods for start-line poses, go, run speed, hurdles, long jump, finish and podium; these
 * methods start or queue clips and record state. Nearly every clip is set in Start to play once,
 * so Update waits until nothing is playing and then picks the next clip by a fixed priority over
 * the flags. Running is a chain of single strides whose foot alternates through lastFoot, and
 * Update also cuts an idle or stop clip short as soon as currentAnim asks for running again.
 */
using UnityEngine;

public class AthleteAnimationTrackAndField : MonoBehaviour {
	
	public Animation athleteAnim;
	/// <summary>
	/// currentAnim is the speed level Update feeds to SetAnim: 0 brings the athlete to a halt, and
	/// 1 to 5 select the Run 1 to Run 5 stride clips. getSet is the start-line stage: 0 for none or
	/// racing, 1 for the standing-start countdown, 2 for squatting in the blocks, 3 for get set;
	/// while it is non-zero, Update replays the matching hold clip.
	/// </summary>
	public int		currentAnim,getSet;
	/// <summary>
	/// lastFoot picks the foot of the next stride, 0 for the right clip and 1 for the left, and
	/// flips after each stride. lastSpeed is 0 after a halt, and while it is 0 a run request first
	/// plays Go Part 2; SetAnim writes it only in that branch and in the halt branch.
	/// </summary>
	public int		lastFoot,lastSpeed;
	/// <summary>
	/// isStanding routes Update to its standing branch, which outranks every other case when no
	/// clip is playing; it also blocks the early switch into running.
	/// </summary>
	public bool		isStanding;
	/// <summary>
	/// inLockerRoom stops Update from replaying the standing idle; inTrackRace makes Update replay
	/// StandTrack with startingAnimIndex instead.
	/// </summary>
	public bool		inLockerRoom,inTrackRace;
	public bool		isPodium;
	public bool		isLongJump;
	public int		isLongJumpLanded; // 0 == false, 1 == good jump, 2 == bad jump
	public bool		hasFinishedRace;
	/// <summary>
	/// StopRunningBoy sets this to 100, which FinishedRace treats as neither case.
	/// </summary>
	public int		medalFinish; // 0 == finish, but not high enough for a medal, 1 == medal
	/// <summary>
	/// Set by Go so that repeated calls during the start do not restart the push out of the blocks;
	/// each start-line method clears it again.
	/// </summary>
	public bool		isOutOfBlocks;
	/// <summary>
	/// A pending request: 1 or 2 waits until the current clip ends, then Update plays the take-off
	/// and resets the field to 0. While it is pending, Update does not cut idle clips short for
	/// running.
	/// </summary>
	public int		hurdleLeg;
	/// <summary>
	/// Pending jump request, handled like hurdleLeg: 1 jumps at once, 2 runs one Run 5 Right stride
	/// first, and both queue a random landing.
	/// </summary>
	public int		jumpLeg;
	public int		balanceLeg;
	public int		sneakLeg;
	/// <summary>
	/// Index that Update passes to StandTrack each time a trackside idle clip ends.
	/// </summary>
	public int		startingAnimIndex;
	/// <summary>
	/// Guard so FinishedRace queues the tired sequence only once.
	/// </summary>
	public bool		setFinishAnims;
	/// <summary>
	/// True once SetAnim(0) has started the stop sequence; later halt calls only keep a standing
	/// pose playing, and any run speed clears it.
	/// </summary>
	public bool comeToHalt;
	public int debugOn;

	private const string STANDING_IDLE_TO_SQUAT = "Standing Idle to Squat in Sprint Blocks";
	private const string GO_PART_2 = "Go Part 2";
	private const string RUN_1_RIGHT = "Run 1 Right";
	private const string RUN_1_LEFT = "Run 1 Left";
	private const string RUN_2_RIGHT = "Run 2 Right";
	private const string RUN_2_LEFT = "Run 2 Left";
	private const string RUN_3_RIGHT = "Run 3 Right";
	private const string RUN_3_LEFT = "Run 3 Left";
	private const string RUN_4_RIGHT = "Run 4 Right";
	private const string RUN_4_LEFT = "Run 4 Left";
	private const string RUN_5_RIGHT = "Run 5 Right";
	private const string RUN_5_LEFT = "Run 5 Left";

	/// <summary>
	/// Puts each listed clip on layer 3, so a plain Play stops whatever else is on that layer. Most
	/// clips play once, so each ends by itself and Update's check for nothing playing picks the
	/// next; Standing Tired Finish 1, Pre Start Loop and Celebrate End Of Level loop until
	/// something replaces them.
	/// </summary>
	void Start()
	{
		// track and field
		athleteAnim["Standing Idle Boy"].layer				= 3;
		athleteAnim["Standing Idle Boy"].wrapMode			= WrapMode.Once;
		
		athleteAnim["Standing Start Boy"].layer				= 3;
		athleteAnim["Standing Start Boy"].wrapMode			= WrapMode.Once;

		athleteAnim["Standing Start Boy Part 1"].layer = 3;
		athleteAnim["Standing Start Boy Part 1"].wrapMode = WrapMode.Once;
		athleteAnim["Standing Start Boy Part 2"].layer = 3;
		athleteAnim["Standing Start Boy Part 2"].wrapMode = WrapMode.Once;

		athleteAnim["Run 1"].layer							= 3;
		athleteAnim["Run 1"].wrapMode						= WrapMode.Once;

		athleteAnim["Run 2"].layer							= 3;
		athleteAnim["Run 2"].wrapMode						= WrapMode.Once;
		
		athleteAnim["Run 3"].layer							= 3;
		athleteAnim["Run 3"].wrapMode						= WrapMode.Once;
		
		athleteAnim["Run 4"].layer							= 3;
		athleteAnim["Run 4"].wrapMode						= WrapMode.Once;

		athleteAnim["Run 1 Left"].layer						= 3;
		athleteAnim["Run 1 Left"].wrapMode					= WrapMode.Once;
		
		athleteAnim["Run 2 Left"].layer						= 3;
		athleteAnim["Run 2 Left"].wrapMode					= WrapMode.Once;
		
		athleteAnim["Run 3 Left"].layer						= 3;
		athleteAnim["Run 3 Left"].wrapMode					= WrapMode.Once;
		
		athleteAnim["Run 4 Left"].layer						= 3;
		athleteAnim["Run 4 Left"].wrapMode					= WrapMode.Once;
		
		athleteAnim["Run 5 Left"].layer						= 3;
		athleteAnim["Run 5 Left"].wrapMode					= WrapMode.Once;
		
		athleteAnim["Run 6 Left"].layer						= 3;
		athleteAnim["Run 6 Left"].wrapMode					= WrapMode.Once;

		athleteAnim["Run 1 Right"].layer					= 3;
		athleteAnim["Run 1 Right"].wrapMode					= WrapMode.Once;
		
		athleteAnim["Run 2 Right"].layer					= 3;
		athleteAnim["Run 2 Right"].wrapMode					= WrapMode.Once;
		
		athleteAnim["Run 3 Right"].layer					= 3;
		athleteAnim["Run 3 Right"].wrapMode					= WrapMode.Once;
		
		athleteAnim["Run 4 Right"].layer					= 3;
		athleteAnim["Run 4 Right"].wrapMode					= WrapMode.Once;
		
		athleteAnim["Run 5 Right"].layer					= 3;
		athleteAnim["Run 5 Right"].wrapMode					= WrapMode.Once;
		
		athleteAnim["Run 6 Right"].layer					= 3;
		athleteAnim["Run 6 Right"].wrapMode					= WrapMode.Once;

		athleteAnim["Standing Start Boy Part 1"].layer		= 3;
		athleteAnim["Standing Start Boy Part 1"].wrapMode	= WrapMode.Once;
		
		athleteAnim["Standing Start Boy Part 2"].layer		= 3;
		athleteAnim["Standing Start Boy Part 2"].wrapMode	= WrapMode.Once;
				
		athleteAnim["Standing Idle to Squat in Sprint Blocks"].layer = 3;
		athleteAnim["Standing Idle to Squat in Sprint Blocks"].wrapMode = WrapMode.Once;
		
		athleteAnim["Squat in Sprint Blocks"].layer			= 3;
		athleteAnim["Squat in Sprint Blocks"].wrapMode		= WrapMode.Once;	

		athleteAnim["Squat to Get Set"].layer				= 3;
		athleteAnim["Squat to Get Set"].wrapMode			= WrapMode.Once;

		athleteAnim["Get Set"].layer						= 3;
		athleteAnim["Get Set"].wrapMode						= WrapMode.Once;
		
		athleteAnim["Go Part 1"].layer						= 3;
		athleteAnim["Go Part 1"].wrapMode					= WrapMode.Once;
		
		athleteAnim["Go Part 2"].layer						= 3;
		athleteAnim["Go Part 2"].wrapMode					= WrapMode.Once;
		
		athleteAnim["Hurdle Take Off Left Leg"].layer		= 3;
		athleteAnim["Hurdle Take Off Left Leg"].wrapMode	= WrapMode.Once;		
		
		athleteAnim["Hurdle Take Off Right Leg"].layer		= 3;
		athleteAnim["Hurdle Take Off Right Leg"].wrapMode	= WrapMode.Once;

		athleteAnim["Mighty Jump"].layer					= 3;
		athleteAnim["Mighty Jump"].wrapMode					= WrapMode.Once;
		
		athleteAnim["Stop Running"].layer					= 3;
		athleteAnim["Stop Running"].wrapMode					= WrapMode.Once;
		
		athleteAnim["Long Jump Take Off"].layer					= 3;
		athleteAnim["Long Jump Take Off"].wrapMode					= WrapMode.Once;
		
		athleteAnim["Long Jump Landing"].layer					= 3;
		athleteAnim["Long Jump Landing"].wrapMode					= WrapMode.Once;
		
		athleteAnim["Jog On Spot 1"].layer					= 3;
		athleteAnim["Jog On Spot 1"].wrapMode					= WrapMode.Once;
		
		athleteAnim["Jog On Spot 2"].layer					= 3;
		athleteAnim["Jog On Spot 2"].wrapMode					= WrapMode.Once;
		
		athleteAnim["Standing Celebrate Finish 1"].layer	= 3;
		athleteAnim["Standing Celebrate Finish 1"].wrapMode	= WrapMode.Once;
		
		athleteAnim["Standing Celebrate Finish 2"].layer	= 3;
		athleteAnim["Standing Celebrate Finish 2"].wrapMode	= WrapMode.Once;
		
		athleteAnim["Standing Tired Finish 1"].layer		= 3;
		athleteAnim["Standing Tired Finish 1"].wrapMode		= WrapMode.Loop;
		
		athleteAnim["Idle 2a Girls"].layer				= 3;
		athleteAnim["Idle 2a Girls"].wrapMode			= WrapMode.Once;
		
		athleteAnim["Idle 2a Hand Flip Girls"].layer				= 3;
		athleteAnim["Idle 2a Hand Flip Girls"].wrapMode			= WrapMode.Once;
		
		athleteAnim["Idle 3"].layer							= 3;
		athleteAnim["Idle 3"].wrapMode						= WrapMode.Once;
		
		athleteAnim["Idle 4"].layer							= 3;
		athleteAnim["Idle 4"].wrapMode						= WrapMode.Once;
	
		athleteAnim["Idle 5"].layer							= 3;
		athleteAnim["Idle 5"].wrapMode						= WrapMode.Once;
		
		athleteAnim["Idle 6a"].layer						= 3;
		athleteAnim["Idle 6a"].wrapMode						= WrapMode.Once;
		
		athleteAnim["Idle 6b"].layer						= 3;
		athleteAnim["Idle 6b"].wrapMode						= WrapMode.Once;
		
		athleteAnim["Idle 6c"].layer						= 3;
		athleteAnim["Idle 6c"].wrapMode						= WrapMode.Once;
		
		athleteAnim["Standing Start Girl"].layer				= 3;
		athleteAnim["Standing Start Girl"].wrapMode			= WrapMode.Once;
		
		athleteAnim["Standing Start Girl Part 1"].layer				= 3;
		athleteAnim["Standing Start Girl Part 1"].wrapMode			= WrapMode.Once;
		
		athleteAnim["Standing Start Girl Part 2"].layer				= 3;
		athleteAnim["Standing Start Girl Part 2"].wrapMode			= WrapMode.Once;
		
		athleteAnim["Idle Looking Part 1"].layer				= 3;
		athleteAnim["Idle Looking Part 1"].wrapMode			= WrapMode.Once;
		
		athleteAnim["Idle Looking Part 2"].layer				= 3;
		athleteAnim["Idle Looking Part 2"].wrapMode			= WrapMode.Once;
		
		athleteAnim["Long Jump Hold"].layer				= 3;
		athleteAnim["Long Jump Hold"].wrapMode			= WrapMode.Once;
		
		athleteAnim["Jump Amazon"].layer				= 3;
		athleteAnim["Jump Amazon"].wrapMode			= WrapMode.Once;
		
		athleteAnim["Tired Finish Start"].layer				= 3;
		athleteAnim["Tired Finish Start"].wrapMode			= WrapMode.Once;
		
		athleteAnim["Dip For Finish Line"].layer = 3;
		athleteAnim["Dip For Finish Line"].wrapMode = WrapMode.Once;
		
		athleteAnim["Stop Running 2"].layer				= 3;
		athleteAnim["Stop Running 2"].wrapMode			= WrapMode.Once;
		
		athleteAnim["Pre Start Loop"].layer				= 3;
		athleteAnim["Pre Start Loop"].wrapMode			= WrapMode.Loop;

		athleteAnim["321 GO for Boy"].layer				= 3;
		athleteAnim["321 GO for Boy"].wrapMode			= WrapMode.Once;

		athleteAnim["Celebrate End Of Level"].layer = 3;
		athleteAnim["Celebrate End Of Level"].wrapMode = WrapMode.Loop;
	}
	
	/// <summary>
	/// Called by Update whenever nothing is playing while the athlete stands after a race. With
	/// medalFinish 0 it queues the tired start and its looping hold once, and the loop keeps a clip
	/// playing so Update stops calling back. With 1 it queues one of two play-once celebrations, so
	/// each time one ends Update calls again and a fresh random pick is made.
	/// </summary>
	public void FinishedRace()
	{
		if (medalFinish == 0) {
			if (!setFinishAnims) {
				setFinishAnims = true;
				athleteAnim.PlayQueued("Tired Finish Start");
				athleteAnim.PlayQueued("Standing Tired Finish 1");
			}
				// tired finish
		} else if (medalFinish == 1) {
			// Random.Range with ints excludes the upper bound, so this yields 0 or 1 with even
			// odds.
			int random = Random.Range(0,2);
			if (random == 0) {
				athleteAnim.PlayQueued("Standing Celebrate Finish 1");
			} else if (random == 1) {
				athleteAnim.PlayQueued("Standing Celebrate Finish 2");
			}
			
			// celebrate
		}
		

	}
	
	/// <summary>
	/// Can be called every frame: the dip restarts only when it is not already playing, so repeated
	/// calls do not rewind it. Stop ends the running stride before the dip begins.
	/// </summary>
	public void DipForFinishLine()
	{
		if (athleteAnim != null)
		{
			if (!athleteAnim.IsPlaying("Dip For Finish Line"))
			{
				athleteAnim.Stop();
				athleteAnim.Play("Dip For Finish Line");
			}
		}
	}
	
	/// <summary>
	/// Queues the stop and a looping celebration behind the current clip, then marks the race
	/// finished and the athlete standing; FinishedRace queues nothing for the 100 set here.
	/// </summary>
	public void StopRunningBoy()
	{
		athleteAnim.PlayQueued("Stop Running 2");
		athleteAnim.PlayQueued("Celebrate End Of Level");
		hasFinishedRace = true;
		medalFinish = 100; // just for the record
		isStanding = true;
	}
	
	/// <summary>
	/// Only records which leg to take off from; the take-off itself starts in Update once the
	/// current stride finishes. lastFoot 1 (next stride left) gives hurdleLeg 1, the left-leg
	/// take-off, and lastFoot 0 gives 2, the right-leg one.
	/// </summary>
	public void Hurdle()
	{
		if (lastFoot == 1) { 
			hurdleLeg = 1;
		} else if (lastFoot == 0) {
			hurdleLeg = 2;
		}
	}
	
	/// <summary>
	/// Plays the countdown; getSet 1 then makes Update play Standing Start Boy each time the
	/// current clip ends, until a Go method resets getSet.
	/// </summary>
	public void GetSetStanding()
	{
		athleteAnim.Play("321 GO for Boy");
		getSet = 1;
		isStanding = false;
	}
	
	/// <summary>
	/// Runs the whole block sequence at once by queueing each stage behind the previous one; getSet
	/// 3 makes Update replay Get Set after the queue empties. Clearing hurdleLeg drops any pending
	/// hurdle.
	/// </summary>
	public void OnYourMarksAndGetSet()
	{
		athleteAnim.Play("Standing Idle to Squat in Sprint Blocks");
		athleteAnim.PlayQueued("Squat in Sprint Blocks");
		athleteAnim.PlayQueued("Squat to Get Set");
		athleteAnim.PlayQueued("Get Set");
		getSet = 3;
		isStanding = false;
		isOutOfBlocks = false;
		hurdleLeg = 0;
	}
	
	/// <summary>
	/// First half of the two-step block start: after the squat sequence, getSet 2 keeps Update
	/// replaying Squat in Sprint Blocks until GetSet is called. Clearing isOutOfBlocks lets the
	/// next Go be accepted.
	/// </summary>
	public void OnYourMarks()
	{
		athleteAnim.Play("Standing Idle to Squat in Sprint Blocks");
		athleteAnim.PlayQueued("Squat in Sprint Blocks");
		getSet = 2;
		isStanding = false;
		isOutOfBlocks = false;
		hurdleLeg = 0;
	}
	
	/// <summary>
	/// Second half of the block start: rises from the squat, and getSet 3 makes Update hold Get Set
	/// until Go.
	/// </summary>
	public void GetSet()
	{
		athleteAnim.Play("Squat to Get Set");
		athleteAnim.PlayQueued("Get Set");
		getSet = 3;
		isStanding = false;
		isOutOfBlocks = false;
		hurdleLeg = 0;
	}
	
	/// <summary>
	/// getSet 0 hands control to the stride chain, lastFoot 0 makes the first stride a right one,
	/// and lastSpeed 1 lets SetAnim go straight into a stride instead of replaying Go Part 2.
	/// </summary>
	public void GoStandingStart()
	{
		athleteAnim.Play("Standing Start Boy Part 1");
		athleteAnim.PlayQueued("Standing Start Boy Part 2");
		getSet = 0;
		lastFoot = 0;
		lastSpeed = 1;
		isStanding = false;
	}
	
	/// <summary>
	/// Same state reset as GoStandingStart, but with a single clip.
	/// </summary>
	public void GoRunningScaredStart()
	{
		athleteAnim.Play("Running Scared Look Forward");
		getSet = 0;
		lastFoot = 0;
		lastSpeed = 1;
		isStanding = false;
	}
	
	/// <summary>
	/// Ignored once the athlete is out of the blocks, so a repeated call cannot restart the
	/// push-off. After Go Part 2 ends, Update calls SetAnim(currentAnim); with lastSpeed 1 and
	/// lastFoot 0, a currentAnim of 3 goes straight to Run 3 Right.
	/// </summary>
	public void Go()
	{
		if (!isOutOfBlocks)
		{
			athleteAnim.Play("Go Part 1");
			athleteAnim.PlayQueued("Go Part 2");
			getSet = 0;
			lastFoot = 0;
			lastSpeed = 1;
			isStanding = false;
			isOutOfBlocks = true;
		}
	}
	
	/// <summary>
	/// Update calls this again whenever its clip ends, because isStanding and isPodium stay set. A
	/// medal winner therefore keeps switching between the two celebrations at random, and anyone
	/// else loops the idle. Stop clears every layer before the new clip starts.
	/// </summary>
	public void StandPodium()
	{
		if (medalFinish == 1) {
			int random = Random.Range(0,2);
			if (random == 0) {
				athleteAnim.Stop();
				athleteAnim.Play("Standing Celebrate Finish 1");
			} else {
				athleteAnim.Stop();
				athleteAnim.Play("Standing Celebrate Finish 2");
			}
		} else {
			athleteAnim.Stop();
			athleteAnim.Play("Standing Idle Boy");
		}
		
		isStanding = true;
		isPodium = true;
	}
	
	/// <summary>
	/// Plays one trackside idle for num 0 to 2, or for 3 a random one of three variants, since
	/// Range(0, 3) gives 0, 1 or 2. Update calls it again with startingAnimIndex when the clip
	/// ends, so variant 3 re-rolls each time. Any other num stops the athlete and starts nothing.
	/// </summary>
	public void StandTrack(int num)
	{
		athleteAnim.Stop();
		if (num == 0) {
			athleteAnim.Play("Idle 3");
		} else if (num == 1) {
			athleteAnim.Play("Idle 4");
		} else if (num == 2) {
			athleteAnim.Play("Idle 5");
		} else if (num == 3) {
			int random = Random.Range(0, 3);
			if (random == 0) {
				athleteAnim.Play("Idle 6a");
			} else if (random == 1) {
				athleteAnim.PlayQueued("Idle 6b");
			} else if (random == 2) {
				athleteAnim.PlayQueued("Idle 6c");
			}
			
    }
		isStanding = true;
		inTrackRace = true;
	}
	
	/// <summary>
	/// Update keeps replaying this idle while standing, unless a podium, finished-race, trackside
	/// or locker-room flag takes precedence.
	/// </summary>
	public void Stand()
	{
		athleteAnim.Play("Standing Idle Boy");
		isStanding = true;
	}
	
	/// <summary>
	/// Zeroing currentAnim keeps Update from switching into a run stride during the jump.
	/// isLongJump makes Update play Long Jump Hold each time the airborne clip ends, until
	/// LongJumpLanded is called.
	/// </summary>
	public void LongJumpTakeOff()
	{
		athleteAnim.Stop();
		athleteAnim.Play("Long Jump Take Off");
		currentAnim = 0;
		isLongJump = true;
	}
	
	/// <summary>
	/// Clearing isLongJump lets Update, with getSet 0, fall through to SetAnim(0) when the landing
	/// ends. That brings the athlete to a halt and then holds the pose chosen by isLongJumpLanded.
	/// </summary>
	public void LongJumpLanded()
	{
		athleteAnim.Stop();
		athleteAnim.Play("Long Jump Landing");
		currentAnim = 0;
		isLongJump = false;
	}
	
	/// <summary>
	/// Plays one clip for the requested speed and updates foot and speed state; Update calls it
	/// again each time a play-once stride ends, so the run is a chain of strides. For num 1 to 5 it
	/// alternates Run n Right and Run n Left by lastFoot, and from a stop (lastSpeed 0) it plays Go
	/// Part 2 first. num 0 halts, and any other value only clears isStanding.
	/// </summary>
	public void SetAnim(int num)
	{
		if (num != 0) isStanding = false;
		// Halt. The first call plays the stop; later calls, made each time the standing clip ends,
		// keep a pose playing.
		if (num == 0) {
			if (!comeToHalt) {
				if (lastFoot == 1) { // left
					athleteAnim.Play("Stop Running");
					athleteAnim.PlayQueued("Standing Idle Boy");
				} else if (lastFoot == 0) {
					athleteAnim.Play("Run 1 Right");
					athleteAnim.PlayQueued("Stop Running");
					athleteAnim.PlayQueued("Standing Idle Boy");
				}
				comeToHalt = true;
			} else {
				// isLongJumpLanded picks the pose: 1 the celebration, 2 the tired loop, anything
				// else the idle. The IsPlaying checks leave a clip that is already running
				// untouched.
				if (isLongJumpLanded == 1) {
					if (!athleteAnim.IsPlaying("Standing Celebrate Finish 2")) {
						athleteAnim.Play("Standing Celebrate Finish 2");
					}
				} else if (isLongJumpLanded == 2) {
					if (!athleteAnim.IsPlaying("Standing Tired Finish 1")) {
						athleteAnim.Play("Standing Tired Finish 1");
					}
				} else {
					if (!athleteAnim.IsPlaying("Standing Idle Boy")) {
						athleteAnim.Play("Standing Idle Boy");
					}
				}
			}
			// Leaves lastFoot 0 and lastSpeed 0, so the next run request starts with Go Part 2 and
			// then a right stride. isStanding stays false, which lets Update's early check break
			// out of the idle as soon as currentAnim rises above 0.
			lastFoot = 0;
			lastSpeed = num;
		} else if(num == 1) {
			// Example: after a halt, SetAnim(1) plays Go Part 2 and sets lastSpeed 1. The next
			// call plays Run 1 Right and sets lastFoot 1, and the one after plays Run 1 Left and
			// sets lastFoot 0. Each clip's speed is reset to 1 before it plays, and speeds 2 to 5
			// below follow the same pattern.
			comeToHalt = false;
			if (lastSpeed == 0) {
				athleteAnim.Stop();
				athleteAnim.Play("Go Part 2");
				lastSpeed = num;
			} else {
				if (lastFoot == 0) {
					athleteAnim["Run 1 Right"].speed = 1.0f;
					athleteAnim.Play("Run 1 Right");
					lastFoot = 1;
				} else if (lastFoot == 1) {
					athleteAnim["Run 1 Left"].speed = 1.0f;
					athleteAnim.Play("Run 1 Left");
					lastFoot = 0;
				}
			}
		} else if(num == 2) {
			comeToHalt = false;
			if (lastSpeed == 0) {
				athleteAnim.Stop();
				athleteAnim.Play("Go Part 2");
				lastSpeed = num;
			} else {
				if (lastFoot == 0) {
					athleteAnim["Run 2 Right"].speed = 1.0f;
					athleteAnim.Play("Run 2 Right");
					lastFoot = 1;
				} else if (lastFoot == 1) {
					athleteAnim["Run 2 Left"].speed = 1.0f;
					athleteAnim.Play("Run 2 Left");
					lastFoot = 0;
				}
			}
		} else if(num == 3) {
			comeToHalt = false;
			if (lastSpeed == 0) {
				athleteAnim.Stop();
				athleteAnim.Play("Go Part 2");
				lastSpeed = num;
			} else {
				if (lastFoot == 0) {
					athleteAnim["Run 3 Right"].speed = 1.0f;
					athleteAnim.Play("Run 3 Right");
					lastFoot = 1;
				} else if (lastFoot == 1) {
					athleteAnim["Run 3 Left"].speed = 1.0f;
					athleteAnim.Play("Run 3 Left");
					lastFoot = 0;
				}
			}
		} else if(num == 4) {
			comeToHalt = false;
			if (lastSpeed == 0) {
				athleteAnim.Stop();
				athleteAnim.Play("Go Part 2");
				lastSpeed = num;
			} else {
				if (lastFoot == 0) {
					athleteAnim["Run 4 Right"].speed = 1.0f;
					athleteAnim.Play("Run 4 Right");
					lastFoot = 1;
				} else if (lastFoot == 1) {
					athleteAnim["Run 4 Left"].speed = 1.0f;
					athleteAnim.Play("Run 4 Left");
					lastFoot = 0;
				}
			}
		} else if(num == 5) {
			comeToHalt = false;
			if (lastSpeed == 0) {
				athleteAnim.Stop();
				athleteAnim.Play("Go Part 2");
				lastSpeed = num;
			} else {
				if (lastFoot == 0) {
					athleteAnim["Run 5 Right"].speed = 1.0f;
					athleteAnim.Play("Run 5 Right");
					lastFoot = 1;
				} else if (lastFoot == 1) {
					athleteAnim["Run 5 Left"].speed = 1.0f;
					athleteAnim.Play("Run 5 Left");
					lastFoot = 0;
				}
			}
		}
	}
	
	/// <summary>
	/// Climbs one stair step per call at double speed. If the current foot's hold loop is waiting,
	/// its hold-end clip plays before the step. Unless last is true, the other foot's hold start
	/// and hold loop are queued, so the athlete waits mid-stride until the next call. lastFoot
	/// flips as in SetAnim: 0 steps right and becomes 1, 1 steps left and becomes 0.
	/// </summary>
	public void TakeStepAnim(bool last)
	{
		float speed = 2.0f;
		if (lastFoot == 0) { // right
			if (athleteAnim.IsPlaying("Run Up Steps Right Hold Loop")) {
				athleteAnim.Stop();
				athleteAnim["Run Up Steps Right Hold End"].speed = speed;
				athleteAnim.Play("Run Up Steps Right Hold End");
				athleteAnim["Run Up Steps Right"].speed = speed;
				athleteAnim.PlayQueued("Run Up Steps Right");
				if (!last) {
					athleteAnim["Run Up Steps Left Hold Start"].speed = speed;
					athleteAnim.PlayQueued("Run Up Steps Left Hold Start");
					athleteAnim["Run Up Steps Left Hold Loop"].speed = speed;
					athleteAnim.PlayQueued("Run Up Steps Left Hold Loop");
				}
				lastFoot = 1;
			} else {
				// Without a waiting hold loop, the step starts directly.
				athleteAnim.Stop();
				athleteAnim["Run Up Steps Right"].speed = speed;
				athleteAnim.Play("Run Up Steps Right");
				if (!last) {
					athleteAnim["Run Up Steps Left Hold Start"].speed = speed;
					athleteAnim.PlayQueued("Run Up Steps Left Hold Start");
					athleteAnim["Run Up Steps Left Hold Loop"].speed = speed;
					athleteAnim.PlayQueued("Run Up Steps Left Hold Loop");		
				}
				lastFoot = 1;
			}
		} else if (lastFoot == 1) { // left
			if (athleteAnim.IsPlaying("Run Up Steps Left Hold Loop")) {
				athleteAnim.Stop();
				athleteAnim["Run Up Steps Left Hold End"].speed = speed;
				athleteAnim.Play("Run Up Steps Left Hold End");
				athleteAnim["Run Up Steps Left"].speed = speed;
				athleteAnim.PlayQueued("Run Up Steps Left");
				if (!last) {
					athleteAnim["Run Up Steps Right Hold Start"].speed = speed;
					athleteAnim.PlayQueued("Run Up Steps Right Hold Start");
					athleteAnim["Run Up Steps Right Hold Loop"].speed = speed;
					athleteAnim.PlayQueued("Run Up Steps Right Hold Loop");	
				}
				lastFoot = 0;
			} else {
				athleteAnim.Stop();
				athleteAnim["Run Up Steps Left"].speed = speed;
				athleteAnim.Play("Run Up Steps Left");
				if (!last) {
					athleteAnim["Run Up Steps Right Hold Start"].speed = speed;
					athleteAnim.PlayQueued("Run Up Steps Right Hold Start");
					athleteAnim["Run Up Steps Right Hold Loop"].speed = speed;
					athleteAnim.PlayQueued("Run Up Steps Right Hold Loop");
				}
				lastFoot = 0;	
			}
		}
	}
	
		
	/// <summary>
	/// Runs every frame in two stages: the first can interrupt a clip, while the second acts only
	/// once nothing is playing.
	/// </summary>
	void Update()
	{
		// While racing with no pending hurdle, jump or start stage, an idle or stop clip is cut
		// short as soon as currentAnim asks for a speed above 0, instead of waiting for it to end.
		if (!isStanding && hurdleLeg != 1 && hurdleLeg != 2 && jumpLeg != 1 && jumpLeg != 2 && getSet == 0)
		{
			if (athleteAnim.IsPlaying("Standing Idle Boy") || athleteAnim.IsPlaying("Stop Running"))
			{
				if (currentAnim > 0)
				{
					SetAnim(currentAnim);
				}
			}
		}
		
		// Chooses the next clip once the last play-once clip has ended. Order matters: standing
		// outranks the long-jump hold, which outranks pending hurdles and jumps, then running
		// strides, then the start-line holds.
		if(!athleteAnim.isPlaying){
			if (isStanding) {
				if (isPodium) {
					StandPodium();
				} else if (hasFinishedRace) {
					FinishedRace();
				} else if (inTrackRace) {
					StandTrack(startingAnimIndex);
				} else if (!inLockerRoom) {
					athleteAnim.Play("Standing Idle Boy");
				}
				
			} else if (isLongJump) {
				athleteAnim.Play("Long Jump Hold");
			} else if (hurdleLeg == 1) {
				// The request is cleared before playing so the take-off fires only once. lastFoot
				// then makes the stride after it match the take-off side: left after a left
				// take-off, right after a right one.
				hurdleLeg = 0;
				athleteAnim.Stop();
				athleteAnim.Play("Hurdle Take Off Left Leg");
				lastFoot = 1;
			} else if (hurdleLeg == 2) {	
				hurdleLeg = 0;
				athleteAnim.Stop();
				athleteAnim.Play("Hurdle Take Off Right Leg");
				lastFoot = 0;
			} else if (jumpLeg == 1) {	
				jumpLeg = 0;
				athleteAnim.Stop();
				athleteAnim.Play("Jump Amazon");
				// Range(0, 100) gives 0 to 99, so 70 of the 100 values pick the stumble landing
				// and the other 30 the roll.
				int random = Random.Range(0, 100);
				if (random < 70) {
					athleteAnim.PlayQueued("Land from Jump Stumble");
				} else {
					athleteAnim.PlayQueued("Land from Jump Roll");
				}
				// Either jump leaves lastFoot 0, so running resumes with a right stride.
				lastFoot = 0;
			} else if (jumpLeg == 2) {	
				jumpLeg = 0;	
				athleteAnim.Stop();
				athleteAnim.Play("Run 5 Right");
				athleteAnim.PlayQueued("Jump Amazon");
				int random = Random.Range(0, 100);
				if (random < 70) {
					athleteAnim.PlayQueued("Land from Jump Stumble");
				} else {
					athleteAnim.PlayQueued("Land from Jump Roll");
				}
				lastFoot = 0;
			} else if (getSet == 0) {
				SetAnim(currentAnim);
			} else if (getSet == 1) {
				athleteAnim.Play("Standing Start Boy");
			} else if (getSet == 2) {
				athleteAnim.Play("Squat in Sprint Blocks");
			} else if (getSet == 3) {
				athleteAnim.Play("Get Set");
			}
		}
	}
	
}
