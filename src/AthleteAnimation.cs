/*
 * Drives one character's legacy Animation component from flags and small integer state fields.
 * Start registers the clips on layer 3 with Once or Loop wrapping. Update, whenever nothing is
 * playing, reads the flags in a fixed priority order to pick the next clip, and this is how
 * SetAnim's strides chain one after another. Public methods either play or queue a clip sequence
 * at once, or only set a field such as hurdleLeg, jumpLeg or isShoulderBarge that Update consumes
 * on a later frame. The hop methods queue take-off, flight, landing and resting clips, and the
 * matching HasLanded and CheckHasHopped queries test which of those are still playing. For the
 * player outside the profile view, counted jumps feed a chain of tiered achievements loaded in
 * Start, while the profile view plays random head clips instead.
 */
using UnityEngine;



	/// <summary>
	/// Nearly all state is public fields, and Update tests them in a fixed order, so when several
	/// situation flags are true at once only the first matching branch acts. For example, with
	/// isStanding true, no earlier flag set, and both isPodium and hasFinishedRace set, Update
	/// calls StandPodium and never reaches FinishedRace.
	/// </summary>
	public class AthleteAnimation : MonoBehaviour
	{
		/// <summary>
		/// Start builds the achievement chain only when this is true and isProfile is false, and
		/// HandleJumpAchievements tests it again before counting a jump.
		/// </summary>
		public bool isPlayer;
		public Animation athleteAnim;
		/// <summary>
		/// When true, Update calls RandomProfileAnimation every frame, Start skips the achievement
		/// chain, and a debugOn of 1 does not turn show on.
		/// </summary>
		public bool isProfile;
		public bool show;
		/// <summary>
		/// Start multiplies fontSize in place, so the scaled size depends on whatever size the
		/// style held when Start ran.
		/// </summary>
		public GUIStyle labelFont;
		/// <summary>
		/// Ratio of screen width to a 1024-pixel reference, for example 1.0 at 1024 pixels and 0.5
		/// at 512.
		/// </summary>
		private float scalingX;
		/// <summary>
		/// Speed tier that Update hands to SetAnim. A value of 0 stops the runner, and 1 to 5 pick
		/// the stride clips. Both long jump methods reset it to 0.
		/// </summary>
		public int currentAnim;
		/// <summary>
		/// While this is nonzero, Update replays a start pose instead of striding and skips its
		/// early stride-restart check. Go, GoStandingStart and GoRunningScaredStart reset it to 0.
		/// </summary>
		public int getSet;
		/// <summary>
		/// Foot flag read by SetAnim, TakeStepAnim, Hurdle, ObstacleJump and StartBalancing, and
		/// expected to be 0 or 1. Any other value makes SetAnim's alternating stride branches play
		/// nothing.
		/// </summary>
		public int lastFoot;
		/// <summary>
		/// A value of 0 marks a standstill, so the next SetAnim call with a run tier plays Go Part
		/// 2 before any stride. SetAnim(0) writes 0 here, and the start methods write 1.
		/// </summary>
		public int lastSpeed;
		/// <summary>
		/// Chooses which half of Update's refill logic runs once nothing is playing: the standing
		/// poses when true, and the strides and take-offs when false.
		/// </summary>
		public bool isStanding;
		public bool turnRightAnim;
		public bool turnLeftAnim;
		public bool isSneaking;
		public bool isBoxCartSituation;
		public bool isTricycleSituation;
		public bool isLeaningLeft;
		public bool isLeaningRight;
		public bool inLockerRoom;
		public bool inTrackRace;
		public bool isPodium;
		public bool isLongJump;
		/// <summary>
		/// Read by SetAnim after a halt. A value of 1 loops the celebration, 2 loops the tired
		/// finish, and any other value keeps the plain idle.
		/// </summary>
		public int isLongJumpLanded;
		/// <summary>
		/// Set by StopRunningBoy. While the runner is standing, no clip is playing and isPodium is
		/// false, Update calls FinishedRace.
		/// </summary>
		public bool hasFinishedRace;
		public bool isShoulderBarge;
		public bool isBargePush;
		public bool isBeingChased;
		/// <summary>
		/// Number of look-forward strides left before the next look-about while chased. A value of
		/// 0 triggers the look-about, which refills the count with 1 or 2.
		/// </summary>
		public int chaseAnimCount;
		public bool isBalancing;
		public bool isSteppingStones;
		public bool isHippoBounce;
		public bool isReadyToJump;
		public bool isLiftingDoor;
		public bool isSlidingDoor;
		public bool isWebTrap;
		public bool isScrambling;
		public bool isMudslide;
		public bool isHopScotch;
		public bool landingScared;
		public bool isCrushedByBoulder;
		/// <summary>
		/// While on stepping stones, Update plays the poised idle only when this is true. This
		/// class only ever clears it, in JumpToStonePart1.
		/// </summary>
		public bool steppingStoneJumpCompleted;
		public bool hippoBounceJumpCompleted;
		/// <summary>
		/// Apart from its use in FinishedRace, StandPodium reads this value: it celebrates only for
		/// 1 and plays the plain idle for any other value.
		/// </summary>
		public int medalFinish;
		public bool isOutOfBlocks;
		/// <summary>
		/// Pending hurdle take-off: 1 is the left leg, 2 the right leg, and 0 means none. Update
		/// plays the take-off and resets this to 0, and the start-pose methods also clear it.
		/// </summary>
		public int hurdleLeg;
		/// <summary>
		/// Pending obstacle jump. A value of 1 plays the jump at once, and 2 plays one Run 5 Right
		/// stride before it. Update resets it to 0 when it consumes it.
		/// </summary>
		public int jumpLeg;
		/// <summary>
		/// StartBalancing copies lastFoot into this when lastFoot is 0 or 1.
		/// </summary>
		public int balanceLeg;
		public int sneakLeg;
		/// <summary>
		/// When true, speed tier 5 in SetAnim plays the Run 6 clips and follows the lean flags.
		/// </summary>
		public bool isMightyGymEffect;
		/// <summary>
		/// Update passes this to StandTrack each time the track idle ends, so it selects which idle
		/// repeats.
		/// </summary>
		public int startingAnimIndex;
		/// <summary>
		/// One-shot guard for the tired finish in FinishedRace. Nothing in this class clears it.
		/// </summary>
		public bool setFinishAnims;
		/// <summary>
		/// Set when SetAnim(0) queues the stop sequence and cleared by any run tier, so the next
		/// stop plays the whole sequence again.
		/// </summary>
		public bool comeToHalt;
		public bool isClimbingSteps;
		public bool isConveyorBelt;
		/// <summary>
		/// Only the three hops that start from both feet check this flag. This class never clears
		/// it, so the standing-start clips play for the first such hop only.
		/// </summary>
		public bool hasStartedHopScotch;
		/// <summary>
		/// Read from PlayerPrefs in Start. A value of 1 turns show on outside the profile view.
		/// </summary>
		public int debugOn;

		/// <summary>
		/// Must be assigned when isPlayer is true and isProfile is false, because Start reloads and
		/// reads its achievements array.
		/// </summary>
		public AchievementManager achievementManager;
		/// <summary>
		/// Eight entries: slot 0 is the lifetime jump total and slots 1 to 7 are the tiers. The
		/// array stays unassigned unless Start builds it.
		/// </summary>
		private AchievementData[] jumpAchievements;
		/// <summary>
		/// The tier whose progress moves with each counted jump. Every assignment sets it together
		/// with currentJumpAchievementIndex, so it is always the entry at that index.
		/// </summary>
		private AchievementData currentJumpAchievement;
		/// <summary>
		/// Index into jumpAchievements. Once initialized, it stays between 1 and Length - 1 because
		/// of the clamp in SetNextHigherJumpAchievementToCurrent.
		/// </summary>
		private int currentJumpAchievementIndex;

		// animation names
		const string STANDING_IDLE_TO_SQUAT = "Standing Idle to Squat in Sprint Blocks";
		/// <summary>
		/// Second half of the start from the blocks. SetAnim also plays it on its own whenever a
		/// run tier follows a standstill, that is, when lastSpeed is 0.
		/// </summary>
		const string GO_PART_2 = "Go Part 2";
		/// <summary>
		/// Stride clips come in Right and Left pairs for each speed tier. SetAnim picks the side
		/// from lastFoot and flips lastFoot after each stride.
		/// </summary>
		const string RUN_1_RIGHT = "Run 1 Right";
		const string RUN_1_LEFT = "Run 1 Left";
		const string RUN_2_RIGHT = "Run 2 Right";
		const string RUN_2_LEFT = "Run 2 Left";
		const string RUN_3_RIGHT = "Run 3 Right";
		const string RUN_3_LEFT = "Run 3 Left";
		const string RUN_4_RIGHT = "Run 4 Right";
		const string RUN_4_LEFT = "Run 4 Left";
		const string RUN_5_RIGHT = "Run 5 Right";
		const string RUN_5_LEFT = "Run 5 Left";
		/// <summary>
		/// Each constant must match a clip name on athleteAnim exactly, because Start and the play
		/// calls look up animation states by this string.
		/// </summary>
		const string RUNNING_SCARED_LOOK_ABOUT = "Running Scared Look About";
		const string RUNNING_SCARED_LOOK_FORWARD = "Running Scared Look Forward";
		const string STANDING_IDLE_BOY = "Standing Idle Boy";
		const string STOP_RUNNING = "Stop Running";
		const string RUNNING_SHOULDER_BARGE_LEFT_SHOULDER_DOWN = "Running Shoulder Barge Left Shoulder Down";
		const string RUNNING_SHOULDER_BARGE_RIGHT_SHOULDER_DOWN = "Running Shoulder Barge Right Shoulder Down";
		const string STANDING_CELEBRATE_FINISH_1 = "Standing Celebrate Finish 1";
		const string STANDING_CELEBRATE_FINISH_2 = "Standing Celebrate Finish 2";
		const string JUMP_AMAZON = "Jump Amazon";
		const string LAND_FROM_JUMP_ROLL = "Land from Jump Roll";
		const string LAND_FROM_JUMP_STUMBLE = "Land from Jump Stumble";

		//animation used for the head talking
		const string UI_HEAD_IDLE_1A = "UI Head - Idle1a";
		const string UI_HEAD_IDLE_1B = "UI Head - Idle1b";
		const string UI_HEAD_IDLE_1C = "UI Head - Idle1c";
		const string UI_HEAD_BLINKY = "UI Head - Blinky";
		const string UI_HEAD_GAZER = "UI Head - Gazer";
		const string UI_HEAD_JOKER = "UI Head - Joker";
		const string UI_HEAD_THINKER = "UI Head - Thinker";

		/// <summary>
		/// Slot 0 holds the lifetime jump total and is never a tier, so the search for the current
		/// tier starts at slot 1.
		/// </summary>
		private void InitializeCurrentJumpAchievement (int argLifetimeJumps)
		{
			// Slot 1 is the default, so a player whose lifetime total is below the first threshold
			// tracks the first tier.
			currentJumpAchievementIndex = 1;
			currentJumpAchievement = jumpAchievements [currentJumpAchievementIndex];
				
			// Each tier whose threshold the lifetime total already meets moves the current tier
			// one slot on. The bound stops at Length - 1, so the index can reach the last slot but
			// never go past it. For example, with a lifetime total of 30 and tier thresholds of 10
			// and 25 in slots 1 and 2, the current tier ends at slot 3.
			for (int i = currentJumpAchievementIndex; i < jumpAchievements.Length - 1; ++i)
			{
				// Update achievements in case the player has gotton any of the achievements when not logged in
				if (argLifetimeJumps >= jumpAchievements [i].unlockConditionValue) {
					// The loop does not stop at the first unmet threshold, so the result is the
					// slot after the last met one. When the thresholds rise slot by slot, that is
					// the first unmet tier.
					currentJumpAchievementIndex = i + 1;
					currentJumpAchievement = jumpAchievements [currentJumpAchievementIndex];
				}
			}
		}

		/// <summary>
		/// Advances to the next tier, but stays on the last tier once every tier is reached. The
		/// new tier is seeded with the lifetime total from slot 0 so that its progress counts jumps
		/// made before it became current.
		/// </summary>
		private void SetNextHigherJumpAchievementToCurrent ()
		{
			++currentJumpAchievementIndex;

			// This is reached after the last tier unlocks: 7 plus 1 is 8, which is clamped back to
			// 7. From then on, each further jump meets the threshold again and comes back here,
			// reseeding slot 7 with the lifetime total.
			if (currentJumpAchievementIndex >= jumpAchievements.Length)
			{
				currentJumpAchievementIndex = jumpAchievements.Length - 1;
			}

			currentJumpAchievement = jumpAchievements [currentJumpAchievementIndex];
			currentJumpAchievement.SetAchievementValue (jumpAchievements [0].achievementValue);
		}

		/// <summary>
		/// Every counted jump raises both the lifetime total in slot 0 and the current tier. The
		/// array is only built in Start when isPlayer is true and isProfile is false.
		/// </summary>
		private void HandleJumpAchievements ()
		{
			if (isPlayer) {
				// Slot 0 goes up before the tier check, so a tier switch caused by this jump seeds
				// the next tier with a total that already includes it.
				jumpAchievements [0].IncrementAchievementValue ();
				currentJumpAchievement.IncrementAchievementValue ();

				// A tier unlocks as soon as its value meets its threshold, and tracking then moves
				// on to the next tier.
				if (currentJumpAchievement.achievementValue >=  currentJumpAchievement.unlockConditionValue)
				{
					SetNextHigherJumpAchievementToCurrent ();
				}
			}
		}

		/// <summary>
		/// Loads this player's jump achievements, applies the debug flag and font scaling, and sets
		/// every clip on layer 3. Clips set to Once stop on their own, which lets Update see that
		/// nothing is playing and choose the next clip. Clips set to Loop keep playing until some
		/// other call replaces them.
		/// </summary>
		void Start () 
			{
				if (isPlayer && ! isProfile)
				{
					// The current player index decides whose saved achievements are reloaded.
					int currentPlayerIndex = PlayerProfiles.GetCurrentPlayer ();
					// The reload comes before the array is read, so the tier values reflect this
					// player's saved progress.
					achievementManager.ReloadAchievementData (currentPlayerIndex);
					AchievementData[] allAchievements = achievementManager.achievements;

					// Slot 0 is the lifetime total and slots 1 to 7 are the tiers in order. The
					// indices into the manager's list must match that list's order.
					jumpAchievements = new AchievementData[8];
					jumpAchievements[0] = allAchievements[18];
					jumpAchievements[1] = allAchievements[11];
					jumpAchievements[2] = allAchievements[12];
					jumpAchievements[3] = allAchievements[13];
					jumpAchievements[4] = allAchievements[14];
					jumpAchievements[5] = allAchievements[15];
					jumpAchievements[6] = allAchievements[16];
					jumpAchievements[7] = allAchievements[17];

					// The stored lifetime total is used to skip tiers the player has already
					// earned.
					int lifeTimeJumps = jumpAchievements [0].achievementValue;
					// Must run after the array is filled, because it reads slots 1 and up.
					InitializeCurrentJumpAchievement (lifeTimeJumps);
				}

				// The label is shown only when the stored flag is exactly 1 and this is not a
				// profile view. Any other value, including a missing key read as 0, hides it.
				debugOn = PlayerPrefs.GetInt("debugOn");
				if(debugOn == 1)
				{
					if(!isProfile)
					{
						show = true;
					}
				}
				else
				{
					show = false;
				}


				// Font size scales to a 1024-pixel reference width. For example, at 2048 pixels a
				// size of 20 becomes 40. The cast to int truncates, so a 600-pixel screen turns 20
				// into 11, not 11.7.
				scalingX = (float) Screen.width/1024;
				labelFont.fontSize = (int)((float)labelFont.fontSize * scalingX);
				
				
				// With every clip on layer 3, Play in its default mode stops the other layer 3
				// clips, so each Play call replaces the running clip. PlayQueued, by default,
				// waits for all running clips to finish.
				athleteAnim[STANDING_IDLE_BOY].layer = 3;
				athleteAnim[STANDING_IDLE_BOY].wrapMode = WrapMode.Once;
				
				athleteAnim["Standing Start Boy"].layer = 3;
				athleteAnim["Standing Start Boy"].wrapMode = WrapMode.Once;
				
				athleteAnim["Standing Start Boy Part 1"].layer = 3;
				athleteAnim["Standing Start Boy Part 1"].wrapMode = WrapMode.Once;
				
				athleteAnim["Standing Start Boy Part 2"].layer = 3;
				athleteAnim["Standing Start Boy Part 2"].wrapMode = WrapMode.Once;
				
				// Unsided run clips. SetAnim's strides use the sided Left and Right variants
				// below.
				athleteAnim["Run 1"].layer = 3;
				athleteAnim["Run 1"].wrapMode = WrapMode.Once;
				
				athleteAnim["Run 2"].layer = 3;
				athleteAnim["Run 2"].wrapMode = WrapMode.Once;
				
				athleteAnim["Run 3"].layer = 3;
				athleteAnim["Run 3"].wrapMode = WrapMode.Once;
				
				athleteAnim["Run 4"].layer = 3;
				athleteAnim["Run 4"].wrapMode = WrapMode.Once;
				
				// Stride clips use Once so that each stride ends, letting Update see an idle
				// component and call SetAnim for the next stride.
				athleteAnim[RUN_1_LEFT].layer = 3;
				athleteAnim[RUN_1_LEFT].wrapMode = WrapMode.Once;
				
				athleteAnim[RUN_2_LEFT].layer = 3;
				athleteAnim[RUN_2_LEFT].wrapMode = WrapMode.Once;
				
				athleteAnim[RUN_3_LEFT].layer = 3;
				athleteAnim[RUN_3_LEFT].wrapMode = WrapMode.Once;
				
				athleteAnim[RUN_4_LEFT].layer = 3;
				athleteAnim[RUN_4_LEFT].wrapMode = WrapMode.Once;
				
				athleteAnim[RUN_5_LEFT].layer = 3;
				athleteAnim[RUN_5_LEFT].wrapMode = WrapMode.Once;
				
				athleteAnim["Run 6 Left"].layer = 3;
				athleteAnim["Run 6 Left"].wrapMode = WrapMode.Once;
				
				athleteAnim[RUN_1_RIGHT].layer = 3;
				athleteAnim[RUN_1_RIGHT].wrapMode = WrapMode.Once;
				
				athleteAnim[RUN_2_RIGHT].layer = 3;
				athleteAnim[RUN_2_RIGHT].wrapMode = WrapMode.Once;
				
				athleteAnim[RUN_3_RIGHT].layer = 3;
				athleteAnim[RUN_3_RIGHT].wrapMode = WrapMode.Once;
				
				athleteAnim[RUN_4_RIGHT].layer = 3;
				athleteAnim[RUN_4_RIGHT].wrapMode = WrapMode.Once;
				
				athleteAnim[RUN_5_RIGHT].layer = 3;
				athleteAnim[RUN_5_RIGHT].wrapMode = WrapMode.Once;
				
				athleteAnim["Run 6 Right"].layer = 3;
				athleteAnim["Run 6 Right"].wrapMode = WrapMode.Once;
				
				athleteAnim["Standing Start Boy Part 1"].layer = 3;
				athleteAnim["Standing Start Boy Part 1"].wrapMode = WrapMode.Once;
				
				athleteAnim["Standing Start Boy Part 2"].layer = 3;
				athleteAnim["Standing Start Boy Part 2"].wrapMode = WrapMode.Once;
				
				// The crouch chain that OnYourMarks and OnYourMarksAndGetSet play in order:
				// standing to squat, squat hold, squat to get set, then get set.
				athleteAnim[STANDING_IDLE_TO_SQUAT].layer = 3;
				athleteAnim[STANDING_IDLE_TO_SQUAT].wrapMode = WrapMode.Once;
				
				athleteAnim["Squat in Sprint Blocks"].layer = 3;
				athleteAnim["Squat in Sprint Blocks"].wrapMode = WrapMode.Once;
				
				athleteAnim["Squat to Get Set"].layer = 3;
				athleteAnim["Squat to Get Set"].wrapMode = WrapMode.Once;
				
				athleteAnim["Get Set"].layer = 3;
				athleteAnim["Get Set"].wrapMode = WrapMode.Once;
				
				athleteAnim["Go Part 1"].layer = 3;
				athleteAnim["Go Part 1"].wrapMode = WrapMode.Once;
				
				athleteAnim[GO_PART_2].layer = 3;
				athleteAnim[GO_PART_2].wrapMode = WrapMode.Once;
				
				// Update plays these from hurdleLeg. Because they are Once, running resumes
				// through SetAnim as soon as the take-off ends.
				athleteAnim["Hurdle Take Off Left Leg"].layer = 3;
				athleteAnim["Hurdle Take Off Left Leg"].wrapMode = WrapMode.Once;
				
				athleteAnim["Hurdle Take Off Right Leg"].layer = 3;
				athleteAnim["Hurdle Take Off Right Leg"].wrapMode = WrapMode.Once;
				
				athleteAnim["Slide Under Obstacle Start"].layer = 3;
				athleteAnim["Slide Under Obstacle Start"].wrapMode = WrapMode.Once;
				
				athleteAnim["Slide Under Obstacle Hold"].layer = 3;
				athleteAnim["Slide Under Obstacle Hold"].wrapMode = WrapMode.Once;
				
				athleteAnim["Slide Under Obstacle End"].layer = 3;
				athleteAnim["Slide Under Obstacle End"].wrapMode = WrapMode.Once;
				
				athleteAnim["Vault Over Obstacle"].layer = 3;
				athleteAnim["Vault Over Obstacle"].wrapMode = WrapMode.Once;
				
				// MightyJump queues this behind whatever clip is running.
				athleteAnim["Mighty Jump"].layer = 3;
				athleteAnim["Mighty Jump"].wrapMode = WrapMode.Once;
				
				// Stop Running is one of the two clips Update checks when deciding whether to
				// restart strides early.
				athleteAnim[STOP_RUNNING].layer = 3;
				athleteAnim[STOP_RUNNING].wrapMode = WrapMode.Once;
				
				athleteAnim["Long Jump Take Off"].layer = 3;
				athleteAnim["Long Jump Take Off"].wrapMode = WrapMode.Once;
				
				athleteAnim["Long Jump Landing"].layer = 3;
				athleteAnim["Long Jump Landing"].wrapMode = WrapMode.Once;
				
				athleteAnim["Jog On Spot 1"].layer = 3;
				athleteAnim["Jog On Spot 1"].wrapMode = WrapMode.Once;
				
				athleteAnim["Jog On Spot 2"].layer = 3;
				athleteAnim["Jog On Spot 2"].wrapMode = WrapMode.Once;
				
				athleteAnim["Jumping Jacks"].layer = 3;
				athleteAnim["Jumping Jacks"].wrapMode = WrapMode.Once;
				
				// The finish celebrations, the tired finish, the hurt pose, the pre-start loop and
				// the vehicle and idle poses below loop. While one of them plays, Update's
				// idle-refill branch does not run.
				athleteAnim[STANDING_CELEBRATE_FINISH_1].layer = 3;
				// Looping celebrations keep isPlaying true, so Update does not call FinishedRace
				// or StandPodium again while they run.
				athleteAnim[STANDING_CELEBRATE_FINISH_1].wrapMode = WrapMode.Loop;
				
				athleteAnim[STANDING_CELEBRATE_FINISH_2].layer = 3;
				athleteAnim[STANDING_CELEBRATE_FINISH_2].wrapMode = WrapMode.Loop;
				
				// FinishedRace queues this after Tired Finish Start, and SetAnim replays it when
				// isLongJumpLanded is 2.
				athleteAnim["Standing Tired Finish 1"].layer = 3;
				athleteAnim["Standing Tired Finish 1"].wrapMode = WrapMode.Loop;
				
				athleteAnim["Idle 2a Girls"].layer = 3;
				athleteAnim["Idle 2a Girls"].wrapMode = WrapMode.Once;
				
				athleteAnim["Idle 2a Hand Flip Girls"].layer = 3;
				athleteAnim["Idle 2a Hand Flip Girls"].wrapMode = WrapMode.Once;
				
				athleteAnim["Idle 3"].layer = 3;
				athleteAnim["Idle 3"].wrapMode = WrapMode.Once;
				
				athleteAnim["Idle 4"].layer = 3;
				athleteAnim["Idle 4"].wrapMode = WrapMode.Once;
				
				athleteAnim["Idle 5"].layer = 3;
				athleteAnim["Idle 5"].wrapMode = WrapMode.Once;
				
				athleteAnim["Idle 6a"].layer = 3;
				athleteAnim["Idle 6a"].wrapMode = WrapMode.Once;
				
				athleteAnim["Idle 6b"].layer = 3;
				athleteAnim["Idle 6b"].wrapMode = WrapMode.Once;
				
				athleteAnim["Idle 6c"].layer = 3;
				athleteAnim["Idle 6c"].wrapMode = WrapMode.Once;
				
				athleteAnim["Standing Start Girl"].layer = 3;
				athleteAnim["Standing Start Girl"].wrapMode = WrapMode.Once;
				
				athleteAnim["Standing Start Girl Part 1"].layer = 3;
				athleteAnim["Standing Start Girl Part 1"].wrapMode = WrapMode.Once;
				
				athleteAnim["Standing Start Girl Part 2"].layer = 3;
				athleteAnim["Standing Start Girl Part 2"].wrapMode = WrapMode.Once;
				
				athleteAnim["Idle Looking Part 1"].layer = 3;
				athleteAnim["Idle Looking Part 1"].wrapMode = WrapMode.Once;
				
				athleteAnim["Idle Looking Part 2"].layer = 3;
				athleteAnim["Idle Looking Part 2"].wrapMode = WrapMode.Once;
				
				// Long Jump Hold is Once, but Update replays it each time it ends while isLongJump
				// is set and isStanding is false, which holds the pose until LongJumpLanded runs.
				athleteAnim["Long Jump Hold"].layer = 3;
				athleteAnim["Long Jump Hold"].wrapMode = WrapMode.Once;
				
				athleteAnim["Ouch Generic"].layer = 3;
				// Hit plays this loop. While it runs, Update's refill logic stays idle, so another
				// play call must end it.
				athleteAnim["Ouch Generic"].wrapMode = WrapMode.Loop;	
				
				athleteAnim["Balancing Walk Left First"].layer = 3;
				athleteAnim["Balancing Walk Left First"].wrapMode = WrapMode.Once;	
				
				athleteAnim["Balancing Idle Static on Right"].layer = 3;
				athleteAnim["Balancing Idle Static on Right"].wrapMode = WrapMode.Once;	
				
				
				athleteAnim["Balancing Walk Right First"].layer = 3;
				athleteAnim["Balancing Walk Right First"].wrapMode = WrapMode.Once;	
				
				athleteAnim["Balancing Idle Static on Left"].layer = 3;
				athleteAnim["Balancing Idle Static on Left"].wrapMode = WrapMode.Once;
				
				
				athleteAnim["Idle to Balancing Wobble Static on Left"].layer = 3;
				athleteAnim["Idle to Balancing Wobble Static on Left"].wrapMode = WrapMode.Once;	
				
				athleteAnim["Balancing Wobble Static on Left"].layer = 3;
				athleteAnim["Balancing Wobble Static on Left"].wrapMode = WrapMode.Once;	
				
				athleteAnim["Balancing Wobble Static on Left to Idle"].layer = 3;
				athleteAnim["Balancing Wobble Static on Left to Idle"].wrapMode = WrapMode.Once;	
				
				
				athleteAnim["Idle to Balancing Wobble Static on Right"].layer = 3;
				athleteAnim["Idle to Balancing Wobble Static on Right"].wrapMode = WrapMode.Once;	
				
				athleteAnim["Balancing Wobble Static on Right"].layer = 3;
				athleteAnim["Balancing Wobble Static on Right"].wrapMode = WrapMode.Once;	
				
				athleteAnim["Balancing Wobble Static on Right to Idle"].layer = 3;
				athleteAnim["Balancing Wobble Static on Right to Idle"].wrapMode = WrapMode.Once;	
				
				athleteAnim["Stepping Stone Poised Idle"].layer = 3;
				// Update replays this on the stepping stones whenever the component is idle and
				// the current jump is marked complete.
				athleteAnim["Stepping Stone Poised Idle"].wrapMode = WrapMode.Once;		
				
				athleteAnim["Stepping Stone Lead in to Jump"].layer = 3;
				athleteAnim["Stepping Stone Lead in to Jump"].wrapMode = WrapMode.Once;		
				
				athleteAnim["Stepping Stone Jump Part 1"].layer = 3;
				athleteAnim["Stepping Stone Jump Part 1"].wrapMode = WrapMode.Once;		
				
				athleteAnim["Stepping Stone Jump Part 2"].layer = 3;
				athleteAnim["Stepping Stone Jump Part 2"].wrapMode = WrapMode.Once;		
				
				athleteAnim["Stepping Stone Land From Jump"].layer = 3;
				athleteAnim["Stepping Stone Land From Jump"].wrapMode = WrapMode.Once;		
				
				athleteAnim["Lillypad Fail, Splash into Water"].layer = 3;
				athleteAnim["Lillypad Fail, Splash into Water"].wrapMode = WrapMode.Once;	
				
				athleteAnim["Skid To Stop"].layer = 3;
				athleteAnim["Skid To Stop"].wrapMode = WrapMode.Once;	
				
				athleteAnim["Jump Up On To Log Take Off"].layer = 3;
				athleteAnim["Jump Up On To Log Take Off"].wrapMode = WrapMode.Once;	
				
				athleteAnim["Jump Up On To Log Land"].layer = 3;
				athleteAnim["Jump Up On To Log Land"].wrapMode = WrapMode.Once;	
				
				athleteAnim["Jump Down From Log"].layer = 3;
				athleteAnim["Jump Down From Log"].wrapMode = WrapMode.Once;	
				
				athleteAnim[JUMP_AMAZON].layer = 3;
				athleteAnim[JUMP_AMAZON].wrapMode = WrapMode.Once;		
				
				athleteAnim[LAND_FROM_JUMP_STUMBLE].layer = 3;
				athleteAnim[LAND_FROM_JUMP_STUMBLE].wrapMode = WrapMode.Once;		
				
				athleteAnim["Tired Finish Start"].layer = 3;
				athleteAnim["Tired Finish Start"].wrapMode = WrapMode.Once;		
				
				athleteAnim["Dip For Finish Line"].layer = 3;
				athleteAnim["Dip For Finish Line"].wrapMode = WrapMode.Once;					
				
				athleteAnim[LAND_FROM_JUMP_ROLL].layer = 3;
				athleteAnim[LAND_FROM_JUMP_ROLL].wrapMode = WrapMode.Once;						
				
				
				athleteAnim["Stop Running 2"].layer = 3;
				athleteAnim["Stop Running 2"].wrapMode = WrapMode.Once;		
				
				athleteAnim["Pre Start Loop"].layer = 3;
				// Pre Start Loop loops, so once played it continues until a start method replaces
				// it.
				athleteAnim["Pre Start Loop"].wrapMode = WrapMode.Loop;		
				
				athleteAnim["321 GO for Boy"].layer = 3;
				athleteAnim["321 GO for Boy"].wrapMode = WrapMode.Once;		
				
				
				athleteAnim["Celebrate End Of Level"].layer = 3;
				athleteAnim["Celebrate End Of Level"].wrapMode = WrapMode.Loop;						
				
				athleteAnim["Mudslide Start"].layer = 3;
				athleteAnim["Mudslide Start"].wrapMode = WrapMode.Once;						
				
				athleteAnim["Mudslide Loop"].layer = 3;
				// Mudslide Loop is Once and ends after one pass. Mudslide restarts a loop only
				// when called again, so the slide keeps going only while Mudslide keeps being
				// called.
				athleteAnim["Mudslide Loop"].wrapMode = WrapMode.Once;						
				
				athleteAnim["Mudslide End"].layer = 3;
				athleteAnim["Mudslide End"].wrapMode = WrapMode.Once;						
				
				athleteAnim["Mudslide Start V2"].layer = 3;
				athleteAnim["Mudslide Start V2"].wrapMode = WrapMode.Once;						
				
				athleteAnim["Mudslide Loop V2"].layer = 3;
				athleteAnim["Mudslide Loop V2"].wrapMode = WrapMode.Once;						
				
				athleteAnim["Mudslide End V2"].layer = 3;
				athleteAnim["Mudslide End V2"].wrapMode = WrapMode.Once;						
				
				athleteAnim["Jump on to Hippo"].layer = 3;
				athleteAnim["Jump on to Hippo"].wrapMode = WrapMode.Once;						
				
				athleteAnim["Bounce on the Spot"].layer = 3;
				athleteAnim["Bounce on the Spot"].wrapMode = WrapMode.Once;						
				
				athleteAnim["Bounce Move to Next"].layer = 3;
				athleteAnim["Bounce Move to Next"].wrapMode = WrapMode.Once;						
				
				athleteAnim["Bounce Last Bounce"].layer = 3;
				athleteAnim["Bounce Last Bounce"].wrapMode = WrapMode.Once;						
				
				athleteAnim[RUNNING_SCARED_LOOK_FORWARD].layer = 3;
				athleteAnim[RUNNING_SCARED_LOOK_FORWARD].wrapMode = WrapMode.Once;						
				
				athleteAnim[RUNNING_SCARED_LOOK_ABOUT].layer = 3;
				athleteAnim[RUNNING_SCARED_LOOK_ABOUT].wrapMode = WrapMode.Once;						

				athleteAnim["Cut Scene Cam - 1a"].layer = 3;
				athleteAnim["Cut Scene Cam - 1a"].wrapMode = WrapMode.Once;
				
				athleteAnim["Cut Scene Cam - 1b"].layer = 3;
				athleteAnim["Cut Scene Cam - 1b"].wrapMode = WrapMode.Once;
				
				athleteAnim["Cut Scene Cam - 2"].layer = 3;
				athleteAnim["Cut Scene Cam - 2"].wrapMode = WrapMode.Once;
				
				athleteAnim["Cut Scene Cam - 3"].layer = 3;
				athleteAnim["Cut Scene Cam - 3"].wrapMode = WrapMode.Once;
				
				
				
				athleteAnim["Cut Scene Cam - 4"].layer = 3;
				athleteAnim["Cut Scene Cam - 4"].wrapMode = WrapMode.Once;
				
				athleteAnim["Run Up Steps Left"].layer = 3;
				athleteAnim["Run Up Steps Left"].wrapMode = WrapMode.Once;
				
				athleteAnim["Run Up Steps Left Hold Start"].layer = 3;
				athleteAnim["Run Up Steps Left Hold Start"].wrapMode = WrapMode.Once;
				
				athleteAnim["Run Up Steps Left Hold Loop"].layer = 3;
				// The hold clips loop, so a climber queued into a hold stays there until
				// TakeStepAnim is called for the next step.
				athleteAnim["Run Up Steps Left Hold Loop"].wrapMode = WrapMode.Loop;
				
				athleteAnim["Run Up Steps Left Hold End"].layer = 3;
				athleteAnim["Run Up Steps Left Hold End"].wrapMode = WrapMode.Once;
				
				athleteAnim["Run Up Steps Right"].layer = 3;
				athleteAnim["Run Up Steps Right"].wrapMode = WrapMode.Once;
				
				athleteAnim["Run Up Steps Right Hold Start"].layer = 3;
				athleteAnim["Run Up Steps Right Hold Start"].wrapMode = WrapMode.Once;
				
				athleteAnim["Run Up Steps Right Hold Loop"].layer = 3;
				athleteAnim["Run Up Steps Right Hold Loop"].wrapMode = WrapMode.Loop;
				
				athleteAnim["Run Up Steps Right Hold End"].layer = 3;
				athleteAnim["Run Up Steps Right Hold End"].wrapMode = WrapMode.Once;
				
				athleteAnim["Run 6 Side Step to Left on Left Foot"].layer = 3;
				athleteAnim["Run 6 Side Step to Left on Left Foot"].wrapMode = WrapMode.Once;
				
				athleteAnim["Run 6 Side Step to Left on Right Foot"].layer = 3;
				athleteAnim["Run 6 Side Step to Left on Right Foot"].wrapMode = WrapMode.Once;
				
				
				athleteAnim["Run 6 Side Step to Right on Left Foot"].layer = 3;
				athleteAnim["Run 6 Side Step to Right on Left Foot"].wrapMode = WrapMode.Once;
				
				athleteAnim["Run 6 Side Step to Right on Right Foot"].layer = 3;
				athleteAnim["Run 6 Side Step to Right on Right Foot"].wrapMode = WrapMode.Once;
				
				athleteAnim["Door Lift Start"].layer = 3;
				athleteAnim["Door Lift Start"].wrapMode = WrapMode.Once;
				
				athleteAnim["Door Lift Trans Start and Stage 1"].layer = 3;
				athleteAnim["Door Lift Trans Start and Stage 1"].wrapMode = WrapMode.Once;
				
				athleteAnim["Door Lift Stage 1"].layer = 3;
				athleteAnim["Door Lift Stage 1"].wrapMode = WrapMode.Once;
				
				athleteAnim["Door Lift Trans Stage 1 and 2"].layer = 3;
				athleteAnim["Door Lift Trans Stage 1 and 2"].wrapMode = WrapMode.Once;
				
				athleteAnim["Door Lift Stage 2"].layer = 3;
				athleteAnim["Door Lift Stage 2"].wrapMode = WrapMode.Once;
				
				athleteAnim["Door Lift Trans Stage 2 and 3"].layer = 3;
				athleteAnim["Door Lift Trans Stage 2 and 3"].wrapMode = WrapMode.Once;
				
				athleteAnim["Door Lift Stage 3"].layer = 3;
				athleteAnim["Door Lift Stage 3"].wrapMode = WrapMode.Once;
				
				athleteAnim["Door Lift Trans Stage 3 and 4"].layer = 3;
				athleteAnim["Door Lift Trans Stage 3 and 4"].wrapMode = WrapMode.Once;
				
				athleteAnim["Door Lift Stage 4"].layer = 3;
				athleteAnim["Door Lift Stage 4"].wrapMode = WrapMode.Once;
				
				athleteAnim["Door Lift Trans Stage 4 and 5"].layer = 3;
				athleteAnim["Door Lift Trans Stage 4 and 5"].wrapMode = WrapMode.Once;
				
				athleteAnim["Door Lift Stage 5"].layer = 3;
				athleteAnim["Door Lift Stage 5"].wrapMode = WrapMode.Once;
				
				athleteAnim["Door Lift Trans Finish"].layer = 3;
				athleteAnim["Door Lift Trans Finish"].wrapMode = WrapMode.Once;
				
				athleteAnim["Door Lift Walk Through"].layer = 3;
				athleteAnim["Door Lift Walk Through"].wrapMode = WrapMode.Once;
				
				// Hop clips are Once, so each phase ends and the PlayQueued chain set up by the
				// hop methods moves from DIP to IN AIR to LAND to the resting pose.
				athleteAnim["Start Standing Jumps to Left Leg DIP"].layer = 3;
				athleteAnim["Start Standing Jumps to Left Leg DIP"].wrapMode = WrapMode.Once;
				
				athleteAnim["Start Standing Jumps to Left Leg IN AIR"].layer = 3;
				athleteAnim["Start Standing Jumps to Left Leg IN AIR"].wrapMode = WrapMode.Once;
				
				athleteAnim["Start Standing Jumps to Left Leg LAND"].layer = 3;
				athleteAnim["Start Standing Jumps to Left Leg LAND"].wrapMode = WrapMode.Once;
				
				athleteAnim["Jump from Left Leg to Left Leg DIP"].layer = 3;
				athleteAnim["Jump from Left Leg to Left Leg DIP"].wrapMode = WrapMode.Once;
				
				athleteAnim["Jump from Left Leg to Left Leg IN AIR"].layer = 3;
				athleteAnim["Jump from Left Leg to Left Leg IN AIR"].wrapMode = WrapMode.Once;
				
				athleteAnim["Jump from Left Leg to Left Leg LAND"].layer = 3;
				athleteAnim["Jump from Left Leg to Left Leg LAND"].wrapMode = WrapMode.Once;
				
				athleteAnim["Jump from Left Leg to Right Leg DIP"].layer = 3;
				athleteAnim["Jump from Left Leg to Right Leg DIP"].wrapMode = WrapMode.Once;
				
				athleteAnim["Jump from Left Leg to Right Leg IN AIR"].layer = 3;
				athleteAnim["Jump from Left Leg to Right Leg IN AIR"].wrapMode = WrapMode.Once;
				
				athleteAnim["Jump from Left Leg to Right Leg LAND"].layer = 3;
				athleteAnim["Jump from Left Leg to Right Leg LAND"].wrapMode = WrapMode.Once;
				
				athleteAnim["Jump from Left Leg to Both Legs DIP"].layer = 3;
				athleteAnim["Jump from Left Leg to Both Legs DIP"].wrapMode = WrapMode.Once;
				
				athleteAnim["Jump from Left Leg to Both Legs IN AIR"].layer = 3;
				athleteAnim["Jump from Left Leg to Both Legs IN AIR"].wrapMode = WrapMode.Once;
				
				athleteAnim["Jump from Left Leg to Both Legs LAND"].layer = 3;
				athleteAnim["Jump from Left Leg to Both Legs LAND"].wrapMode = WrapMode.Once;
				
				// The IDLE and SCARED resting poses are Once. After one ends, a CheckHasHopped
				// call restarts the IDLE pose, because those methods only ever play IDLE.
				athleteAnim["Left Leg IDLE"].layer = 3;
				athleteAnim["Left Leg IDLE"].wrapMode = WrapMode.Once;
				
				athleteAnim["Left Leg SCARED"].layer = 3;
				athleteAnim["Left Leg SCARED"].wrapMode = WrapMode.Once;
				
				athleteAnim["Start Standing Jumps to Right Leg DIP"].layer = 3;
				athleteAnim["Start Standing Jumps to Right Leg DIP"].wrapMode = WrapMode.Once;
				
				athleteAnim["Start Standing Jumps to Right Leg IN AIR"].layer = 3;
				athleteAnim["Start Standing Jumps to Right Leg IN AIR"].wrapMode = WrapMode.Once;
				
				athleteAnim["Start Standing Jumps to Right Leg LAND"].layer = 3;
				athleteAnim["Start Standing Jumps to Right Leg LAND"].wrapMode = WrapMode.Once;
				
				athleteAnim["Jump from Right Leg to Left Leg DIP"].layer = 3;
				athleteAnim["Jump from Right Leg to Left Leg DIP"].wrapMode = WrapMode.Once;
				
				athleteAnim["Jump from Right Leg to Left Leg IN AIR"].layer = 3;
				athleteAnim["Jump from Right Leg to Left Leg IN AIR"].wrapMode = WrapMode.Once;
				
				athleteAnim["Jump from Right Leg to Left Leg LAND"].layer = 3;
				athleteAnim["Jump from Right Leg to Left Leg LAND"].wrapMode = WrapMode.Once;
				
				athleteAnim["Jump from Right Leg to Right Leg DIP"].layer = 3;
				athleteAnim["Jump from Right Leg to Right Leg DIP"].wrapMode = WrapMode.Once;
				
				athleteAnim["Jump from Right Leg to Right Leg IN AIR"].layer = 3;
				athleteAnim["Jump from Right Leg to Right Leg IN AIR"].wrapMode = WrapMode.Once;
				
				athleteAnim["Jump from Right Leg to Right Leg LAND"].layer = 3;
				athleteAnim["Jump from Right Leg to Right Leg LAND"].wrapMode = WrapMode.Once;
				
				athleteAnim["Jump from Right Leg to Both Legs DIP"].layer = 3;
				athleteAnim["Jump from Right Leg to Both Legs DIP"].wrapMode = WrapMode.Once;
				
				athleteAnim["Jump from Right Leg to Both Legs IN AIR"].layer = 3;
				athleteAnim["Jump from Right Leg to Both Legs IN AIR"].wrapMode = WrapMode.Once;
				
				athleteAnim["Jump from Right Leg to Both Legs LAND"].layer = 3;
				athleteAnim["Jump from Right Leg to Both Legs LAND"].wrapMode = WrapMode.Once;
				
				athleteAnim["Right Leg IDLE"].layer = 3;
				athleteAnim["Right Leg IDLE"].wrapMode = WrapMode.Once;
				
				athleteAnim["Right Leg SCARED"].layer = 3;
				athleteAnim["Right Leg SCARED"].wrapMode = WrapMode.Once;
				
				athleteAnim["Start Standing Jumps to Both Legs DIP"].layer = 3;
				athleteAnim["Start Standing Jumps to Both Legs DIP"].wrapMode = WrapMode.Once;
				
				athleteAnim["Start Standing Jumps to Both Legs IN AIR"].layer = 3;
				athleteAnim["Start Standing Jumps to Both Legs IN AIR"].wrapMode = WrapMode.Once;
				
				athleteAnim["Start Standing Jumps to Both Legs LAND"].layer = 3;
				athleteAnim["Start Standing Jumps to Both Legs LAND"].wrapMode = WrapMode.Once;
				
				athleteAnim["Jump from Both Legs to Left Leg DIP"].layer = 3;
				athleteAnim["Jump from Both Legs to Left Leg DIP"].wrapMode = WrapMode.Once;
				
				athleteAnim["Jump from Both Legs to Left Leg IN AIR"].layer = 3;
				athleteAnim["Jump from Both Legs to Left Leg IN AIR"].wrapMode = WrapMode.Once;
				
				athleteAnim["Jump from Both Legs to Left Leg LAND"].layer = 3;
				athleteAnim["Jump from Both Legs to Left Leg LAND"].wrapMode = WrapMode.Once;
				
				athleteAnim["Jump from Both Legs to Right Leg DIP"].layer = 3;
				athleteAnim["Jump from Both Legs to Right Leg DIP"].wrapMode = WrapMode.Once;
				
				athleteAnim["Jump from Both Legs to Right Leg IN AIR"].layer = 3;
				athleteAnim["Jump from Both Legs to Right Leg IN AIR"].wrapMode = WrapMode.Once;
				
				athleteAnim["Jump from Both Legs to Right Leg LAND"].layer = 3;
				athleteAnim["Jump from Both Legs to Right Leg LAND"].wrapMode = WrapMode.Once;
				
				athleteAnim["Jump from Both Legs to Both Legs DIP"].layer = 3;
				athleteAnim["Jump from Both Legs to Both Legs DIP"].wrapMode = WrapMode.Once;
				
				athleteAnim["Jump from Both Legs to Both Legs IN AIR"].layer = 3;
				athleteAnim["Jump from Both Legs to Both Legs IN AIR"].wrapMode = WrapMode.Once;
				
				athleteAnim["Jump from Both Legs to Both Legs LAND"].layer = 3;
				athleteAnim["Jump from Both Legs to Both Legs LAND"].wrapMode = WrapMode.Once;
				
				athleteAnim["Both Legs IDLE"].layer = 3;
				athleteAnim["Both Legs IDLE"].wrapMode = WrapMode.Once;
				
				athleteAnim["Both Legs SCARED"].layer = 3;
				athleteAnim["Both Legs SCARED"].wrapMode = WrapMode.Once;
				
				athleteAnim["Door Slide Start"].layer = 3;
				athleteAnim["Door Slide Start"].wrapMode = WrapMode.Once;
				
				athleteAnim["Door Slide Trans Start and Stage 1"].layer = 3;
				athleteAnim["Door Slide Trans Start and Stage 1"].wrapMode = WrapMode.Once;
				
				athleteAnim["Door Slide Stage 1"].layer = 3;
				athleteAnim["Door Slide Stage 1"].wrapMode = WrapMode.Once;
				
				athleteAnim["Door Slide Trans Stage 1 and 2"].layer = 3;
				athleteAnim["Door Slide Trans Stage 1 and 2"].wrapMode = WrapMode.Once;
				
				athleteAnim["Door Slide Stage 2"].layer = 3;
				athleteAnim["Door Slide Stage 2"].wrapMode = WrapMode.Once;
				
				athleteAnim["Door Slide Trans Stage 2 and 3"].layer = 3;
				athleteAnim["Door Slide Trans Stage 2 and 3"].wrapMode = WrapMode.Once;
				
				athleteAnim["Door Slide Stage 3"].layer = 3;
				athleteAnim["Door Slide Stage 3"].wrapMode = WrapMode.Once;
				
				athleteAnim["Door Slide Trans Stage 3 and 4"].layer = 3;
				athleteAnim["Door Slide Trans Stage 3 and 4"].wrapMode = WrapMode.Once;
				
				athleteAnim["Door Slide Stage 4"].layer = 3;
				athleteAnim["Door Slide Stage 4"].wrapMode = WrapMode.Once;
				
				athleteAnim["Door Slide Trans Stage 4 and 5"].layer = 3;
				athleteAnim["Door Slide Trans Stage 4 and 5"].wrapMode = WrapMode.Once;
				
				athleteAnim["Door Slide Stage 5"].layer = 3;
				athleteAnim["Door Slide Stage 5"].wrapMode = WrapMode.Once;
				
				athleteAnim["Door Slide Trans Finish"].layer = 3;
				athleteAnim["Door Slide Trans Finish"].wrapMode = WrapMode.Once;
				
				athleteAnim["Door Slide Walk Through"].layer = 3;
				athleteAnim["Door Slide Walk Through"].wrapMode = WrapMode.Once;
				
				athleteAnim["Boulder Chase Splat"].layer = 3;
				athleteAnim["Boulder Chase Splat"].wrapMode = WrapMode.Once;
				
				athleteAnim["Spider Web Start"].layer = 3;
				athleteAnim["Spider Web Start"].wrapMode = WrapMode.Once;
				
				athleteAnim["Spider Web Idle Loop"].layer = 3;
				// The spider web clips are Once and Update's isWebTrap branch plays nothing, so
				// after one ends the character holds its last pose until another play call.
				athleteAnim["Spider Web Idle Loop"].wrapMode = WrapMode.Once;
				
				athleteAnim["Spider Web Wriggle Loop"].layer = 3;
				athleteAnim["Spider Web Wriggle Loop"].wrapMode = WrapMode.Once;
				
				athleteAnim["Spider Web End"].layer = 3;
				athleteAnim["Spider Web End"].wrapMode = WrapMode.Once;
				
				athleteAnim["Scramble Up Mud"].layer = 3;
				athleteAnim["Scramble Up Mud"].wrapMode = WrapMode.Once;
				
				athleteAnim["Game Intro Cut Scene Cam - 1"].layer = 3;
				athleteAnim["Game Intro Cut Scene Cam - 1"].wrapMode = WrapMode.Once;
				
				athleteAnim["Game Intro Cut Scene Cam - 2"].layer = 3;
				athleteAnim["Game Intro Cut Scene Cam - 2"].wrapMode = WrapMode.Once;
				
				athleteAnim["Game Intro Cut Scene Cam - 3"].layer = 3;
				athleteAnim["Game Intro Cut Scene Cam - 3"].wrapMode = WrapMode.Once;
				
				athleteAnim["Game Intro Cut Scene Cam - 4"].layer = 3;
				athleteAnim["Game Intro Cut Scene Cam - 4"].wrapMode = WrapMode.Once;
				
				athleteAnim[RUNNING_SHOULDER_BARGE_LEFT_SHOULDER_DOWN].layer = 3;
				athleteAnim[RUNNING_SHOULDER_BARGE_LEFT_SHOULDER_DOWN].wrapMode = WrapMode.Once;
				
				athleteAnim[RUNNING_SHOULDER_BARGE_RIGHT_SHOULDER_DOWN].layer = 3;
				athleteAnim[RUNNING_SHOULDER_BARGE_RIGHT_SHOULDER_DOWN].wrapMode = WrapMode.Once;
				
				athleteAnim["Running Barge Push Left Shoulder Down"].layer = 3;
				athleteAnim["Running Barge Push Left Shoulder Down"].wrapMode = WrapMode.Once;
				
				athleteAnim["Running Barge Push Right Shoulder Down"].layer = 3;
				athleteAnim["Running Barge Push Right Shoulder Down"].wrapMode = WrapMode.Once;
				
				athleteAnim["Sneak Walk 1"].layer = 3;
				athleteAnim["Sneak Walk 1"].wrapMode = WrapMode.Once;
				
				athleteAnim["Tip Toe Walk 1"].layer = 3;
				athleteAnim["Tip Toe Walk 1"].wrapMode = WrapMode.Once;
				
				athleteAnim["Walk 3 Crouch"].layer = 3;
				athleteAnim["Walk 3 Crouch"].wrapMode = WrapMode.Once;
				
				athleteAnim["Tip Toe Walk Left"].layer = 3;
				athleteAnim["Tip Toe Walk Left"].wrapMode = WrapMode.Once;
				
				athleteAnim["Tip Toe Walk Left Pause"].layer = 3;
				athleteAnim["Tip Toe Walk Left Pause"].wrapMode = WrapMode.Once;
				
				athleteAnim["Tip Toe Walk Right"].layer = 3;
				athleteAnim["Tip Toe Walk Right"].wrapMode = WrapMode.Once;
				
				athleteAnim["Tip Toe Walk Right Pause"].layer = 3;
				athleteAnim["Tip Toe Walk Right Pause"].wrapMode = WrapMode.Once;
				
				athleteAnim["Cart Idle"].layer = 3;
				// Cart Idle and Cart Ride loop. GoStandingStart plays Cart Ride during a box cart
				// situation, and the clip keeps going until something replaces it.
				athleteAnim["Cart Idle"].wrapMode = WrapMode.Loop;
				
				athleteAnim["Cart Ride"].layer = 3;
				athleteAnim["Cart Ride"].wrapMode = WrapMode.Loop;
				
				athleteAnim["Cart Turn Left"].layer = 3;
				athleteAnim["Cart Turn Left"].wrapMode = WrapMode.Once;
				
				athleteAnim["Cart Hold Left"].layer = 3;
				athleteAnim["Cart Hold Left"].wrapMode = WrapMode.Once;
				
				athleteAnim["Cart Turn Right"].layer = 3;
				athleteAnim["Cart Turn Right"].wrapMode = WrapMode.Once;
				
				athleteAnim["Cart Hold Right"].layer = 3;
				athleteAnim["Cart Hold Right"].wrapMode = WrapMode.Once;
				
				athleteAnim["Tricycle Idle"].layer = 3;
				// The tricycle idle and ride clips loop as well, and Update's running branch plays
				// nothing at all during a tricycle situation.
				athleteAnim["Tricycle Idle"].wrapMode = WrapMode.Loop;
				
				athleteAnim["Chased Ride"].layer = 3;
				athleteAnim["Chased Ride"].wrapMode = WrapMode.Loop;
				
				athleteAnim["Tricycle Ride"].layer = 3;
				athleteAnim["Tricycle Ride"].wrapMode = WrapMode.Loop;
				
				athleteAnim["Tricycle Turn Left"].layer = 3;
				athleteAnim["Tricycle Turn Left"].wrapMode = WrapMode.Once;
				
				athleteAnim["Tricycle Turn Right"].layer = 3;
				athleteAnim["Tricycle Turn Right"].wrapMode = WrapMode.Once;
				
				athleteAnim["Tricycle Spin Out"].layer = 3;
				athleteAnim["Tricycle Spin Out"].wrapMode = WrapMode.Once;
				
				athleteAnim["Tricycle Side Swipe Left"].layer = 3;
				athleteAnim["Tricycle Side Swipe Left"].wrapMode = WrapMode.Once;
				
				athleteAnim["Tricycle Side Swipe Right"].layer = 3;
				athleteAnim["Tricycle Side Swipe Right"].wrapMode = WrapMode.Once;
				
				athleteAnim["Pedestal look up at Trophy"].layer = 3;
				athleteAnim["Pedestal look up at Trophy"].wrapMode = WrapMode.Once;
				
				athleteAnim["Pedestal walk to Trophy"].layer = 3;
				athleteAnim["Pedestal walk to Trophy"].wrapMode = WrapMode.Once;
				
				athleteAnim["Pedestal collect Trophy"].layer = 3;
				athleteAnim["Pedestal collect Trophy"].wrapMode = WrapMode.Once;
				
				athleteAnim["Tyre Dive"].layer = 3;
				athleteAnim["Tyre Dive"].wrapMode = WrapMode.Once;
				
				athleteAnim["Boxcart Entry Part 1"].layer = 3;
				athleteAnim["Boxcart Entry Part 1"].wrapMode = WrapMode.Once;
				
				athleteAnim["Boxcart Entry Part 2"].layer = 3;
				athleteAnim["Boxcart Entry Part 2"].wrapMode = WrapMode.Once;
				
				
				athleteAnim["Boxcart Exit"].layer = 3;
				athleteAnim["Boxcart Exit"].wrapMode = WrapMode.Once;
				
				athleteAnim["Idle 1"].layer = 3;
				athleteAnim["Idle 1"].wrapMode = WrapMode.Loop;
				
				athleteAnim["Talk 1 Loop, short"].layer = 3;
				athleteAnim["Talk 1 Loop, short"].wrapMode = WrapMode.Loop;
				
				athleteAnim["Talk 2 Loop, long"].layer = 3;
				athleteAnim["Talk 2 Loop, long"].wrapMode = WrapMode.Loop;
				
				athleteAnim["Consoling"].layer = 3;
				athleteAnim["Consoling"].wrapMode = WrapMode.Once;
				
				athleteAnim["Congrats"].layer = 3;
				athleteAnim["Congrats"].wrapMode = WrapMode.Once;
				
				athleteAnim["Idle 1 - standing"].layer = 3;
				athleteAnim["Idle 1 - standing"].wrapMode = WrapMode.Loop;
				
				athleteAnim["Idle 2 - standing"].layer = 3;
				athleteAnim["Idle 2 - standing"].wrapMode = WrapMode.Loop;
				
				athleteAnim["Idle 3 - standing"].layer = 3;
				athleteAnim["Idle 3 - standing"].wrapMode = WrapMode.Loop;
				
				athleteAnim["Idle 4 - sitting"].layer = 3;
				athleteAnim["Idle 4 - sitting"].wrapMode = WrapMode.Loop;
				
				athleteAnim["Idle 5 - sitting"].layer = 3;
				athleteAnim["Idle 5 - sitting"].wrapMode = WrapMode.Loop;
				
				athleteAnim["Idle 6 - sitting"].layer = 3;
				athleteAnim["Idle 6 - sitting"].wrapMode = WrapMode.Loop;
				
				athleteAnim["Gesture 1 - standing"].layer = 3;
				athleteAnim["Gesture 1 - standing"].wrapMode = WrapMode.Loop;
				
				athleteAnim["Gesture 2 - standing"].layer = 3;
				athleteAnim["Gesture 2 - standing"].wrapMode = WrapMode.Loop;
				
				athleteAnim["Gesture 3 - standing"].layer = 3;
				athleteAnim["Gesture 3 - standing"].wrapMode = WrapMode.Loop;
				
				athleteAnim["Gesture 4 - sitting"].layer = 3;
				athleteAnim["Gesture 4 - sitting"].wrapMode = WrapMode.Loop;
				
				athleteAnim["Gesture 5 - sitting"].layer = 3;
				athleteAnim["Gesture 5 - sitting"].wrapMode = WrapMode.Loop;
				
				athleteAnim["Gesture 6 - sitting"].layer = 3;
				athleteAnim["Gesture 6 - sitting"].wrapMode = WrapMode.Loop;
				
				athleteAnim["Gesture 7 - sitting"].layer = 3;
				athleteAnim["Gesture 7 - sitting"].wrapMode = WrapMode.Loop;
				
				athleteAnim["Gesture 8 - sitting"].layer = 3;
				athleteAnim["Gesture 8 - sitting"].wrapMode = WrapMode.Loop;
				
				athleteAnim["Run on from Left"].layer = 3;
				athleteAnim["Run on from Left"].wrapMode = WrapMode.Once;
				
				athleteAnim["Idle loop"].layer = 3;
				athleteAnim["Idle loop"].wrapMode = WrapMode.Once;
				
				athleteAnim["Trike Entry Part 1"].layer = 3;
				athleteAnim["Trike Entry Part 1"].wrapMode = WrapMode.Once;
				
				athleteAnim["Trike Entry Part 2"].layer = 3;
				athleteAnim["Trike Entry Part 2"].wrapMode = WrapMode.Once;
				
				athleteAnim["Trike Sideswipe Left"].layer = 3;
				athleteAnim["Trike Sideswipe Left"].wrapMode = WrapMode.Once;
				
				athleteAnim["Trike Sideswipe Right"].layer = 3;
				athleteAnim["Trike Sideswipe Right"].wrapMode = WrapMode.Once;
				
				// UI head
				athleteAnim[UI_HEAD_IDLE_1A].layer = 3;
				// The head clips are Once, so RandomProfileAnimation, which acts only when nothing
				// is playing, picks a new pair each time the current pair finishes.
				athleteAnim[UI_HEAD_IDLE_1A].wrapMode = WrapMode.Once;
				athleteAnim[UI_HEAD_IDLE_1B].layer = 3;
				athleteAnim[UI_HEAD_IDLE_1B].wrapMode = WrapMode.Once;
				athleteAnim[UI_HEAD_IDLE_1C].layer = 3;
				athleteAnim[UI_HEAD_IDLE_1C].wrapMode = WrapMode.Once;
				athleteAnim[UI_HEAD_BLINKY].layer = 3;
				athleteAnim[UI_HEAD_BLINKY].wrapMode = WrapMode.Once;
				athleteAnim[UI_HEAD_GAZER].layer = 3;
				athleteAnim[UI_HEAD_GAZER].wrapMode = WrapMode.Once;
				athleteAnim[UI_HEAD_JOKER].layer = 3;
				athleteAnim[UI_HEAD_JOKER].wrapMode = WrapMode.Once;
				athleteAnim[UI_HEAD_THINKER].layer = 3;
				athleteAnim[UI_HEAD_THINKER].wrapMode = WrapMode.Once;

							// snowboarding animations

				athleteAnim["Snowboard - Jump On"].layer = 3;
				// Among the snowboard clips, only Slow Loop and Fast Loop loop. The turn Hold Loop
				// clips are Once, so each ends after one pass.
				athleteAnim["Snowboard - Jump On"].wrapMode = WrapMode.Once;
				
				athleteAnim["Snowboard - Land On"].layer = 3;
				athleteAnim["Snowboard - Land On"].wrapMode = WrapMode.Once;
				
				athleteAnim["Snowboard - Slow Loop"].layer = 3;
				athleteAnim["Snowboard - Slow Loop"].wrapMode = WrapMode.Loop;
				
				athleteAnim["Snowboard - Slow Turn Left, Start"].layer = 3;
				athleteAnim["Snowboard - Slow Turn Left, Start"].wrapMode = WrapMode.Once;
				
				athleteAnim["Snowboard - Slow Turn Left, Hold Loop"].layer = 3;
				athleteAnim["Snowboard - Slow Turn Left, Hold Loop"].wrapMode = WrapMode.Once;
				
				athleteAnim["Snowboard - Slow Turn Left, End"].layer = 3;
				athleteAnim["Snowboard - Slow Turn Left, End"].wrapMode = WrapMode.Once;
				
				athleteAnim["Snowboard - Slow Turn Right, Start"].layer = 3;
				athleteAnim["Snowboard - Slow Turn Right, Start"].wrapMode = WrapMode.Once;
				
				athleteAnim["Snowboard - Slow Turn Right, Hold Loop"].layer = 3;
				athleteAnim["Snowboard - Slow Turn Right, Hold Loop"].wrapMode = WrapMode.Once;
				
				athleteAnim["Snowboard - Slow Turn Right, End"].layer = 3;
				athleteAnim["Snowboard - Slow Turn Right, End"].wrapMode = WrapMode.Once;
				
				athleteAnim["Snowboard - Slow To Fast"].layer = 3;
				athleteAnim["Snowboard - Slow To Fast"].wrapMode = WrapMode.Once;
				
				athleteAnim["Snowboard - Fast Loop"].layer = 3;
				athleteAnim["Snowboard - Fast Loop"].wrapMode = WrapMode.Loop;
				
				athleteAnim["Snowboard - Fast Turn Left, Start"].layer = 3;
				athleteAnim["Snowboard - Fast Turn Left, Start"].wrapMode = WrapMode.Once;
				
				athleteAnim["Snowboard - Fast Turn Left, Hold Loop"].layer = 3;
				athleteAnim["Snowboard - Fast Turn Left, Hold Loop"].wrapMode = WrapMode.Once;
				
				athleteAnim["Snowboard - Fast Turn Left, End"].layer = 3;
				athleteAnim["Snowboard - Fast Turn Left, End"].wrapMode = WrapMode.Once;
				
				athleteAnim["Snowboard - Fast Turn Right, Start"].layer = 3;
				athleteAnim["Snowboard - Fast Turn Right, Start"].wrapMode = WrapMode.Once;
				
				athleteAnim["Snowboard - Fast Turn Right, Hold Loop"].layer = 3;
				athleteAnim["Snowboard - Fast Turn Right, Hold Loop"].wrapMode = WrapMode.Once;
				
				athleteAnim["Snowboard - Fast Turn Right, End"].layer = 3;
				athleteAnim["Snowboard - Fast Turn Right, End"].wrapMode = WrapMode.Once;
				
				athleteAnim["Snowboard - Fast To Slow"].layer = 3;
				athleteAnim["Snowboard - Fast To Slow"].wrapMode = WrapMode.Once;
				
				athleteAnim["Snowboard - Jump Out"].layer = 3;
				athleteAnim["Snowboard - Jump Out"].wrapMode = WrapMode.Once;

			}


			
		/// <summary>
		/// Only sets the flag. Update plays the barge clip the next time no clip is playing, then
		/// clears the flag.
		/// </summary>
		public void ShoulderCharge()
			{
				//turn on charge animation
				if(isShoulderBarge==false)
				{
				// Calling again while a barge is pending changes nothing, so at most one barge
				// waits at a time.
				isShoulderBarge = true;
				}
			}

		/// <summary>
		/// Returns true once no DIP or IN AIR hop clip is playing. A LAND clip still playing
		/// already counts as landed.
		/// </summary>
		public bool CheckHasLanded()
			{
				// Twenty-four clips are checked here, the IN AIR and DIP of all twelve hop types.
				// LAND and the resting poses are not tested.
				if(!athleteAnim.IsPlaying("Start Standing Jumps to Left Leg IN AIR") &&
				   !athleteAnim.IsPlaying("Start Standing Jumps to Right Leg IN AIR") &&
				   !athleteAnim.IsPlaying("Start Standing Jumps to Both Legs IN AIR") &&
				   !athleteAnim.IsPlaying("Jump from Left Leg to Left Leg IN AIR") &&
				   !athleteAnim.IsPlaying("Jump from Left Leg to Right Leg IN AIR") &&
				   !athleteAnim.IsPlaying("Jump from Left Leg to Both Legs IN AIR") &&
				   !athleteAnim.IsPlaying("Jump from Right Leg to Left Leg IN AIR") &&
				   !athleteAnim.IsPlaying("Jump from Right Leg to Right Leg IN AIR") &&
				   !athleteAnim.IsPlaying("Jump from Right Leg to Both Legs IN AIR") &&
				   !athleteAnim.IsPlaying("Jump from Both Legs to Left Leg IN AIR") &&
				   !athleteAnim.IsPlaying("Jump from Both Legs to Right Leg IN AIR") &&
				   !athleteAnim.IsPlaying("Jump from Both Legs to Both Legs IN AIR") &&
				   
				   !athleteAnim.IsPlaying("Start Standing Jumps to Left Leg DIP") &&
				   !athleteAnim.IsPlaying("Start Standing Jumps to Right Leg DIP") &&
				   !athleteAnim.IsPlaying("Start Standing Jumps to Both Legs DIP") &&
				   !athleteAnim.IsPlaying("Jump from Left Leg to Left Leg DIP") &&
				   !athleteAnim.IsPlaying("Jump from Left Leg to Right Leg DIP") &&
				   !athleteAnim.IsPlaying("Jump from Left Leg to Both Legs DIP") &&
				   !athleteAnim.IsPlaying("Jump from Right Leg to Left Leg DIP") &&
				   !athleteAnim.IsPlaying("Jump from Right Leg to Right Leg DIP") &&
				   !athleteAnim.IsPlaying("Jump from Right Leg to Both Legs DIP") &&
				   !athleteAnim.IsPlaying("Jump from Both Legs to Left Leg DIP") &&
				   !athleteAnim.IsPlaying("Jump from Both Legs to Right Leg DIP") &&
				   !athleteAnim.IsPlaying("Jump from Both Legs to Both Legs DIP")
				   )
					return true;
				else
					return false;
			}
			
		/// <summary>
		/// Play replaces the running layer 3 clip at once. Only Part 1 is started here.
		/// </summary>
		public void SomersaultIntoTrike()
			{
				//turn on animation
				athleteAnim.Play("Trike Entry Part 1");	
			}
			
		/// <summary>
		/// Same pattern for the box cart entry: Part 1 starts at once and replaces the running
		/// clip.
		/// </summary>
		public void SomersaultIntoKart()
			{
				//turn on animation
				athleteAnim.Play("Boxcart Entry Part 1");	
			}
			
		/// <summary>
		/// Boxcart Exit is Once. When it ends, Update's refill logic picks the next clip from the
		/// flags.
		/// </summary>
		public void DiveOutOfKart()
			{
				//turn on animation
				athleteAnim.Play("Boxcart Exit");	
			}
		
		/// <summary>
		/// Jump On replaces the running clip, and nothing here queues Land On or a ride loop after
		/// it.
		/// </summary>
		public void JumpOntoSnowboard()
			{
				//turn on animation
				athleteAnim.Play("Snowboard - Jump On");	
			}
			
		/// <summary>
		/// Jump Out is Once, so Update chooses what follows once it ends.
		/// </summary>
		public void JumpOffSnowboard()
			{
				//turn on animation
				athleteAnim.Play("Snowboard - Jump Out");	
			}

		/// <summary>
		/// Landed means take-off and flight have finished. LAND and the resting pose may still be
		/// playing.
		/// </summary>
		public bool HasLandedBothFeetToBothFeet()
			{
				// Only the DIP and IN AIR clips of the two both-feet-to-both-feet hop sets are
				// tested. For example, while Jump from Both Legs to Both Legs LAND is playing, the
				// result is already true.
				if(!athleteAnim.IsPlaying("Start Standing Jumps to Both Legs DIP") &&
				   !athleteAnim.IsPlaying("Start Standing Jumps to Both Legs IN AIR") &&
				   !athleteAnim.IsPlaying("Jump from Both Legs to Both Legs DIP") &&
				   !athleteAnim.IsPlaying("Jump from Both Legs to Both Legs IN AIR")
				   )
					return true;
				else
					return false;
			}
			
		/// <summary>
		/// Falls back to the resting pose only when nothing from this hop and no resting pose is
		/// running. This way the pose never cuts off a queued landing.
		/// </summary>
		public void CheckHasHoppedFromBothFeetToBothFeet()
			{
				// Eight clips are tested, so a pending SCARED landing or an IDLE pose also blocks
				// the fallback.
				if(!athleteAnim.IsPlaying("Start Standing Jumps to Both Legs DIP") &&
				   !athleteAnim.IsPlaying("Start Standing Jumps to Both Legs IN AIR") &&
				   !athleteAnim.IsPlaying("Start Standing Jumps to Both Legs LAND") &&
				   !athleteAnim.IsPlaying("Jump from Both Legs to Both Legs DIP") &&
				   !athleteAnim.IsPlaying("Jump from Both Legs to Both Legs IN AIR") &&
				   !athleteAnim.IsPlaying("Jump from Both Legs to Both Legs LAND") &&
				   !athleteAnim.IsPlaying("Both Legs SCARED") &&
				   !athleteAnim.IsPlaying("Both Legs IDLE"))
				{
					// Play is used rather than PlayQueued because the checks above show that no
					// hop clip is running.
					athleteAnim.Play("Both Legs IDLE");
				}
			}
			
		/// <summary>
		/// Left-leg counterpart of HasLandedBothFeetToBothFeet. It covers the standing-start and
		/// later-hop clips that end on the left leg.
		/// </summary>
		public bool HasLandedBothLegsToLeftLeg()
			{
				if(!athleteAnim.IsPlaying("Start Standing Jumps to Left Leg DIP") &&
				   !athleteAnim.IsPlaying("Start Standing Jumps to Left Leg IN AIR") &&
				   !athleteAnim.IsPlaying("Jump from Both Legs to Left Leg DIP") &&
				   !athleteAnim.IsPlaying("Jump from Both Legs to Left Leg IN AIR")
				   )
					return true;
				else
					return false;
			}
			
		/// <summary>
		/// When nothing from a both-feet-to-left hop is running, the calm Left Leg IDLE pose
		/// starts, and this includes after a finished SCARED pose.
		/// </summary>
		public void CheckHasHoppedFromBothFeetToLeftFoot()
			{
				if(!athleteAnim.IsPlaying("Start Standing Jumps to Left Leg DIP") &&
				   !athleteAnim.IsPlaying("Start Standing Jumps to Left Leg IN AIR") &&
				   !athleteAnim.IsPlaying("Start Standing Jumps to Left Leg LAND") &&
				   !athleteAnim.IsPlaying("Jump from Both Legs to Left Leg DIP") &&
				   !athleteAnim.IsPlaying("Jump from Both Legs to Left Leg IN AIR") &&
				   !athleteAnim.IsPlaying("Jump from Both Legs to Left Leg LAND") &&
				   !athleteAnim.IsPlaying("Left Leg SCARED") &&
				   !athleteAnim.IsPlaying("Left Leg IDLE"))
				{
					athleteAnim.Play("Left Leg IDLE");
				}
			}
			
		/// <summary>
		/// Right-leg counterpart. It covers both the standing-start and later-hop clips that end on
		/// the right leg.
		/// </summary>
		public bool HasLandedBothLegsToRightLeg()
			{
				if(!athleteAnim.IsPlaying("Start Standing Jumps to Right Leg DIP") &&
				   !athleteAnim.IsPlaying("Start Standing Jumps to Right Leg IN AIR") &&
				   !athleteAnim.IsPlaying("Jump from Both Legs to Right Leg DIP") &&
				   !athleteAnim.IsPlaying("Jump from Both Legs to Right Leg IN AIR")
				   )
					return true;
				else
					return false;
			}
			
		/// <summary>
		/// Falls back to Right Leg IDLE once no clip from a both-feet-to-right hop and no right-leg
		/// resting pose is running.
		/// </summary>
		public void CheckHasHoppedFromBothFeetToRightFoot()
			{
				if(!athleteAnim.IsPlaying("Start Standing Jumps to Right Leg DIP") &&
				   !athleteAnim.IsPlaying("Start Standing Jumps to Right Leg IN AIR") &&
				   !athleteAnim.IsPlaying("Start Standing Jumps to Right Leg LAND") &&
				   !athleteAnim.IsPlaying("Jump from Both Legs to Right Leg DIP") &&
				   !athleteAnim.IsPlaying("Jump from Both Legs to Right Leg IN AIR") &&
				   !athleteAnim.IsPlaying("Jump from Both Legs to Right Leg LAND") &&
				   !athleteAnim.IsPlaying("Right Leg SCARED") &&
				   !athleteAnim.IsPlaying("Right Leg IDLE"))
				{
					athleteAnim.Play("Right Leg IDLE");
				}
			}
			
		/// <summary>
		/// A moveCheck of 1 ends the hop in the calm IDLE pose. Any other value ends it SCARED and
		/// sets landingScared to true. The first hop uses the standing-start clips and sets
		/// hasStartedHopScotch, so every later hop uses the leg-to-leg clips.
		/// </summary>
		public void HopFromBothFeetToBothFeet(int moveCheck)
			{
				// animation parameters: 0=both feet, 1=left leg, 2=right leg
				if(!hasStartedHopScotch)
				{
					// The first hop sets hasStartedHopScotch here, so the next both-feet hop takes
					// the else branch.
					print ("HopFromBothFeetToBothFeet: hasStartedHopScotch FALSE");
					hasStartedHopScotch = true;
					// Stop clears any queued clips from the previous hop, so the new DIP, IN AIR,
					// LAND sequence starts from a clean queue. The other hop methods call Play
					// without Stop.
					athleteAnim.Stop();		
					athleteAnim.Play("Start Standing Jumps to Both Legs DIP");	
					athleteAnim.PlayQueued("Start Standing Jumps to Both Legs IN AIR");
					athleteAnim.PlayQueued("Start Standing Jumps to Both Legs LAND");	
				}
				else
				{
					print ("HopFromBothFeetToBothFeet: hasStartedHopScotch TRUE");
					athleteAnim.Stop();		
					athleteAnim.Play("Jump from Both Legs to Both Legs DIP");	
					athleteAnim.PlayQueued("Jump from Both Legs to Both Legs IN AIR");
					athleteAnim.PlayQueued("Jump from Both Legs to Both Legs LAND");	
				}
				// PlayQueued waits for all running clips, so the resting pose starts only after
				// LAND. For example, moveCheck 0 gives DIP, IN AIR, LAND, then Both Legs SCARED.
				if(moveCheck == 1)
				{
					landingScared = false;
					athleteAnim.PlayQueued("Both Legs IDLE");
				}
				else
				{
					landingScared = true;
					athleteAnim.PlayQueued("Both Legs SCARED");
				}
			}
			
		/// <summary>
		/// Same ordering and moveCheck rule as the both-feet hop, but landing on the left leg.
		/// </summary>
		public void HopFromBothFeetToLeftFoot(int moveCheck)
			{
				// animation parameters: 0=both feet, 1=left leg, 2=right leg
				if(!hasStartedHopScotch)
				{
					// Unlike the both-feet hop, no Stop runs first, so Play replaces the running
					// layer 3 clip directly.
					hasStartedHopScotch = true;
					athleteAnim.Play("Start Standing Jumps to Left Leg DIP");	
					athleteAnim.PlayQueued("Start Standing Jumps to Left Leg IN AIR");
					athleteAnim.PlayQueued("Start Standing Jumps to Left Leg LAND");	
				}
				else
				{
					athleteAnim.Play("Jump from Both Legs to Left Leg DIP");	
					athleteAnim.PlayQueued("Jump from Both Legs to Left Leg IN AIR");
					athleteAnim.PlayQueued("Jump from Both Legs to Left Leg LAND");	
				}
				// For example, moveCheck 1 on a first hop gives the standing-start DIP, IN AIR and
				// LAND, then Left Leg IDLE, with landingScared set to false.
				if(moveCheck == 1)
				{
					landingScared = false;
					athleteAnim.PlayQueued("Left Leg IDLE");
				}
				else
				{
					landingScared = true;
					athleteAnim.PlayQueued("Left Leg SCARED");
				}
			}
			
		/// <summary>
		/// Same ordering and moveCheck rule, landing on the right leg.
		/// </summary>
		public void HopFromBothFeetToRightFoot(int moveCheck)
			{
				// animation parameters: 0=both feet, 1=left leg, 2=right leg
				if(!hasStartedHopScotch)
				{
					// The flag is set here too, so whichever of the three both-feet hops runs
					// first uses up the standing start.
					hasStartedHopScotch = true;
					athleteAnim.Play("Start Standing Jumps to Right Leg DIP");	
					athleteAnim.PlayQueued("Start Standing Jumps to Right Leg IN AIR");
					athleteAnim.PlayQueued("Start Standing Jumps to Right Leg LAND");	
				}
				else
				{
					athleteAnim.Play("Jump from Both Legs to Right Leg DIP");	
					athleteAnim.PlayQueued("Jump from Both Legs to Right Leg IN AIR");
					athleteAnim.PlayQueued("Jump from Both Legs to Right Leg LAND");	
				}
				if(moveCheck == 1)
				{
					landingScared = false;
					athleteAnim.PlayQueued("Right Leg IDLE");
				}
				else
				{
					landingScared = true;
					athleteAnim.PlayQueued("Right Leg SCARED");
				}
			}
			
		/// <summary>
		/// A hop from one leg has no standing-start variant, so only the two leg-to-leg clips are
		/// tested.
		/// </summary>
		public bool HasLandedLeftLegToBothFeet()
			{
				if(!athleteAnim.IsPlaying("Jump from Left Leg to Both Legs DIP") &&
				   !athleteAnim.IsPlaying("Jump from Left Leg to Both Legs IN AIR")
				   )
					return true;
				else
					return false;
			}
		
		
		/// <summary>
		/// Five clips block the fallback here: the three phases of this hop and both both-feet
		/// resting poses.
		/// </summary>
		public void CheckHasHoppedFromLeftFootToBothFeet()
			{
				if(!athleteAnim.IsPlaying("Jump from Left Leg to Both Legs DIP") &&
				   !athleteAnim.IsPlaying("Jump from Left Leg to Both Legs IN AIR") &&
				   !athleteAnim.IsPlaying("Jump from Left Leg to Both Legs LAND") &&
				   !athleteAnim.IsPlaying("Both Legs SCARED") &&
				   !athleteAnim.IsPlaying("Both Legs IDLE"))
				{
					athleteAnim.Play("Both Legs IDLE");
				}
			}
			
		/// <summary>
		/// Each hop queues DIP, then IN AIR, then LAND, then the resting pose. The HasLanded and
		/// CheckHasHopped methods test for these clip names, so renaming a clip here must be
		/// matched there.
		/// </summary>
		public void HopFromLeftFootToBothFeet(int moveCheck)
			{
				// animation parameters: 0=both feet, 1=left leg, 2=right leg
			
				athleteAnim.Play("Jump from Left Leg to Both Legs DIP");	
				athleteAnim.PlayQueued("Jump from Left Leg to Both Legs IN AIR");
				athleteAnim.PlayQueued("Jump from Left Leg to Both Legs LAND");	
				// A moveCheck of 1 queues the calm pose and clears landingScared. A value of 0, 2
				// or any other number queues SCARED and sets the flag.
				if(moveCheck == 1)
				{
					landingScared = false;
					athleteAnim.PlayQueued("Both Legs IDLE");
				}
				else
				{
					landingScared = true;
					athleteAnim.PlayQueued("Both Legs SCARED");
				}
			}
			
		/// <summary>
		/// Counts as landed once the left-to-left DIP and IN AIR have ended.
		/// </summary>
		public bool HasLandedLeftLegToLeftLeg()
			{
				if(!athleteAnim.IsPlaying("Jump from Left Leg to Left Leg DIP") &&
				   !athleteAnim.IsPlaying("Jump from Left Leg to Left Leg IN AIR")
				   )
					return true;
				else
					return false;
			}
		
		
		/// <summary>
		/// Restores Left Leg IDLE when neither this hop nor a left-leg resting pose is running.
		/// </summary>
		public void CheckHasHoppedFromLeftFootToLeftFoot()
			{
				if(!athleteAnim.IsPlaying("Jump from Left Leg to Left Leg DIP") &&
				   !athleteAnim.IsPlaying("Jump from Left Leg to Left Leg IN AIR") &&
				   !athleteAnim.IsPlaying("Jump from Left Leg to Left Leg LAND") &&
				   !athleteAnim.IsPlaying("Left Leg SCARED") &&
				   !athleteAnim.IsPlaying("Left Leg IDLE"))
				{
					athleteAnim.Play("Left Leg IDLE");
				}
			}
			
		/// <summary>
		/// Same queue shape as the other leg hops: DIP now, then IN AIR, LAND and the resting pose.
		/// </summary>
		public void HopFromLeftFootToLeftFoot(int moveCheck)
			{
				// animation parameters: 0=both feet, 1=left leg, 2=right leg
			
				athleteAnim.Play("Jump from Left Leg to Left Leg DIP");	
				athleteAnim.PlayQueued("Jump from Left Leg to Left Leg IN AIR");
				athleteAnim.PlayQueued("Jump from Left Leg to Left Leg LAND");	
				if(moveCheck == 1)
				{
					landingScared = false;
					athleteAnim.PlayQueued("Left Leg IDLE");
				}
				else
				{
					landingScared = true;
					athleteAnim.PlayQueued("Left Leg SCARED");
				}
			}
			
		/// <summary>
		/// Counts as landed once the left-to-right DIP and IN AIR have ended.
		/// </summary>
		public bool HasLandedLeftLegToRightLeg()
			{
				if(!athleteAnim.IsPlaying("Jump from Left Leg to Right Leg DIP") &&
				   !athleteAnim.IsPlaying("Jump from Left Leg to Right Leg IN AIR")
				   )
					return true;
				else
					return false;
			}
		
		/// <summary>
		/// Restores Right Leg IDLE when neither this hop nor a right-leg resting pose is running.
		/// </summary>
		public void CheckHasHoppedFromLeftFootToRightFoot()
			{
				if(!athleteAnim.IsPlaying("Jump from Left Leg to Right Leg DIP") &&
				   !athleteAnim.IsPlaying("Jump from Left Leg to Right Leg IN AIR") &&
				   !athleteAnim.IsPlaying("Jump from Left Leg to Right Leg LAND") &&
				   !athleteAnim.IsPlaying("Right Leg SCARED") &&
				   !athleteAnim.IsPlaying("Right Leg IDLE"))
				{
					athleteAnim.Play("Right Leg IDLE");
				}
			}
			
		/// <summary>
		/// The hop lands on the right leg, so its resting pose is one of the Right Leg clips.
		/// </summary>
		public void HopFromLeftFootToRightFoot(int moveCheck)
			{
				// animation parameters: 0=both feet, 1=left leg, 2=right leg
			
				athleteAnim.Play("Jump from Left Leg to Right Leg DIP");	
				athleteAnim.PlayQueued("Jump from Left Leg to Right Leg IN AIR");
				athleteAnim.PlayQueued("Jump from Left Leg to Right Leg LAND");	
				if(moveCheck == 1)
				{
					landingScared = false;
					athleteAnim.PlayQueued("Right Leg IDLE");
				}
				else
				{
					landingScared = true;
					athleteAnim.PlayQueued("Right Leg SCARED");
				}
			}
			
		/// <summary>
		/// Counts as landed once the right-to-both DIP and IN AIR have ended.
		/// </summary>
		public bool HasLandedRightLegToBothFeet()
			{
				if(!athleteAnim.IsPlaying("Jump from Right Leg to Both Legs DIP") &&
				   !athleteAnim.IsPlaying("Jump from Right Leg to Both Legs IN AIR")
				   )
					return true;
				else
					return false;
			}
		
		
		/// <summary>
		/// Restores Both Legs IDLE when neither this hop nor a both-legs resting pose is running.
		/// </summary>
		public void CheckHasHoppedFromRightFootToBothFeet()
			{
				if(!athleteAnim.IsPlaying("Jump from Right Leg to Both Legs DIP") &&
				   !athleteAnim.IsPlaying("Jump from Right Leg to Both Legs IN AIR") &&
				   !athleteAnim.IsPlaying("Jump from Right Leg to Both Legs LAND") &&
				   !athleteAnim.IsPlaying("Both Legs SCARED") &&
				   !athleteAnim.IsPlaying("Both Legs IDLE"))
				{
					athleteAnim.Play("Both Legs IDLE");
				}
			}
		
		/// <summary>
		/// The hop lands on both feet, so the Both Legs resting poses follow LAND.
		/// </summary>
		public void HopFromRightFootToBothFeet(int moveCheck)
			{
				// animation parameters: 0=both feet, 1=left leg, 2=right leg
			
				athleteAnim.Play("Jump from Right Leg to Both Legs DIP");	
				athleteAnim.PlayQueued("Jump from Right Leg to Both Legs IN AIR");
				athleteAnim.PlayQueued("Jump from Right Leg to Both Legs LAND");	
				if(moveCheck == 1)
				{
					landingScared = false;
					athleteAnim.PlayQueued("Both Legs IDLE");
				}
				else
				{
					landingScared = true;
					athleteAnim.PlayQueued("Both Legs SCARED");
				}
			}
			
		/// <summary>
		/// Returns true only when no leg-to-leg clip is playing, including LAND. The standing-start
		/// clips are not checked.
		/// </summary>
		public bool HasCompletedJumps()
			{
				// Twenty-seven clips are tested, all three phases of each of the nine leg-to-leg
				// hop types. Resting poses are not tested, so a running IDLE or SCARED pose still
				// counts as completed.
				if(!athleteAnim.IsPlaying("Jump from Right Leg to Left Leg DIP") &&
				   !athleteAnim.IsPlaying("Jump from Right Leg to Left Leg IN AIR") &&
				   !athleteAnim.IsPlaying("Jump from Right Leg to Left Leg LAND") &&
				   !athleteAnim.IsPlaying("Jump from Right Leg to Right Leg DIP") &&
				   !athleteAnim.IsPlaying("Jump from Right Leg to Right Leg IN AIR") &&
				   !athleteAnim.IsPlaying("Jump from Right Leg to Right Leg LAND") &&
				   !athleteAnim.IsPlaying("Jump from Right Leg to Both Legs DIP") &&
				   !athleteAnim.IsPlaying("Jump from Right Leg to Both Legs IN AIR") &&
				   !athleteAnim.IsPlaying("Jump from Right Leg to Both Legs LAND") &&
				   
				   !athleteAnim.IsPlaying("Jump from Left Leg to Left Leg DIP") &&
				   !athleteAnim.IsPlaying("Jump from Left Leg to Left Leg IN AIR") &&
				   !athleteAnim.IsPlaying("Jump from Left Leg to Left Leg LAND") &&
				   !athleteAnim.IsPlaying("Jump from Left Leg to Right Leg DIP") &&
				   !athleteAnim.IsPlaying("Jump from Left Leg to Right Leg IN AIR") &&
				   !athleteAnim.IsPlaying("Jump from Left Leg to Right Leg LAND") &&
				   !athleteAnim.IsPlaying("Jump from Left Leg to Both Legs DIP") &&
				   !athleteAnim.IsPlaying("Jump from Left Leg to Both Legs IN AIR") &&
				   !athleteAnim.IsPlaying("Jump from Left Leg to Both Legs LAND") &&
				   
				   !athleteAnim.IsPlaying("Jump from Both Legs to Right Leg DIP") &&
				   !athleteAnim.IsPlaying("Jump from Both Legs to Right Leg IN AIR") &&
				   !athleteAnim.IsPlaying("Jump from Both Legs to Right Leg LAND") &&
				   !athleteAnim.IsPlaying("Jump from Both Legs to Left Leg DIP") &&
				   !athleteAnim.IsPlaying("Jump from Both Legs to Left Leg IN AIR") &&
				   !athleteAnim.IsPlaying("Jump from Both Legs to Left Leg LAND") &&
				   !athleteAnim.IsPlaying("Jump from Both Legs to Both Legs DIP") &&
				   !athleteAnim.IsPlaying("Jump from Both Legs to Both Legs IN AIR") &&
				   !athleteAnim.IsPlaying("Jump from Both Legs to Both Legs LAND") 
				   )
					return true;
				else
					return false;
			}
			
		/// <summary>
		/// Counts as landed once the right-to-left DIP and IN AIR have ended.
		/// </summary>
		public bool HasLandedRightLegToLeftLeg()
			{
				if(!athleteAnim.IsPlaying("Jump from Right Leg to Left Leg DIP") &&
				   !athleteAnim.IsPlaying("Jump from Right Leg to Left Leg IN AIR")
				   )
					return true;
				else
					return false;
			}
		
		
		/// <summary>
		/// Restores Left Leg IDLE when neither this hop nor a left-leg resting pose is running.
		/// </summary>
		public void CheckHasHoppedFromRightFootToLeftFoot()
			{
				
				if(!athleteAnim.IsPlaying("Jump from Right Leg to Left Leg DIP") &&
				   !athleteAnim.IsPlaying("Jump from Right Leg to Left Leg IN AIR") &&
				   !athleteAnim.IsPlaying("Jump from Right Leg to Left Leg LAND") &&
				   !athleteAnim.IsPlaying("Left Leg SCARED") &&
				   !athleteAnim.IsPlaying("Left Leg IDLE"))
				{
					athleteAnim.Play("Left Leg IDLE");
				}
			}
			
		/// <summary>
		/// The hop lands on the left leg, so the Left Leg resting poses follow LAND.
		/// </summary>
		public void HopFromRightFootToLeftFoot(int moveCheck)
			{
				// animation parameters: 0=both feet, 1=left leg, 2=right leg
			
				athleteAnim.Play("Jump from Right Leg to Left Leg DIP");	
				athleteAnim.PlayQueued("Jump from Right Leg to Left Leg IN AIR");
				athleteAnim.PlayQueued("Jump from Right Leg to Left Leg LAND");	
				if(moveCheck == 1)
				{
					landingScared = false;
					athleteAnim.PlayQueued("Left Leg IDLE");
				}
				else
				{
					landingScared = true;
					athleteAnim.PlayQueued("Left Leg SCARED");
				}
			}
			
		/// <summary>
		/// Counts as landed once the right-to-right DIP and IN AIR have ended.
		/// </summary>
		public bool HasLandedRightLegToRightLeg()
			{
				if(!athleteAnim.IsPlaying("Jump from Right Leg to Right Leg DIP") &&
				   !athleteAnim.IsPlaying("Jump from Right Leg to Right Leg IN AIR")
				   )
					return true;
				else
					return false;
			}

		
		/// <summary>
		/// Restores Right Leg IDLE when neither this hop nor a right-leg resting pose is running.
		/// </summary>
		public void CheckHasHoppedFromRightFootToRightFoot()
			{
				if(!athleteAnim.IsPlaying("Jump from Right Leg to Right Leg DIP") &&
				   !athleteAnim.IsPlaying("Jump from Right Leg to Right Leg IN AIR") &&
				   !athleteAnim.IsPlaying("Jump from Right Leg to Right Leg LAND") &&
				   !athleteAnim.IsPlaying("Right Leg SCARED") &&
				   !athleteAnim.IsPlaying("Right Leg IDLE"))
				{
					athleteAnim.Play("Right Leg IDLE");
				}
			}
			
		/// <summary>
		/// Same DIP, IN AIR, LAND and resting-pose queue, staying on the right leg.
		/// </summary>
		public void HopFromRightFootToRightFoot(int moveCheck)
			{
				// animation parameters: 0=both feet, 1=left leg, 2=right leg
			
				athleteAnim.Play("Jump from Right Leg to Right Leg DIP");	
				athleteAnim.PlayQueued("Jump from Right Leg to Right Leg IN AIR");
				athleteAnim.PlayQueued("Jump from Right Leg to Right Leg LAND");	
				if(moveCheck == 1)
				{
					landingScared = false;
					athleteAnim.PlayQueued("Right Leg IDLE");
				}
				else
				{
					landingScared = true;
					athleteAnim.PlayQueued("Right Leg SCARED");
				}
			}
			
		/// <summary>
		/// Stop ends every running clip before the hurt loop starts, so the loop does not wait
		/// behind a stride or hop phase.
		/// </summary>
		public void Hit()
			{
				print ("=>hit:: OUCH GENERIC");
				athleteAnim.Stop();
				athleteAnim.Play("Ouch Generic");
			}
			
		/// <summary>
		/// A medalFinish of 0 queues the tired finish only once, guarded by setFinishAnims. A value
		/// of 1 queues a celebration on every call. Other values, such as the 100 set by
		/// StopRunningBoy, queue nothing.
		/// </summary>
		public void FinishedRace()
			{
				// For example, a medalFinish of 0 on the first call queues Tired Finish Start and
				// then the tired loop. A second call does nothing because setFinishAnims is
				// already true.
				if(medalFinish == 0)
				{			
				if(setFinishAnims == false)
					{
					setFinishAnims = true;
					// The clips are queued, so the clip that is ending runs out before the tired
					// sequence starts.
					athleteAnim.PlayQueued("Tired Finish Start");
					athleteAnim.PlayQueued("Standing Tired Finish 1");
					}
				}
				else if(medalFinish == 1)
				{
					//randomly play between two winner anims
					int randomFinish = Random.Range(0, 2);
					// Random.Range with integer bounds excludes the upper bound, so randomFinish
					// is 0 or 1 with equal odds.
					if(randomFinish == 0)
					{
						athleteAnim.PlayQueued(STANDING_CELEBRATE_FINISH_1);
					}
					else if(randomFinish == 1)
					{
						athleteAnim.PlayQueued(STANDING_CELEBRATE_FINISH_2);
					}
				}
			}
			
			
		/// <summary>
		/// The null check makes this do nothing when no Animation component is assigned.
		/// </summary>
		public void DipForFinishLine()
			{
				
				if(athleteAnim != null)
				{
					// The guard stops repeated calls from restarting the dip on every frame.
					if(!athleteAnim.IsPlaying("Dip For Finish Line"))
					{
						// Stop ends the running clip so the dip starts at once rather than after
						// the current stride.
						athleteAnim.Stop();
						athleteAnim.Play("Dip For Finish Line");
						
					}
				}
			}
			
		public void StopRunningBoy()
			{
				// Both clips are queued, so the stride in progress finishes first, then the stop,
				// then the looping celebration.
				athleteAnim.PlayQueued("Stop Running 2");
				athleteAnim.PlayQueued("Celebrate End Of Level");
				hasFinishedRace = true;
				// Setting 100 keeps FinishedRace out of both medal branches, so only the clips
				// queued here play.
				medalFinish = 100;
				// Setting isStanding to true moves Update into its standing branch. Because the
				// celebration loops, that branch does not call FinishedRace while it runs.
				isStanding = true;
			}	
			
		/// <summary>
		/// Only records which leg to take off on. Update plays the jump once the current clip ends
		/// and then resets jumpLeg to 0. A lastFoot of 1 maps to leg 1 and 0 maps to leg 2. Other
		/// values leave jumpLeg unchanged.
		/// </summary>
		public void ObstacleJump()
			{
				
				if(lastFoot == 1)
				{
					jumpLeg = 1;
				}
				else if(lastFoot == 0)
				{
					jumpLeg = 2;
				}
				if(isBeingChased == true)
				{
					// Update plays the jump only when no clip is playing, so stopping the chase
					// stride lets the jump start on the next frame.
					athleteAnim.Stop();
				}
			}
			
			/// <summary>
			/// Vault Over Obstacle starts at once and counts as a jump for the achievements, unlike
			/// the jumpLeg path in Update.
			/// </summary>
			public void ObstacleOver()
			{
				athleteAnim.Play("Vault Over Obstacle");
				isStanding = false;
				HandleJumpAchievements ();
			}
			
			/// <summary>
			/// The guard stops repeated calls from restarting the dive and from counting the same
			/// dive twice.
			/// </summary>
			public void ObstacleDive()
			{
				if(!athleteAnim.IsPlaying("Tyre Dive"))
				{
				athleteAnim.Stop();
				athleteAnim.Play("Tyre Dive");
				isStanding = false;
				HandleJumpAchievements ();
				}
			}

			/// <summary>
			/// Unlike Update's jumpLeg path, the jump starts at once without a Stop and is counted
			/// toward jump achievements.
			/// </summary>
			public void AmazonJump()
			{
				athleteAnim.Play(JUMP_AMAZON);
				//now randomly pickk from different landings
				int random = Random.Range(0, 100);
				// Random.Range(0, 100) returns 0 to 99, so values 0 to 69 pick the stumble, which
				// is 70 out of 100.
				if(random < 70)
				{
					athleteAnim.PlayQueued(LAND_FROM_JUMP_STUMBLE);
				}
				else
				{
					athleteAnim.PlayQueued(LAND_FROM_JUMP_ROLL);
				}
				isStanding = false;
				HandleJumpAchievements ();
			}
			
		/// <summary>
		/// The jump is queued behind the running clip and is not counted by HandleJumpAchievements.
		/// </summary>
		public void MightyJump()
			{
				athleteAnim.PlayQueued("Mighty Jump");
				isStanding = false;
			}
			
			/// <summary>
			/// The queue ends with one right stride. After it, Update's running branch keeps
			/// striding through SetAnim when its conditions hold.
			/// </summary>
			public void ObstacleUnder()
			{
				athleteAnim.Play("Slide Under Obstacle Start");
				athleteAnim.PlayQueued("Slide Under Obstacle Hold");
				athleteAnim.PlayQueued("Slide Under Obstacle End");
				athleteAnim.PlayQueued(RUN_1_RIGHT);
				isStanding = false;
				
			}
			/// <summary>
			/// Same mapping as ObstacleJump. Update plays the take-off and clears hurdleLeg.
			/// </summary>
			public void Hurdle()
			{
				if(lastFoot == 1)
				{
					hurdleLeg = 1;
				}
				else if(lastFoot == 0)
				{
					hurdleLeg = 2;
				}
			}
			
			/// <summary>
			/// The getSet values select the pose Update replays while nothing is playing: 1 is the
			/// standing start, 2 is the squat in the blocks, and 3 is get set. A value of 0 means
			/// running.
			/// </summary>
			public void GetSetStanding()
			{
				// In a box cart or tricycle the countdown clip is skipped, but getSet is still set
				// to 1.
				if(!isBoxCartSituation && !isTricycleSituation)
				{
					athleteAnim.Play("321 GO for Boy");
				}
				getSet = 1;
				isStanding = false;
			}
			
			/// <summary>
			/// Plays both halves of the crouch in one call. With getSet at 3, Update replays Get
			/// Set once this queue ends.
			/// </summary>
			public void OnYourMarksAndGetSet()
			{
				//animation to crouch down in blocks
				athleteAnim.Play(STANDING_IDLE_TO_SQUAT);
				athleteAnim.PlayQueued("Squat in Sprint Blocks");
				athleteAnim.PlayQueued("Squat to Get Set");
				athleteAnim.PlayQueued("Get Set");
				getSet = 3;
				isStanding = false;
				isOutOfBlocks = false;
				// Clearing hurdleLeg drops a pending take-off so it cannot fire from the blocks.
				hurdleLeg = 0;
			}
			/// <summary>
			/// Crouch only. With getSet at 2, Update replays the squat until GetSet or Go is
			/// called.
			/// </summary>
			public void OnYourMarks()
			{
				//animation to crouch down in blocks
				athleteAnim.Play(STANDING_IDLE_TO_SQUAT);
				athleteAnim.PlayQueued("Squat in Sprint Blocks");
				getSet = 2;
				isStanding = false;
				isOutOfBlocks = false;
				hurdleLeg = 0;
			}
			
			/// <summary>
			/// Continues from the squat. This method and OnYourMarks split the chain that
			/// OnYourMarksAndGetSet plays in one call.
			/// </summary>
			public void GetSet()
			{
				//animation to crouch down in blocks
				athleteAnim.Play("Squat to Get Set");
				athleteAnim.PlayQueued("Get Set");
				getSet = 3;
				isStanding = false;
				isOutOfBlocks = false;
				hurdleLeg = 0;
			}
			
			/// <summary>
			/// A lastFoot of 0 makes the next SetAnim stride a right one, and a lastSpeed of 1
			/// stops SetAnim from inserting Go Part 2.
			/// </summary>
			public void GoFromLandingFromLog()
			{	
				athleteAnim.Play(RUN_1_LEFT);
				lastFoot = 0;
				lastSpeed = 1;
				isStanding = false;
			}
			
			/// <summary>
			/// In a vehicle situation this starts the looping ride clip; otherwise the two-part
			/// standing start runs. Setting getSet to 0 and lastSpeed to 1 hands control to
			/// SetAnim's strides after the clip ends.
			/// </summary>
			public void GoStandingStart()
			{
				if(isBoxCartSituation)
				{
					athleteAnim.Play("Cart Ride");	
				}
				else if(isTricycleSituation)
				{
					athleteAnim.Play("Tricycle Ride");	
				}
				else
				{
					athleteAnim.Play("Standing Start Boy Part 1");	
					athleteAnim.PlayQueued("Standing Start Boy Part 2");	
				}
				getSet = 0;
				lastFoot = 0;
				lastSpeed = 1;
				isStanding = false;
			}
			/// <summary>
			/// Same state reset as GoStandingStart, but starting with a scared look-forward stride.
			/// </summary>
			public void GoRunningScaredStart()
			{
				athleteAnim.Play(RUNNING_SCARED_LOOK_FORWARD);
				getSet = 0;
				lastFoot = 0;
				lastSpeed = 1;
				isStanding = false;
			}
			
			/// <summary>
			/// isOutOfBlocks makes the start fire only once. OnYourMarks, OnYourMarksAndGetSet and
			/// GetSet clear it again.
			/// </summary>
			public void Go()
			{
				if(isOutOfBlocks == false)
				{
					athleteAnim.Play("Go Part 1");	
					// Part 2 is queued so it follows Part 1. After that, Update's getSet 0 branch
					// takes over with strides.
					athleteAnim.PlayQueued(GO_PART_2);	
				getSet = 0;
				lastFoot = 0;
				lastSpeed = 1;
				isStanding = false;
					isOutOfBlocks = true;
				}
			}
			
			/// <summary>
			/// The first call plays the start clip and queues the loop. Later calls restart a loop
			/// only after every mudslide clip has ended, so a loop is never cut off partway.
			/// </summary>
			public void Mudslide(bool isMiddleLoop)
			{
				if(!isMudslide)
				{
					athleteAnim.Play("Mudslide Start");	
					athleteAnim.PlayQueued("Mudslide Loop");
					isMudslide = true;
					// Setting isStanding to true routes Update into the standing branch, where
					// isMudslide plays nothing, so only Mudslide calls drive the clips.
					isStanding = true;
				}
				else
				{
					// A loop starts only when none of these three clips is running.
					if(!athleteAnim.IsPlaying("Mudslide Start")
					   && !athleteAnim.IsPlaying("Mudslide Loop")
					   && !athleteAnim.IsPlaying("Mudslide Loop V2"))
					{
						if(isMiddleLoop)
						{
					athleteAnim.Play("Mudslide Loop V2");
						}
						else
						{
							athleteAnim.Play("Mudslide Loop");
						}
					}
				}
			}
			
			/// <summary>
			/// Clearing both flags returns Update to its running branch once Mudslide End finishes.
			/// </summary>
			public void MudslideEnd()
			{
				isMudslide = false;
				isStanding = false;
				athleteAnim.Play("Mudslide End");
			}
			
			public void StandPodium()
			{
				//check if received medal
				print ("=>StandPodium");
				// Standing Idle Boy is Once, so in the non-medal case Update calls StandPodium
				// again each time it ends while isPodium stays set. The celebrations loop and are
				// not re-rolled.
				if(medalFinish == 1)
				{
					//randomly play between two winner anims
					int randomFinish = Random.Range(0, 2);
					if(randomFinish == 0)
					{
						athleteAnim.Stop();
						athleteAnim.Play(STANDING_CELEBRATE_FINISH_1);
					}
					else if(randomFinish == 1)
					{
						athleteAnim.Stop();
						athleteAnim.Play(STANDING_CELEBRATE_FINISH_2);
					}
				}
				else
				{
					athleteAnim.Stop();
					athleteAnim.Play(STANDING_IDLE_BOY);
				}
				isStanding = true;
				isPodium = true;
			}
			
			/// <summary>
			/// Only num values 0 to 3 pick a clip. Any other value only stops animation and sets
			/// the flags.
			/// </summary>
			public void StandTrack(int num)
			{
				// Stop clears the running clip so the chosen idle starts at once.
				athleteAnim.Stop();
				if(num == 0)
				{
					athleteAnim.Play("Idle 3");
				}
				else if(num == 1)
				{
					athleteAnim.Play("Idle 4");
				}
				else if(num == 2)
				{
					athleteAnim.Play("Idle 5");
				}
				else if(num == 3)
				{
					//randomly play between three idles
					int randomIdle = Random.Range(0, 3);
					// randomIdle is 0, 1 or 2. Because Stop has just run, a queued 6b or 6c has
					// nothing ahead of it and starts straight away. Each time the idle ends,
					// Update calls this again with the same index, and for 3 the roll happens
					// again.
					if(randomIdle == 0)
					{
						athleteAnim.Play("Idle 6a");
					}
					else if(randomIdle == 1)
					{
						athleteAnim.PlayQueued("Idle 6b");
					}
					else if(randomIdle == 2)
					{
						athleteAnim.PlayQueued("Idle 6c");
					}
				}
				isStanding = true;
				inTrackRace = true;
			}
			
			/// <summary>
			/// Standing Idle Boy is Once, so when it ends Update's standing branch picks the next
			/// pose from the flags.
			/// </summary>
			public void Stand()
			{
				athleteAnim.Play(STANDING_IDLE_BOY);
				isStanding = true;
			}
			
			/// <summary>
			/// isLongJump makes Update replay Long Jump Hold once the take-off ends, provided
			/// isStanding is false.
			/// </summary>
			public void LongJumpTakeOff()
			{
				athleteAnim.Stop();
				athleteAnim.Play("Long Jump Take Off");
				currentAnim = 0;
				isLongJump = true;
			}
			
			/// <summary>
			/// With currentAnim at 0, if Update's running branch follows the landing, SetAnim
			/// receives 0 and plays the halt sequence.
			/// </summary>
			public void LongJumpLanded()
			{
				athleteAnim.Stop();
				athleteAnim.Play("Long Jump Landing");
				currentAnim = 0;
				isLongJump = false;
			}
			
			/// <summary>
			/// Any other lastFoot value leaves balanceLeg unchanged.
			/// </summary>
			public void StartBalancing()
			{
				if(lastFoot == 0)
				{
					balanceLeg = 0;
				}
				else if(lastFoot == 1)
				{
					balanceLeg = 1;
				}
			}

		/// <summary>
		/// Stop clears the poised idle or landing so the lead-in starts at once.
		/// </summary>
		public void JumpToStonePart1()
		{
			athleteAnim.Stop ();
			athleteAnim.Play ("Stepping Stone Lead in to Jump");
			isSteppingStones = true;
			steppingStoneJumpCompleted = false;
		}

			
			/// <summary>
			/// Plays one stride at speed tier num, where 0 is stopped and 1 to 5 are the run tiers.
			/// Each call alternates feet: lastFoot 0 plays the Right clip and sets it to 1, and
			/// lastFoot 1 plays the Left clip and sets it to 0. Update calls this again each time
			/// the stride clip ends.
			/// </summary>
			public void SetAnim(int num)
			{
				
				
				// Any run tier marks the runner as moving, which keeps Update in its running
				// branch.
				if(num != 0)
				{
					isStanding = false;
				}
				
				if(num == 0)
				{
					// comeToHalt makes the stop sequence play once. After that, calls only keep
					// the right idle looping.
					if(comeToHalt == false)
					{
						
						// A lastFoot of 1 means a right stride just ended, so stopping begins at
						// once. Otherwise one right stride plays first so the stop clip starts
						// from the same foot.
						if(lastFoot == 1)
						{
							athleteAnim.Play(STOP_RUNNING);
							athleteAnim.PlayQueued(STANDING_IDLE_BOY);
						}
						else if(lastFoot == 0)
						{
							// For example, after a left stride lastFoot is 0, so the halt plays
							// Run 1 Right, then Stop Running, then Standing Idle Boy.
							athleteAnim.Play(RUN_1_RIGHT);
							athleteAnim.PlayQueued(STOP_RUNNING);
							athleteAnim.PlayQueued(STANDING_IDLE_BOY);
						}
						comeToHalt = true;
					}
					else
					{
						//now let us play different idle anims depending on whether he had finished race
						if(isLongJumpLanded == 1)
						{
							// The IsPlaying guards stop repeated calls from restarting the pose on
							// every frame that tier 0 is sent.
							if(!athleteAnim.IsPlaying(STANDING_CELEBRATE_FINISH_2))
							{	
							athleteAnim.Play(STANDING_CELEBRATE_FINISH_2);
							}
						}
						else if(isLongJumpLanded == 2)
						{
							if(!athleteAnim.IsPlaying("Standing Tired Finish 1"))
							{	
								athleteAnim.Play("Standing Tired Finish 1");
							}
						}
						else
						{	
							if(!athleteAnim.IsPlaying(STANDING_IDLE_BOY))
							{
							athleteAnim.Play(STANDING_IDLE_BOY);
							}
						}
					}
					// Resetting both fields means the next run tier plays Go Part 2 and then
					// starts striding from the right foot.
					lastFoot = 0;
					lastSpeed = num;
				}
				else if(num == 1)
				{
					comeToHalt = false;
					// Starting from a standstill always plays the second half of the start.
					// lastSpeed is updated only here, so the strides resume on the next call.
					if(lastSpeed == 0)
					{
						athleteAnim.Stop();
						athleteAnim.Play(GO_PART_2);
						lastSpeed = num;
					}
					else
					{
						if(lastFoot == 0)
						{
							// Speed is set back to 1 on each stride, so a speed changed on this
							// state elsewhere lasts at most one stride.
							athleteAnim[RUN_1_RIGHT].speed = 1.0f;
							athleteAnim.Play(RUN_1_RIGHT);
							lastFoot = 1;
							
						}
						else if(lastFoot == 1)
						{
							athleteAnim[RUN_1_LEFT].speed = 1.0f;
							athleteAnim.Play(RUN_1_LEFT);
							lastFoot = 0;
						}
					}
				}
				else if(num == 2)
				{
					comeToHalt = false;
					if(lastSpeed == 0)
					{
						athleteAnim.Stop();
						athleteAnim.Play(GO_PART_2);
						lastSpeed = num;
					}
					else
					{
						// For example, at tier 2 with lastFoot 0 this plays Run 2 Right and sets
						// lastFoot to 1. The next call plays Run 2 Left and sets it back to 0.
						if(lastFoot == 0)
						{
							athleteAnim[RUN_2_RIGHT].speed = 1.0f;
							athleteAnim.Play(RUN_2_RIGHT);
							lastFoot = 1;
							
						}
						else if(lastFoot == 1)
						{
							athleteAnim[RUN_2_LEFT].speed = 1.0f;
							athleteAnim.Play(RUN_2_LEFT);
							lastFoot = 0;
						}
					}
				}
				else if(num == 3)
				{
					comeToHalt = false;
					if(lastSpeed == 0)
					{
						athleteAnim.Stop();
						athleteAnim.Play(GO_PART_2);
						lastSpeed = num;
					}
					else
					{
						// While chased, the look-about plays, then 1 or 2 look-forward strides,
						// because Random.Range(1, 3) returns 1 or 2, and the cycle repeats.
						// lastFoot is forced to 0 because these clips do not alternate feet.
						if(isBeingChased)
						{
							// Trace: a count of 0 plays the look-about and sets the count to, say,
							// 2. The next two calls play look-forward and bring it to 1, then 0.
							// The call after that looks about again.
							if(chaseAnimCount == 0)
							{
								athleteAnim[RUNNING_SCARED_LOOK_ABOUT].speed = 1.0f;
								athleteAnim.Play(RUNNING_SCARED_LOOK_ABOUT);
								chaseAnimCount = Random.Range(1, 3);
							}
							else
							{
								chaseAnimCount--;
								athleteAnim[RUNNING_SCARED_LOOK_FORWARD].speed = 1.0f;
								athleteAnim.Play(RUNNING_SCARED_LOOK_FORWARD);
							}
							lastFoot = 0;
						}
						else if(lastFoot == 0)
						{
							athleteAnim[RUN_3_RIGHT].speed = 1.0f;
							athleteAnim.Play(RUN_3_RIGHT);
							lastFoot = 1;
						}
						else if(lastFoot == 1)
						{
							athleteAnim[RUN_3_LEFT].speed = 1.0f;
							athleteAnim.Play(RUN_3_LEFT);
							lastFoot = 0;
						}
					}
				}
				else if(num == 4)
				{
					comeToHalt = false;
					if(lastSpeed == 0)
					{
						athleteAnim.Stop();
						athleteAnim.Play(GO_PART_2);
						lastSpeed = num;
					}
					else
					{
						// Tier 4 uses the same chase cycle as tier 3, so chaseAnimCount carries
						// over when the tier changes between the two.
						if(isBeingChased)
						{
							if(chaseAnimCount == 0)
							{
								athleteAnim[RUNNING_SCARED_LOOK_ABOUT].speed = 1.0f;
								athleteAnim.Play(RUNNING_SCARED_LOOK_ABOUT);
								chaseAnimCount = Random.Range(1, 3);
							}
							else
							{
								chaseAnimCount--;
								athleteAnim[RUNNING_SCARED_LOOK_FORWARD].speed = 1.0f;
								athleteAnim.Play(RUNNING_SCARED_LOOK_FORWARD);
							}
							lastFoot = 0;
						}
						else if(lastFoot == 0)
						{
							athleteAnim[RUN_4_RIGHT].speed = 1.0f;
							athleteAnim.Play(RUN_4_RIGHT);
							lastFoot = 1;
						}
						else if(lastFoot == 1)
						{
							athleteAnim[RUN_4_LEFT].speed = 1.0f;
							athleteAnim.Play(RUN_4_LEFT);
							lastFoot = 0;
						}
					}
				}
				else if(num == 5)
				{
					
					comeToHalt = false;
					if(lastSpeed == 0)
					{
						athleteAnim.Stop();
						athleteAnim.Play(GO_PART_2);
						lastSpeed = num;
					}
					else
					{
						// Chase handling at tier 5 matches tiers 3 and 4. The mighty-gym choice
						// below applies only when not chased.
						if(isBeingChased)
						{
							
							if(chaseAnimCount == 0)
							{
								athleteAnim[RUNNING_SCARED_LOOK_ABOUT].speed = 1.0f;
								athleteAnim.Play(RUNNING_SCARED_LOOK_ABOUT);
								chaseAnimCount = Random.Range(1, 3);
							}
							else
							{
								chaseAnimCount--;
								athleteAnim[RUNNING_SCARED_LOOK_FORWARD].speed = 1.0f;
								athleteAnim.Play(RUNNING_SCARED_LOOK_FORWARD);
							}
							lastFoot = 0;
						}
						else if(lastFoot == 0)
						{
							// With isMightyGymEffect set, the Run 6 clips replace Run 5, and the
							// lean flags choose a side step. Left leaning wins if both flags are
							// set.
							if(!isMightyGymEffect)
							{
							athleteAnim[RUN_5_RIGHT].speed = 1.0f;
							athleteAnim.Play(RUN_5_RIGHT);
							}
							else
							{
							if(isLeaningLeft)
							{
								athleteAnim["Run 6 Side Step to Left on Right Foot"].speed = 1.0f;
								athleteAnim.Play("Run 6 Side Step to Left on Right Foot");
							}
							else if(isLeaningRight)
							{
								athleteAnim["Run 6 Side Step to Right on Right Foot"].speed = 1.0f;
								athleteAnim.Play("Run 6 Side Step to Right on Right Foot");
								
							}
							else
							{
								athleteAnim["Run 6 Right"].speed = 1.0f;
								athleteAnim.Play("Run 6 Right");
								
							}
							}
							// lastFoot flips to 1 whichever of the four right-foot clips played.
							lastFoot = 1;
							
						}
						else if(lastFoot == 1)
						{
							if(!isMightyGymEffect)
							{
							athleteAnim[RUN_5_LEFT].speed = 1.0f;
							athleteAnim.Play(RUN_5_LEFT);
							
							}
							else
							{
							if(isLeaningLeft)
							{
								print ("=>Run 6 Side Step to Left on Left Foot");
								athleteAnim["Run 6 Side Step to Left on Left Foot"].speed = 1.0f;
								athleteAnim.Play("Run 6 Side Step to Left on Left Foot");
								
							}
							else if(isLeaningRight)
							{
								print ("=>Run 6 Side Step to Right on Left Foot");
								athleteAnim["Run 6 Side Step to Right on Left Foot"].speed = 1.0f;
								athleteAnim.Play("Run 6 Side Step to Right on Left Foot");
								
							}
							else
							{
								athleteAnim["Run 6 Left"].speed = 1.0f;
								athleteAnim.Play("Run 6 Left");
								
							}
							}
							lastFoot = 0;
						}
						
						
					}
				}
			}
			
			/// <summary>
			/// Climbing steps always runs at twice normal speed. If the stride ends on a looping
			/// hold clip, the matching Hold End plays first so the next step starts from the
			/// correct foot. When last is true, no hold is queued after the final step.
			/// </summary>
			public void TakeStepAnim(bool last)
			{
				//always play at double speed
				float speedMod = 2;
				
				// A lastFoot of 0 means the next step uses the right foot, and the left hold is
				// queued after it.
				if(lastFoot == 0)
				{
					// A running Right Hold Loop means the climber is paused mid-climb on the
					// right. Its Hold End plays first so the next step begins from a finished
					// pose.
					if(athleteAnim.IsPlaying("Run Up Steps Right Hold Loop"))
					{
						print ("=>TakeStepAnim: lastFoot[0] is playing Right Hold Loop");
						athleteAnim.Stop();
						//we're doing this because first anim in new array is Left always
						athleteAnim["Run Up Steps Right Hold End"].speed = speedMod;
						athleteAnim.Play("Run Up Steps Right Hold End");
						athleteAnim["Run Up Steps Right"].speed = speedMod;
						athleteAnim.PlayQueued("Run Up Steps Right");
						// When last is true, the queue ends on the step clip, which is Once, so
						// Update's refill logic takes over afterwards.
						if(last == false)
						{
							athleteAnim["Run Up Steps Left Hold Start"].speed = speedMod;
							athleteAnim.PlayQueued("Run Up Steps Left Hold Start");
							athleteAnim["Run Up Steps Left Hold Loop"].speed = speedMod;
							athleteAnim.PlayQueued("Run Up Steps Left Hold Loop");	
						}
						lastFoot = 1;
					}
					else
					{
						// Trace: with lastFoot 0 and no hold playing, this plays Run Up Steps
						// Right, Left Hold Start and Left Hold Loop, and sets lastFoot to 1. The
						// next call finds Left Hold Loop playing and plays Left Hold End, Run Up
						// Steps Left, Right Hold Start and Right Hold Loop, setting lastFoot to 0.
						athleteAnim.Stop();
						athleteAnim["Run Up Steps Right"].speed = speedMod;
						athleteAnim.Play("Run Up Steps Right");
						if(last == false)
						{
							athleteAnim["Run Up Steps Left Hold Start"].speed = speedMod;
							athleteAnim.PlayQueued("Run Up Steps Left Hold Start");
							athleteAnim["Run Up Steps Left Hold Loop"].speed = speedMod;
							athleteAnim.PlayQueued("Run Up Steps Left Hold Loop");	
						}
						lastFoot = 1;
					}
				}
				else if(lastFoot == 1)
				{
					if(athleteAnim.IsPlaying("Run Up Steps Left Hold Loop"))
					{
						print ("=>TakeStepAnim: lastFoot[1] is playing Left Hold Loop");
						athleteAnim.Stop();
						//we're doing this because first anim in new array is Right always
						athleteAnim["Run Up Steps Left Hold End"].speed = speedMod;
						athleteAnim.Play("Run Up Steps Left Hold End");
						athleteAnim["Run Up Steps Left"].speed = speedMod;
						athleteAnim.PlayQueued("Run Up Steps Left");
						
						if(last == false)
						{
							athleteAnim["Run Up Steps Right Hold Start"].speed = speedMod;
							athleteAnim.PlayQueued("Run Up Steps Right Hold Start");
							athleteAnim["Run Up Steps Right Hold Loop"].speed = speedMod;
							athleteAnim.PlayQueued("Run Up Steps Right Hold Loop");
						}
						lastFoot = 0;
					}
					else
					{
						athleteAnim.Stop();
						athleteAnim["Run Up Steps Left"].speed = speedMod;
						athleteAnim.Play("Run Up Steps Left");
						if(last == false)
						{
							athleteAnim["Run Up Steps Right Hold Start"].speed = speedMod;
							athleteAnim.PlayQueued("Run Up Steps Right Hold Start");
							athleteAnim["Run Up Steps Right Hold Loop"].speed = speedMod;
							athleteAnim.PlayQueued("Run Up Steps Right Hold Loop");
						}
						lastFoot = 0;
					}
				}
				
			}
			
		/// <summary>
		/// Runs each frame. An early check can restart strides, profile views roll head clips, and
		/// otherwise a new clip is chosen only when the component has finished all its playing and
		/// queued clips.
		/// </summary>
		private void Update ()
			{
				// This catches the case where the runner was left in the idle or stop clip while a
				// run speed is set, and restarts striding without waiting for those clips to end.
				// It is skipped during any pending take-off or start pose.
				if(!isStanding && !isClimbingSteps && !isConveyorBelt && hurdleLeg != 1 && hurdleLeg != 2 && jumpLeg != 1 && jumpLeg != 2 && getSet == 0)
				{
					// Only these two clips count as stuck. Any other running clip is left to
					// finish its own queue first.
					if(athleteAnim.IsPlaying(STANDING_IDLE_BOY) || athleteAnim.IsPlaying(STOP_RUNNING))
					{
						// A tier of 0 is skipped, so a stopped runner does not re-enter SetAnim
						// here on every frame.
						if(currentAnim > 0)
						{
							SetAnim(currentAnim);
						}
					}
				}
				
				// Runs before the refill check. RandomProfileAnimation itself does nothing while a
				// clip is playing.
				if(isProfile == true)
				{
					RandomProfileAnimation();
				}
				
				// Everything below runs only once the current clip and its queue have finished.
				// The Once wrap mode set in Start is what makes this happen between strides.
				if(!athleteAnim.isPlaying)
				{
					// Standing branch: the first true flag in this chain wins, so the situation
					// flags take priority over the podium, finish and track poses.
					if(isStanding)
					{
						// The branches with empty bodies, for balancing, sneaking, web trap,
						// mudslide, hop-scotch, boulder, doors and hippo, play nothing. The
						// character keeps its last pose until another method plays a clip.
						if(isBalancing)
						{
							//		set balance anims here - not used
						}
						else if(isSneaking || isWebTrap)
						{
						}
						else if(isScrambling)
						{
							// Scramble Up Mud is Once, so it repeats each time it ends while
							// isScrambling stays set.
							athleteAnim.Play("Scramble Up Mud");
						}
						else if(isMudslide || isHopScotch || isCrushedByBoulder)
						{
						}
						else if(isLiftingDoor)
						{
						}
						else if(isSlidingDoor)
						{
						}
						else if(isSteppingStones)
						{
							// The poised idle waits until the current stone jump is marked
							// complete. JumpToStonePart1 clears that flag.
							if(steppingStoneJumpCompleted)
							{
								// The poised idle is Once and repeats after each end while the
								// flag stays true.
								athleteAnim.Play("Stepping Stone Poised Idle");
							}
							
						}
						else if(isHippoBounce)
						{
							
						}
						else if(isPodium == true)
						{
							// isPodium is checked before hasFinishedRace, so a runner on the
							// podium never reaches FinishedRace here.
							StandPodium();
						}
						else if(hasFinishedRace == true)
						{
							FinishedRace();
						}
						else if(inTrackRace == true)
						{
							// Track race idles repeat through StandTrack each time one ends.
							StandTrack(startingAnimIndex);
						}
						else
						{
							// In the locker room nothing is played, so the character stays still.
							if(!inLockerRoom)
							{
							athleteAnim.Play(STANDING_IDLE_BOY);
							}
						}
					}
					else
					{
						// During a tricycle situation the running branch plays nothing, so the
						// looping ride clips run until another call replaces them.
						if(isTricycleSituation)
						{
						}
						else
						{							
						if(isShoulderBarge)
						{
							// A lastFoot of 0 barges with the left shoulder and 1 with the right.
							// With any other value the flag stays set and no barge plays.
							if(lastFoot == 0)
							{
								athleteAnim.Play(RUNNING_SHOULDER_BARGE_LEFT_SHOULDER_DOWN);
								// The barge clip is queued twice after Play, so it plays back to
								// back before normal running resumes.
								athleteAnim.PlayQueued(RUNNING_SHOULDER_BARGE_LEFT_SHOULDER_DOWN);
								isShoulderBarge = false;
							}
							else if(lastFoot == 1)
							{
								athleteAnim.Play(RUNNING_SHOULDER_BARGE_RIGHT_SHOULDER_DOWN);
								athleteAnim.PlayQueued(RUNNING_SHOULDER_BARGE_RIGHT_SHOULDER_DOWN);
								isShoulderBarge = false;
							}
						}
						else if(isClimbingSteps)
						{
							//nothing to do here
						}
						else if(isLongJump)
						{
							// The hold check comes before the pending hurdle and jump legs, so
							// those wait until isLongJump is cleared.
							athleteAnim.Play("Long Jump Hold");
							
						}
						else if(hurdleLeg  == 1)
						{
							//take off on left leg anim
							hurdleLeg = 0;
							athleteAnim.Stop();
							athleteAnim.Play("Hurdle Take Off Left Leg");
							// After a left take-off lastFoot is 1, so the next SetAnim stride is
							// the Left clip.
							lastFoot = 1;
							// Hurdle take-offs count toward jump achievements, but the jumpLeg
							// branches below do not call HandleJumpAchievements.
							HandleJumpAchievements ();
							
						}
						else if(hurdleLeg == 2)
						{
							//take off on right leg anim
							hurdleLeg = 0;
							athleteAnim.Stop();
							athleteAnim.Play("Hurdle Take Off Right Leg");
							// A right take-off leaves lastFoot at 0, so the next stride is the
							// Right clip.
							lastFoot = 0;
							HandleJumpAchievements ();
						}
						else if(jumpLeg == 1)
						{
							//jump on left leg
							jumpLeg = 0;
							athleteAnim.Stop();
							athleteAnim.Play(JUMP_AMAZON);
							// The value falls between 0 and 99, so the stumble landing plays 70%
							// of the time and the roll 30%.
							int random = Random.Range(0, 100);	
							if(random < 70)
							{
								athleteAnim.PlayQueued(LAND_FROM_JUMP_STUMBLE);
							}
							else
							{
								athleteAnim.PlayQueued(LAND_FROM_JUMP_ROLL);
							}
							// A lastFoot of 0 after landing means striding resumes on the right
							// foot.
							lastFoot = 0;
						}
						else if(jumpLeg == 2)
						{
							//jump on right leg
							
							jumpLeg = 0;
							athleteAnim.Stop();
							
							// Jump leg 2 inserts one right stride before the jump. The landing
							// names used here are the same strings as the LAND_FROM_JUMP
							// constants.
							athleteAnim.Play(RUN_5_RIGHT);
							athleteAnim.PlayQueued(JUMP_AMAZON);
							//now queue up landing
							int random2 = Random.Range(0, 100);
							if(random2 < 70)
							{
								athleteAnim.PlayQueued("Land from Jump Stumble");
							}
							else
							{
								athleteAnim.PlayQueued("Land from Jump Roll");
							}
							lastFoot = 0;
						}
						
						else if(getSet == 0)
						{
							if(!isBoxCartSituation && !isTricycleSituation && !isProfile)
							{
							// This is the call that chains strides: each Once stride ends, nothing
							// is playing, and SetAnim starts the next one at the current tier.
							SetAnim(currentAnim);
							}
							else if(isProfile == true)
							{
								RandomProfileAnimation();
							}
							
						}
						else if(getSet == 1)
						{
							if(!isBoxCartSituation && !isTricycleSituation)
							{
							// A getSet of 1 to 3 replays its start pose each time it ends, which
							// holds the runner in position. In vehicle situations nothing plays.
							athleteAnim.Play("Standing Start Boy");
							}
						}
						else if(getSet == 2)
						{
							if(!isBoxCartSituation && !isTricycleSituation)
							{
							athleteAnim.Play("Squat in Sprint Blocks");
							}
						}
						else if(getSet == 3)
						{
							if(!isBoxCartSituation && !isTricycleSituation)
							{
							athleteAnim.Play("Get Set");
							}
						}
						}
					}
				}
			}
			
		/// <summary>
		/// Picks a head clip from 7 options and queues a body clip from the first 3 idle clips. It
		/// does nothing while any clip is still playing. randomBody is always 0 to 2, so the
		/// default branch never runs.
		/// </summary>
		void 	RandomProfileAnimation()
		{
			if(!athleteAnim.isPlaying)
			{
				// Integer Random.Range excludes the upper bound, so randomHead is 0 to 6 and
				// randomBody is 0 to 2.
				int randomHead = Random.Range(0, 7);
				int randomBody = Random.Range(0, 3);
				
				string headAnim;
				switch(randomHead)
				{
				case 0:
					headAnim = UI_HEAD_IDLE_1A;
					break;
				case 1:
					headAnim = UI_HEAD_IDLE_1B;
					break;
				case 2:
					headAnim = UI_HEAD_IDLE_1C;
					break;
				case 3:
					headAnim = UI_HEAD_BLINKY;
					break;
				case 4:
					headAnim = UI_HEAD_GAZER;
					break;
				case 5:
					headAnim = UI_HEAD_JOKER;
					break;
				case 6:
					headAnim = UI_HEAD_THINKER;
					break;
				default:
					headAnim = UI_HEAD_IDLE_1A;
					break;
				}
				
				string bodyAnim;
				switch(randomBody)
				{
				
				case 0:
					bodyAnim = UI_HEAD_IDLE_1A;
					break;
				case 1:
					bodyAnim = UI_HEAD_IDLE_1B;
					break;
				case 2:
					bodyAnim = UI_HEAD_IDLE_1C;
					break;
				default:
					bodyAnim = STANDING_IDLE_BOY;
					break;
				}
				
				//play animations
				athleteAnim.Play(headAnim);
				// The body clip is queued, so it waits for the head clip. For example, randomHead
				// 4 and randomBody 1 play Gazer, then Idle1b. Once both end, the next frame rolls
				// a new pair.
				athleteAnim.PlayQueued(bodyAnim);
			}
		}
	}
