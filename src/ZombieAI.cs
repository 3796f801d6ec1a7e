/*
 * Drives one zombie each frame: after a one-second settle it either plays out a hit or grab
 * reaction, or steers the animated body by one of six movement modes toward waypoints or a chase
 * target. Forward motion comes from translating animGO by speed, and speed is set whenever a new
 * walk clip starts, so the body moves in steps tied to the animation clips. It shares animStatus,
 * awareStatus and currentAwareStage with ZombieAnimation: MakeAware raises awareness stage by
 * stage until it forces a chase, and CheckAwareness lowers it once a two-second countdown runs
 * out. All per-frame logic is gated on gameData and its fadeOutShamenState.
 */
using UnityEngine;

public class ZombieAI : MonoBehaviour
{
	public GameData gameData;
	
	public int moveStatus = 0; // 0 - Walk along waypoints, 1 - Walk waypoints loop, 2 - Walk waypoint back & forth, 3 - chase, 4 - Static, 5 - Sneak
	/// <summary>
	/// Written back into moveStatus when the target gets farther than 30 units, ending a chase.
	/// </summary>
	public int origMoveStatus;
	/// <summary>
	/// Written back into zombieAnim.animStatus at the same moment as origMoveStatus.
	/// </summary>
	public int origAnimStatus;

	public int tileId;
	/// <summary>
	/// When true, the knock-back from HitByPlayer starts 1.55 times faster.
	/// </summary>
	public bool isObstacle = false;
	
	public ParticleSystem hitPS;
	public ParticleSystem hit2PS;
	
	public ParticleSystem electricityBodyPS;
	public ParticleSystem electricityHeadPS;
	
	public WayPointsFollow zombieWP;
	public ZombieAnimation zombieAnim;
	
	private Animation zombieAnimAnimation;
	
	/// <summary>
	/// Its velocity is zeroed every frame while the zombie holds a grab (chaseStatus 3).
	/// </summary>
	public Rigidbody animRB;
	public GameObject animGO;
	
	private Transform animGOTransform;
	
	private Vector3 walkVector;
	
	/// <summary>
	/// Path of waypoints the zombie heads along in chaseStatus 1 before turning straight at the
	/// target.
	/// </summary>
	public WayPointsFollow trackWayPoint;
	
	public float stepDist;
	/// <summary>
	/// Walk gait cycles 0 to 3 (move and hold for each foot); chase gait alternates 1 and 2.
	/// </summary>
	public int lastFoot;
	
	public GameObject targetGO;
	private Transform targetGOTransform;
	
	/// <summary>
	/// Index into zombieWP.waypoints of the waypoint being steered toward.
	/// </summary>
	public int currentWP;
	/// <summary>
	/// Taken from zombieWP.waypoints.Length in Reset; steering stops once currentWP reaches it in
	/// path mode.
	/// </summary>
	public int maxWP;
	/// <summary>
	/// Ping-pong direction: 0 walks to higher indices, 1 walks back to lower ones.
	/// </summary>
	public int directionWP;
	
	public float distanceToWP;
	private Quaternion rotation;
	private Quaternion newRotation;
	
	public const int WALKING_WP_PATH = 0;
	public const int WALKING_WP_LOOP = 1;
	public const int WALKING_WP_PINGPONG = 2;
	public const int WALKING_CHASE = 3;
	public const int WALKING_STATIC = 4;
	public const int WALKING_SNEAK = 5;
	
	public bool targetSet = false;
	
	public int chaseStatus = 0;
	// 0- not chasing
	// 1 - turn to path gray
	// 2 - chasing
	// 3 - grab, return to wp
	
	private float distanceToTarget;
	
	/// <summary>
	/// Update does nothing else until this has accumulated one second.
	/// </summary>
	public float settleTime = 0.0f;
	
	private float speed;
	/// <summary>
	/// Reset overwrites this with 2 regardless of any value set beforehand.
	/// </summary>
	public float walkChaseSpeed;
	private float walkSpeed;
	
	/// <summary>
	/// GrabAtPlayer uses 10 to 12: 10 starts the lunge, 11 decelerates it, 12 waits one second
	/// before returning to 0.
	/// </summary>
	public int hitByPlayerState = 0; // 0 - ready, 1 - when hit, 2 - after hit, 3 - end of hit
	
	public bool isActive;
	
