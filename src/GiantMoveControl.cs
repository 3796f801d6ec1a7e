/*
 * Drives a walking boss, or a small group of them, toward a chase speed. While runStatus is
 * RUN_START and isHalted is false, Update raises speed toward maxSpeed and restarts the "Boss
 * Walk" clip at a rate tied to speed. In group mode, later members start walking after fixed
 * delays. CalculateAccelerationRate maps the time between steps to a target gear and records a
 * pending change in changeGearStatus and changeGearTo, without touching currentGear. Reset returns
 * everything to a stopped state and clears the flags on the shared AirborneScript.
 */
using UnityEngine;

public class GiantMoveControl : MonoBehaviour {
	public const int RUN_START = 1;
	public const int RUN_STOP = 2;
	
	public bool isHoardes;
	public Animation[] zombieHoardesAnim;
	public Animation zombieAnim;
	
	
	public int lastFoot;
	public int runStatus;
	public float maxSpeed = 0;
	public float speed = 0;
	
	public AirborneScript airborneState;
	public float elapsedTimeBetweenSteps;
	
	public int targetGear;
	public int currentGear;
	public int leanedState;

	public int changeGearStatus;
	public int changeGearTo;
	public float timeSinceLastStep;
	public GUIStyle labelFont;
	public bool show = false;
	private float scalingX;
	public bool doesNotDoHurdles = false;
	public bool isHalted = false;
	public bool isWalking;
	public bool[] isWalkingHoards;
	public float elapsedTimeStart;
	
	// Use this for initialization
	void Start () {
	}
	
	public void Reset()
	{
		speed = 0;
		changeGearTo = 0;
		changeGearStatus = 0;
		targetGear = 0;
		currentGear = 0;
		leanedState = currentGear;
		elapsedTimeBetweenSteps = 0;
		changeGearStatus = 0;
		airborneState.raceOver = false;
		airborneState.toSloMo = false;
		airborneState.toSlowDown = false;
		airborneState.toEaseToFinish = false;
		airborneState.isMightyGymEffect = false;
		airborneState.isObstacleOver = false;
		airborneState.isObstacleUnder = false;
		airborneState.isHurdle = false;
		runStatus = RUN_STOP;
		timeSinceLastStep = 0;
		isHalted = false;
	}
	
	
	public void CalculateAccelerationRate()
	{
		// The step interval in seconds picks the gear. Each band excludes its lower bound and
		// includes its upper one. For example, a 0.3 s gap gives gear 4, or 2 when uphill. An
		// interval of 0 or below falls through to gear 0.
		if(elapsedTimeBetweenSteps > 0 && elapsedTimeBetweenSteps <= 0.25f)
		{
			targetGear = 5;
			if(airborneState.isUphill)
			{
				targetGear = 3;
			}
		}
		else if(elapsedTimeBetweenSteps > 0.25f && elapsedTimeBetweenSteps <= 0.4f)
		{
			targetGear = 4;
			if(airborneState.isUphill)
			{
				targetGear = 2;
			}
		}
		else if(elapsedTimeBetweenSteps > 0.4f && elapsedTimeBetweenSteps <= 0.5f)
		{
			targetGear = 3;
			if(airborneState.isUphill)
			{
				targetGear = 1;
			}
		}
		else if(elapsedTimeBetweenSteps > 0.5f && elapsedTimeBetweenSteps <= 0.6f)
		{
			targetGear = 2;
			if(airborneState.isUphill)
			{
				targetGear = 1;
			}
		}
		else if(elapsedTimeBetweenSteps > 0.6f)
		{
			// Any gap over 0.6 s gives gear 1, uphill or not.
			targetGear = 1;
		}
		else
		{
			targetGear = 0;
		}
		
		// A change is only requested when the gear differs, but the step timer is cleared in every
		// case.
		if(currentGear != targetGear)
		{
			ChangeGear(targetGear);
		}
		
		timeSinceLastStep = 0;
	}
	
	public void ChangeGear(int toChangeTo)
	{
		changeGearStatus = 1;
		changeGearTo = toChangeTo;
	}
	