	/// <summary>
	/// Measures the one-second wait in hitByPlayerState 12.
	/// </summary>
	private float hitWaitElapsedTime;
	
	private const string IDLE_1 = "Idle 1";
	private const string IDLE_2 = "Idle 2";
	private const string ZOMBIE_WALK_MOVE_LEFT = "Zombie Walk Move Left";
	private const string ZOMBIE_WALK_HOLD_LEFT = "Zombie Walk Hold Left";
	private const string ZOMBIE_WALK_MOVE_RIGHT = "Zombie Walk Move Right";
	private const string ZOMBIE_WALK_HOLD_RIGHT = "Zombie Walk Hold Right";
	private const string ZOMBIE_WALK_2_MOVE_LEFT = "Zombie Walk 2 Move Left";
	private const string ZOMBIE_WALK_2_MOVE_RIGHT = "Zombie Walk 2 Move Right";
	private const string ZOMBIE_GRAB_AT_PLAYER_WALK_2_MOVE_LEFT = "Zombie Grab at Player Walk 2 Move Left";
	private const string ZOMBIE_GRAB_AT_PLAYER_WALK_2_MOVE_RIGHT = "Zombie Grab at Player Walk 2 Move Right";
	private const string ZOMBIE_GRAB_AT_PLAYER_FROM_IDLE_1 = "Zombie Grab at Player from Idle 1";
	private const string ZOMBIE_BARGE_SPIN_LEFT = "Zombie Barge Spin Left";
	private const string ZOMBIE_BARGE_SPIN_RIGHT = "Zombie Barge Spin Right";
	
	private const string AWARE_LEFT_STAGE_1_START = "Aware Left stage 1 Start";
	private const string AWARE_LEFT_STAGE_1_HOLD = "Aware Left stage 1 Hold";
	private const string AWARE_LEFT_STAGE_1_END = "Aware Left stage 1 End";
	
	private const string AWARE_LEFT_STAGE_2_START = "Aware Left stage 2 Start";
	private const string AWARE_LEFT_STAGE_2_HOLD = "Aware Left stage 2 Hold";
	private const string AWARE_LEFT_STAGE_2_END = "Aware Left stage 2 End";
	
	private const string AWARE_RIGHT_STAGE_1_START = "Aware Right stage 1 Start";
	private const string AWARE_RIGHT_STAGE_1_HOLD = "Aware Right stage 1 Hold";
	private const string AWARE_RIGHT_STAGE_1_END = "Aware Right stage 1 End";
	
	private const string AWARE_RIGHT_STAGE_2_START = "Aware Right stage 2 Start";
	private const string AWARE_RIGHT_STAGE_2_HOLD = "Aware Right stage 2 Hold";
	private const string AWARE_RIGHT_STAGE_2_END = "Aware Right stage 2 End";
	
	
	/// <summary>
	/// Countdown refilled to 2 seconds by each MakeAware step and drained by CheckAwareness.
	/// </summary>
	public float elapsedTimeNotAware;
		
	/// <summary>
	/// Caches the body transform and the Animation component that the other methods read every
	/// frame.
	/// </summary>
	void Awake()
	{
		animGOTransform = animGO.transform;
		zombieAnimAnimation = zombieAnim.anim;
	}
	
	void Start () 
	{
		Reset();
	}
	
	/// <summary>
	/// Returns the zombie to its starting state; maxWP is only refreshed when zombieWP is assigned,
	/// and the electricity effects play only while animStatus is ELECTROCUTED.
	/// </summary>
	public void Reset()
	{
		lastFoot = 1;
		
		zombieAnim.StartWalking();
		
		currentWP = 0;
		directionWP = 0;
		
		if(zombieWP != null)
		{
			maxWP = zombieWP.waypoints.Length;
		}
		
		settleTime = 0;
		speed = 0;
		
		walkSpeed = 1.0f;
		walkChaseSpeed = 2;
		
		hitByPlayerState = 0;
		
		isActive = true;
		
		chaseStatus = 0;
		
		zombieAnim.awareStatus = 0;
		zombieAnim.currentAwareStage = 0;
		
		if(electricityBodyPS != null)
		{
			if(zombieAnim.animStatus == ZombieAnimation.ELECTROCUTED)
			{
				electricityBodyPS.Play();
				electricityHeadPS.Play();
			}
			else
			{
				electricityBodyPS.Stop();
				electricityHeadPS.Stop();
			}
		}
		
	}
	
	/// <summary>
	/// Lowers awareness only while no aware clip of either stage is playing and the countdown has
	/// run out. The decrement happens first and the branches then act on the new value, so stage 4
	/// ends at 2 with awareStatus 10, stage 3 at 1 with awareStatus 4, and stage 2 or 1 at 0. The
	/// countdown is not refilled here, so each further qualifying frame drops another step.
	/// </summary>
	public void CheckAwareness()
	{
		if(zombieAnim.currentAwareStage > 0 &&
			!zombieAnimAnimation.IsPlaying(AWARE_LEFT_STAGE_1_START) &&
			!zombieAnimAnimation.IsPlaying(AWARE_LEFT_STAGE_1_HOLD) &&
			!zombieAnimAnimation.IsPlaying(AWARE_LEFT_STAGE_1_END) &&
			!zombieAnimAnimation.IsPlaying(AWARE_RIGHT_STAGE_1_START) &&
			!zombieAnimAnimation.IsPlaying(AWARE_RIGHT_STAGE_1_HOLD) &&
			!zombieAnimAnimation.IsPlaying(AWARE_RIGHT_STAGE_1_END) &&
			!zombieAnimAnimation.IsPlaying(AWARE_LEFT_STAGE_2_START) &&
			!zombieAnimAnimation.IsPlaying(AWARE_LEFT_STAGE_2_HOLD) &&
			!zombieAnimAnimation.IsPlaying(AWARE_LEFT_STAGE_2_END) &&
			!zombieAnimAnimation.IsPlaying(AWARE_RIGHT_STAGE_2_START) &&
			!zombieAnimAnimation.IsPlaying(AWARE_RIGHT_STAGE_2_HOLD) &&
			!zombieAnimAnimation.IsPlaying(AWARE_RIGHT_STAGE_2_END)
			)
		{
			elapsedTimeNotAware -= Time.deltaTime;
			
			if(elapsedTimeNotAware <= 0)
			{
				zombieAnim.currentAwareStage--;
				
				if(zombieAnim.currentAwareStage == 0)
				{
					zombieAnim.currentAwareStage = 0;
					zombieAnim.awareStatus = 0;
				}
				else if(zombieAnim.currentAwareStage == 1)
				{
					zombieAnim.currentAwareStage = 0;
					zombieAnim.awareStatus = 0;
				}
				else if(zombieAnim.currentAwareStage == 2)
				{
					zombieAnim.currentAwareStage = 1;
					zombieAnim.awareStatus = 4;
				}
				else if(zombieAnim.currentAwareStage == 3)
				{
					zombieAnim.currentAwareStage = 2;
					zombieAnim.awareStatus = 10;
				}
			}
		}
	}
	