	/// <summary>
	/// Only acts when no change is pending and currentGear is above 0. Stopping drops the target by
	/// 2 and a normal slowdown drops it by 1, clamped at 0. For example, target 1 while stopping
	/// gives 0.
	/// </summary>
	private void ChangeDown(bool isStopping)
	{
		if(changeGearStatus == 0)
		{
			if(currentGear > 0)
			{
				if(isStopping)
				{
					targetGear -= 2;
					if(targetGear < 0)
					{
						targetGear = 0;
					}
				}
				else
				{
					targetGear -= 1;
					if(targetGear < 0)
					{
						targetGear = 0;
					}
				}
				
				changeGearStatus = 1;
				changeGearTo = targetGear;
				timeSinceLastStep = 0;
			}
		}
	}
	
	/// <summary>
	/// Sets a fixed speed of 6 and drops the gear to 0. Update keeps ramping speed up from 6 unless
	/// the runner is halted.
	/// </summary>
	public void SlowRunner()
	{
		speed = 6.0f;
		changeGearStatus = 0;
		currentGear = 0;
	}
	
	/// <summary>
	/// isHalted makes Update skip both the speed ramp and the animation handling until Reset clears
	/// it.
	/// </summary>
	public void HaltRunner()
	{
		print("=>CombineMoveControl::HaltRunner()");
		speed = 0.0f;
		changeGearStatus = 0;
		currentGear = 0;
		isHalted = true;
	}
	
	public void Move()
	{
	}
	
	void Update()
	{
		if(runStatus == RUN_START && !isHalted)
		{
			// Speed rises by 8 units per second. For example, from 0 it reaches a maxSpeed of 16
			// after 2 s and is then clamped.
			speed += (Time.deltaTime * 8);
			
			if(speed >= maxSpeed)
			{
				speed = maxSpeed;
			}
			
			if(isHoardes)
			{
				// Once the first member walks, a shared timer starts. The second member joins at
				// 0.30 s and the third at 0.60 s, so isWalkingHoards needs at least three entries
				// and at least as many as zombieHoardesAnim.
				if(isWalkingHoards[0])
				{
					elapsedTimeStart += Time.deltaTime;
					if(elapsedTimeStart >= 0.30f)
					{
						isWalkingHoards[1] = true;
					}
					if(elapsedTimeStart >= 0.60f)
					{
						isWalkingHoards[2] = true;
					}
				}
				
				for(int a = 0; a < zombieHoardesAnim.Length; a++)
				{
					// A member's walk is restarted only when none of the three clips is playing
					// and that member is walking. The playback rate is speed × 0.1, e.g. speed 10
					// gives rate 1.0. The rate is set only when the clip starts, not every frame.
					if(!(
						zombieHoardesAnim[a].IsPlaying("Boss Walk") || 
						zombieHoardesAnim[a].IsPlaying("Boss Join to Bridge Grapple") || 
						zombieHoardesAnim[a].IsPlaying("Boss Bridge Grapple")) &&
						isWalkingHoards[a]
					)
					{
						zombieHoardesAnim[a]["Boss Walk"].speed = speed * 0.1f;
						zombieHoardesAnim[a].Play("Boss Walk");
					}
				}
			}
			else
			{
				if(!(
					zombieAnim.IsPlaying("Boss Walk") || 
					zombieAnim.IsPlaying("Boss Join to Bridge Grapple") || 
					zombieAnim.IsPlaying("Boss Bridge Grapple")
				))
				{
					// When isWalking is false, the grapple clip plays at normal rate instead of
					// the walk.
					if(isWalking)
					{
						zombieAnim["Boss Walk"].speed = speed * 0.1f;
						zombieAnim.Play("Boss Walk");
					}
					else
					{
						print ("=>play: Boss Bridge Grapple");
						zombieAnim["Boss Bridge Grapple"].speed = 1.0f;
						zombieAnim.Play("Boss Bridge Grapple");
					}
				}
			}
		}
	}
}