	/// <summary>
	/// Raises awareness one stage per accepted call, ignoring calls while a grab plays. Each step
	/// is refused while a stage-1 aware clip plays (and, from stage 2 on, a stage-2 clip), so rapid
	/// calls cannot skip stages before the clip finishes; stage 3 goes straight into a chase
	/// instead.
	/// </summary>
	public void MakeAware()
	{
		if(zombieAnim.animStatus != ZombieAnimation.GRABBING)
		{
			if(zombieAnim.currentAwareStage == 0 &&
				!zombieAnimAnimation.IsPlaying(AWARE_LEFT_STAGE_1_START) &&
				!zombieAnimAnimation.IsPlaying(AWARE_LEFT_STAGE_1_HOLD) &&
				!zombieAnimAnimation.IsPlaying(AWARE_LEFT_STAGE_1_END) &&
				!zombieAnimAnimation.IsPlaying(AWARE_RIGHT_STAGE_1_START) &&
				!zombieAnimAnimation.IsPlaying(AWARE_RIGHT_STAGE_1_HOLD) &&
				!zombieAnimAnimation.IsPlaying(AWARE_RIGHT_STAGE_1_END)	
				)
			{
				zombieAnim.MakeAware(1);
				
				elapsedTimeNotAware = 2.0f;
			}
			else if(zombieAnim.currentAwareStage == 1 &&
				!zombieAnimAnimation.IsPlaying(AWARE_LEFT_STAGE_1_START) &&
				!zombieAnimAnimation.IsPlaying(AWARE_LEFT_STAGE_1_HOLD) &&
				!zombieAnimAnimation.IsPlaying(AWARE_LEFT_STAGE_1_END) &&
				!zombieAnimAnimation.IsPlaying(AWARE_RIGHT_STAGE_1_START) &&
				!zombieAnimAnimation.IsPlaying(AWARE_RIGHT_STAGE_1_HOLD) &&
				!zombieAnimAnimation.IsPlaying(AWARE_RIGHT_STAGE_1_END)	
				)
			{
				zombieAnim.MakeAware(2);
				
				elapsedTimeNotAware = 2.0f;
			}
			else if(zombieAnim.currentAwareStage == 2 &&
				!zombieAnimAnimation.IsPlaying(AWARE_LEFT_STAGE_1_START) &&
				!zombieAnimAnimation.IsPlaying(AWARE_LEFT_STAGE_1_HOLD) &&
				!zombieAnimAnimation.IsPlaying(AWARE_LEFT_STAGE_1_END) &&
				!zombieAnimAnimation.IsPlaying(AWARE_RIGHT_STAGE_1_START) &&
				!zombieAnimAnimation.IsPlaying(AWARE_RIGHT_STAGE_1_HOLD) &&
				!zombieAnimAnimation.IsPlaying(AWARE_RIGHT_STAGE_1_END)	&&
				!zombieAnimAnimation.IsPlaying(AWARE_LEFT_STAGE_2_START) &&
				!zombieAnimAnimation.IsPlaying(AWARE_LEFT_STAGE_2_HOLD) &&
				!zombieAnimAnimation.IsPlaying(AWARE_LEFT_STAGE_2_END) &&
				!zombieAnimAnimation.IsPlaying(AWARE_RIGHT_STAGE_2_START) &&
				!zombieAnimAnimation.IsPlaying(AWARE_RIGHT_STAGE_2_HOLD) &&
				!zombieAnimAnimation.IsPlaying(AWARE_RIGHT_STAGE_2_END)					
				)
			{
				zombieAnim.MakeAware(3);
				
				elapsedTimeNotAware = 2.0f;
			}
			else if(zombieAnim.currentAwareStage == 3 &&
				!zombieAnimAnimation.IsPlaying(AWARE_LEFT_STAGE_1_START) &&
				!zombieAnimAnimation.IsPlaying(AWARE_LEFT_STAGE_1_HOLD) &&
				!zombieAnimAnimation.IsPlaying(AWARE_LEFT_STAGE_1_END) &&
				!zombieAnimAnimation.IsPlaying(AWARE_RIGHT_STAGE_1_START) &&
				!zombieAnimAnimation.IsPlaying(AWARE_RIGHT_STAGE_1_HOLD) &&
				!zombieAnimAnimation.IsPlaying(AWARE_RIGHT_STAGE_1_END)	&&
				!zombieAnimAnimation.IsPlaying(AWARE_LEFT_STAGE_2_START) &&
				!zombieAnimAnimation.IsPlaying(AWARE_LEFT_STAGE_2_HOLD) &&
				!zombieAnimAnimation.IsPlaying(AWARE_LEFT_STAGE_2_END) &&
				!zombieAnimAnimation.IsPlaying(AWARE_RIGHT_STAGE_2_START) &&
				!zombieAnimAnimation.IsPlaying(AWARE_RIGHT_STAGE_2_HOLD) &&
				!zombieAnimAnimation.IsPlaying(AWARE_RIGHT_STAGE_2_END) &&
				zombieAnim.animStatus != ZombieAnimation.GRABBING &&
				zombieAnim.animStatus != ZombieAnimation.CHASING
				)
			{
				zombieAnim.currentAwareStage = 4;
				// Stopping every clip lets the gait selection in Update start a chase step on its
				// next run instead of waiting for the current clip to end.
				zombieAnimAnimation.Stop();
				zombieAnim.animStatus = ZombieAnimation.CHASING;
				moveStatus = WALKING_CHASE;
				// Chase steps only begin from lastFoot 1 or 2, so this starts the cycle on the
				// right-foot clip.
				lastFoot = 1;
				
				elapsedTimeNotAware = 2.0f;
			}
		}
	}
	
	/// <summary>
	/// Chase and static steering read targetGOTransform, which is only assigned here, and targetSet
	/// gates the distance checks in Update.
	/// </summary>
	public void SetChaseTarget(GameObject target)
	{
		targetGO = target;
		
		targetGOTransform = targetGO.transform;
		
		targetSet = true;
	}
	
	/// <summary>
	/// Update picks up state 10 on its next reaction pass and plays the grab lunge.
	/// </summary>
	public void GrabAtPlayer()
	{
		hitByPlayerState = 10;
		hitWaitElapsedTime = 0;
	}
	
	/// <summary>
	/// Starts the knock-back; isActive is set true again only by Reset.
	/// </summary>
	public void HitByPlayer()
	{
		hitByPlayerState = 1;
		
		isActive = false;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(gameData != null)
		{
			// Logic runs only for fade states 0, 1, 2 and 10; any other value freezes the zombie
			// in place.
			if( (gameData.fadeOutShamenState >= 0 && gameData.fadeOutShamenState < 3) || gameData.fadeOutShamenState == 10 )
			{
				if(settleTime < 1.0f)
				{
					settleTime += Time.deltaTime;
					return;
				}
				
				// Reaction states take over the whole frame, so no targeting, steering or walking
				// happens until the state returns to 0. State 3 has no branch, so after a
				// knock-back the zombie stays still until Reset.
				if(hitByPlayerState > 0)
				{
					if(hitByPlayerState == 1)
					{
						zombieAnimAnimation.Stop();
						// The integer overload excludes its upper bound, so this yields 0 or 1 and
						// picks the spin direction evenly.
						int flipDir = Random.Range(0, 2);
						if(flipDir == 0)
						{
							zombieAnimAnimation.Play(ZOMBIE_BARGE_SPIN_LEFT);
						}
						else
						{
							zombieAnimAnimation.Play(ZOMBIE_BARGE_SPIN_RIGHT);
						}
						
						hitPS.Play();
						hit2PS.Play();
						
						zombieAnim.animStatus = ZombieAnimation.GRABBING;
						hitByPlayerState++;
						// With walkSpeed 1 this is 15 units per second, or 23.25 for an obstacle,
						// then state 2 removes 10 per second, so the slide lasts about 1.5 or 2.3
						// seconds.
						speed = walkSpeed * 15.0f;
						
						if(isObstacle)
						{
							speed *= 1.55f;
						}
						
						// The negative speed moves the body backwards along its own facing.
						animGOTransform.Translate(Vector3.forward * Time.deltaTime * (-speed));
						
					}
					else if(hitByPlayerState == 2)
					{
						speed -= Time.deltaTime * 10.0f;
						
						if(speed <= 0)
						{
							speed = 0;
							hitByPlayerState = 3;
							
						}
						
						animGOTransform.Translate(Vector3.forward * Time.deltaTime * (-speed));
					}	
					// grab at player from idle 1
					else if(hitByPlayerState == 10)
					{
						zombieAnimAnimation.Stop();
						zombieAnimAnimation.Play(ZOMBIE_GRAB_AT_PLAYER_FROM_IDLE_1);
						
						zombieAnim.animStatus = ZombieAnimation.GRABBING;
						hitByPlayerState++;
						// Starting at 8 and losing 10 per second in state 11, the backward lunge
						// lasts 0.8 seconds.
						speed = walkSpeed * 8.0f;
						
						animGOTransform.Translate(Vector3.forward * Time.deltaTime * (-speed));
						
					}
					else if(hitByPlayerState == 11)
					{
						speed -= Time.deltaTime * 10.0f;
						
						if(speed <= 0)
						{
							speed = 0;
							hitByPlayerState = 12;
							hitWaitElapsedTime = 0;
							
						}
					
						animGOTransform.Translate(Vector3.forward * Time.deltaTime * (-speed));
					}
					else if(hitByPlayerState == 12)
					{
						hitWaitElapsedTime += Time.deltaTime;
						
						if(hitWaitElapsedTime >= 1.0f)
						{
							hitByPlayerState = 0;
							hitWaitElapsedTime = 0;
						}
					}
					
				}
				else
				{
					if(targetSet)
					{
						// Distance uses the animated body, not this component's own transform.
						distanceToTarget = Vector3.Distance(animGOTransform.position, targetGOTransform.position);

						// Starting a chase at 20 units and dropping it only beyond 30 gives a band
						// where nothing changes, so the zombie does not flicker between modes at
						// one threshold.
						if(distanceToTarget <= 20.0f)
						{
							if(zombieAnim.animStatus == ZombieAnimation.CHASING)
							{
								moveStatus = WALKING_CHASE;
								if(chaseStatus == 0)
								{
									chaseStatus = 1;
									lastFoot = 1;
								}
							}
							else if(	
								zombieAnim.animStatus == ZombieAnimation.STATIC_ZOMBIE || 
								zombieAnim.animStatus == ZombieAnimation.ELECTROCUTED ||
								zombieAnim.animStatus == ZombieAnimation.SNEAKING
								)
							{
								if(chaseStatus == 0)
								{
									chaseStatus = 1;
								}
							}
							else if(
									zombieAnim.animStatus == ZombieAnimation.WALKING ||
									zombieAnim.animStatus == ZombieAnimation.WALKING_SLOW
									)
							{
								moveStatus = WALKING_CHASE;
								zombieAnim.animStatus = ZombieAnimation.CHASING;
								// Stopping the clip lets the chase gait start this same frame.
								zombieAnimAnimation.Stop();
								
								if(chaseStatus == 0)
								{
									chaseStatus = 1;
									lastFoot = 1;
								}
							}
						}
						else if(distanceToTarget > 30.0f)
						{
							moveStatus = origMoveStatus;
							zombieAnim.animStatus = origAnimStatus;
							chaseStatus = 0;
						}
					}
					
					// Sneak mode steers nowhere, but the translation at the end of Update still
					// moves the body at the current speed.
					if(moveStatus == WALKING_SNEAK)
					{
						
					}
					else if(moveStatus == WALKING_STATIC)
					{
						// Turns toward the target about the vertical axis only; zeroing x and z of
						// the quaternion drops pitch and roll.
						if(chaseStatus == 1)
						{
							rotation = Quaternion.LookRotation(targetGOTransform.position - animGOTransform.position);
							
							newRotation = Quaternion.Slerp(animGOTransform.rotation, rotation, Time.deltaTime * 10);
							
							newRotation.x = 0;
							newRotation.z = 0;
							
							animGOTransform.rotation = newRotation;
						}
						
					}
					else if(moveStatus == WALKING_CHASE)
					{
						// Heads for the track waypoint nearest the body, searching only within 100
						// units, so with none that close index 0 is used. If the target is farther
						// than that waypoint, the previous index is taken instead: nearest index 3
						// at 5 units with the target 15 away steers toward index 2.
						if(chaseStatus == 1)
						{
							float closestDist = 100.0f; 
							int closestInt = 0;
							
							for(int i=0; i< trackWayPoint.waypoints.Length; i++)
							{
								float dist = Vector3.Distance(animGOTransform.position, trackWayPoint.waypoints[i].transform.position);
								
								if(dist < closestDist)
								{
									closestInt = i;
									closestDist = dist;
								}
							}
							
							if(distanceToTarget > closestDist)
							{
								closestInt--;
								
								if(closestInt <0)
								{
									closestInt = 0;
								}
							}
							
							rotation = Quaternion.LookRotation(trackWayPoint.waypoints[closestInt].transform.position - animGOTransform.position);
							
							newRotation = Quaternion.Slerp(animGOTransform.rotation, rotation, Time.deltaTime * 10);
							
							newRotation.x = 0;
							newRotation.z = 0;
							
							animGOTransform.rotation = newRotation;
							
							// Reaching within 2 units of a track waypoint, or within 10 of the
							// target, switches to steering straight at the target.
							if(closestDist <=2.0f || distanceToTarget < 10.0f)
							{
								if(chaseStatus == 1)
								{
									chaseStatus = 2;
								}
							}
						}
						else if(chaseStatus == 2)
						{
							// Faces the target directly and begins the grab once within 1.5 units.
							rotation = Quaternion.LookRotation(targetGOTransform .position - animGOTransform.position);
							
							newRotation = Quaternion.Slerp(animGOTransform.rotation, rotation, Time.deltaTime * 10);
							
							newRotation.x = 0;
							newRotation.z = 0;
							
							animGOTransform.rotation = newRotation;
							
							if(distanceToTarget < 1.5f)
							{
								zombieAnim.animStatus = ZombieAnimation.GRABBING;
								chaseStatus = 3;
							}
						}
						else if(chaseStatus == 3)
						{
							// Holding the grab: the rigidbody is stopped and the zombie keeps
							// facing the target, resuming the chase only past 3 units, so small
							// separations do not break the hold.
							animRB.velocity = new Vector3(0, 0, 0);
							
							rotation = Quaternion.LookRotation(targetGOTransform .position - animGOTransform.position);
							
							newRotation = Quaternion.Slerp(animGOTransform.rotation, rotation, Time.deltaTime * 10);
							
							newRotation.x = 0;
							newRotation.z = 0;
							
							animGOTransform.rotation = newRotation;
							
							
							if(distanceToTarget > 3.0f)
							{
								zombieAnim.animStatus = ZombieAnimation.CHASING;
								zombieAnimAnimation.Stop();
								
								chaseStatus = 2;
							}
						}
					}
					else if(moveStatus == WALKING_WP_PATH)
					{
						// Walks the waypoints once; after the last one currentWP equals maxWP,
						// steering stops, and the body keeps moving along its last heading.
						if(currentWP < maxWP)
						{
							rotation = Quaternion.LookRotation(zombieWP.waypoints[currentWP].transform.position - animGOTransform.position);
							
							newRotation = Quaternion.Slerp(animGOTransform.rotation, rotation, Time.deltaTime * 0.5f);
							
							newRotation.x = 0;
							newRotation.z = 0;
							
							animGOTransform.rotation = newRotation;
							
							distanceToWP = Vector3.Distance(animGOTransform.position, zombieWP.waypoints[currentWP].transform.position);
							
							if(distanceToWP <= 2.0f)
							{
								currentWP++;
							}
						}
					}
					else if(moveStatus == WALKING_WP_LOOP)
					{
						// Same as path mode but wraps to index 0 after the last waypoint and turns
						// five times faster.
						if(currentWP < maxWP)
						{
							rotation = Quaternion.LookRotation(zombieWP.waypoints[currentWP].transform.position - animGOTransform.position);
							
							newRotation = Quaternion.Slerp(animGOTransform.rotation, rotation, Time.deltaTime * 2.5f);
							
							newRotation.x = 0;
							newRotation.z = 0;
							
							animGOTransform.rotation = newRotation;
							
							distanceToWP = Vector3.Distance(animGOTransform.position, zombieWP.waypoints[currentWP].transform.position);
							
							if(distanceToWP <= 2.0f)
							{
								currentWP++;
								
								if(currentWP == maxWP)
								{
									currentWP = 0;
								}
							}
						}
					}
					else if(moveStatus == WALKING_WP_PINGPONG)
					{
						// Walks back and forth without repeating end points; with maxWP 4 the
						// sequence is 0, 1, 2, 3, 2, 1, 0, 1, and so on.
						if(currentWP < maxWP)
						{
							rotation = Quaternion.LookRotation(zombieWP.waypoints[currentWP].transform.position - animGOTransform.position);
							
							newRotation = Quaternion.Slerp(animGOTransform.rotation, rotation, Time.deltaTime * 0.5f);
							
							newRotation.x = 0;
							newRotation.z = 0;
							
							animGOTransform.rotation = newRotation;
							
							distanceToWP = Vector3.Distance(animGOTransform.position, zombieWP.waypoints[currentWP].transform.position);
							
							if(distanceToWP <= 2.0f)
							{
								if(directionWP == 0)
								{
									currentWP++;
									
									if(currentWP == maxWP)
									{
										currentWP = maxWP-2;
										directionWP = 1;
									}
								}
								else if(directionWP == 1)
								{
									currentWP--;
									
									if(currentWP < 0)
									{
										currentWP = 1;
										directionWP = 0;
									}
								}
							}
						}
					}
					
					// A new step begins only when none of these clips is playing, so each step
					// waits for the previous clip to finish, and the speed chosen with a clip
					// holds for its whole length.
					if(!zombieAnimAnimation.IsPlaying(IDLE_1) &&
					   !zombieAnimAnimation.IsPlaying(IDLE_2) && 
						!zombieAnimAnimation.IsPlaying(ZOMBIE_WALK_MOVE_LEFT) &&
						!zombieAnimAnimation.IsPlaying(ZOMBIE_WALK_HOLD_LEFT) &&
						!zombieAnimAnimation.IsPlaying(ZOMBIE_WALK_MOVE_RIGHT) &&
						!zombieAnimAnimation.IsPlaying(ZOMBIE_WALK_HOLD_RIGHT) &&
						!zombieAnimAnimation.IsPlaying(ZOMBIE_WALK_2_MOVE_LEFT) &&
						!zombieAnimAnimation.IsPlaying(ZOMBIE_WALK_2_MOVE_RIGHT) &&
						!zombieAnimAnimation.IsPlaying(ZOMBIE_GRAB_AT_PLAYER_WALK_2_MOVE_LEFT) && 
						!zombieAnimAnimation.IsPlaying(ZOMBIE_GRAB_AT_PLAYER_WALK_2_MOVE_RIGHT) &&
						!zombieAnimAnimation.IsPlaying(ZOMBIE_GRAB_AT_PLAYER_FROM_IDLE_1)
						)
					{
						if(zombieAnim.animStatus == ZombieAnimation.GRABBING)
						{
							// While grabbing, the grab clip loops and the body stands still.
							zombieAnimAnimation.Play(ZOMBIE_GRAB_AT_PLAYER_FROM_IDLE_1);
							speed = 0;
						}
						else if(zombieAnim.animStatus == ZombieAnimation.WALKING)
						{
							// Cycles lastFoot 1, 2, 3, 0: move right, hold right, move left, hold
							// left, moving at walkSpeed only during the move clips.
							if(lastFoot == 0)
							{
								zombieAnimAnimation.Play(ZOMBIE_WALK_HOLD_LEFT);
								
								lastFoot = 1;
								
								speed = 0;
							}
							else if(lastFoot == 1)
							{
								zombieAnimAnimation.Play(ZOMBIE_WALK_MOVE_RIGHT);
								
								lastFoot = 2;
								
								speed = walkSpeed;
							}
							else if(lastFoot == 2)
							{
								zombieAnimAnimation.Play(ZOMBIE_WALK_HOLD_RIGHT);
								
								lastFoot = 3;
								
								speed = 0;
							}
							else if(lastFoot == 3)
							{
								zombieAnimAnimation.Play(ZOMBIE_WALK_MOVE_LEFT);
								
								lastFoot = 0;
								
								speed = walkSpeed;
							}
						}
						else if(zombieAnim.animStatus == ZombieAnimation.CHASING)
						{
							float stepRate = 20.0f;
							
							if(lastFoot == 1)
							{
								// In chase mode the grab-walk clips play at double rate with
								// walkChaseSpeed; otherwise the plain second walk clips play at
								// normal rate with walkSpeed. Either way lastFoot alternates
								// between 1 and 2.
								if(moveStatus == WALKING_CHASE)
								{
									zombieAnimAnimation[ZOMBIE_GRAB_AT_PLAYER_WALK_2_MOVE_RIGHT].speed = 2.0f;
									
									zombieAnimAnimation.Play(ZOMBIE_GRAB_AT_PLAYER_WALK_2_MOVE_RIGHT);
									
									lastFoot = 2;
									
									speed = walkChaseSpeed;
								}
								else
								{
									zombieAnimAnimation[ZOMBIE_WALK_2_MOVE_RIGHT].speed = 1.0f;
									
									zombieAnimAnimation.Play(ZOMBIE_WALK_2_MOVE_RIGHT);
									
									lastFoot = 2;
									
									speed = walkSpeed;
									
								}
								
							}
							else if(lastFoot == 2)
							{
								if(moveStatus == WALKING_CHASE)
								{
									zombieAnimAnimation[ZOMBIE_GRAB_AT_PLAYER_WALK_2_MOVE_LEFT].speed = 2.0f;
									
									zombieAnimAnimation.Play(ZOMBIE_GRAB_AT_PLAYER_WALK_2_MOVE_LEFT);
									
									lastFoot = 1;
									
									speed = walkChaseSpeed;
									
								}
								else
								{
									zombieAnimAnimation[ZOMBIE_WALK_2_MOVE_LEFT].speed = 1.0f;
									
									zombieAnimAnimation.Play(ZOMBIE_WALK_2_MOVE_LEFT);
									
									lastFoot = 1;
									
									speed = walkSpeed;
								}
							}
						}	
					}
					// Applies this frame's movement along the body's facing for every movement
					// mode, using whatever speed the last step set.
					animGOTransform.Translate(Vector3.forward * Time.deltaTime * speed);
				}
			}
		}
	}
}
