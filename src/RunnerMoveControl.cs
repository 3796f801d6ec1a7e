/*
 * Turns the runner's step timing into a gear from 0 to 5 and eases speed toward that gear's target
 * speed. A caller passes each step through CalculateAccelerationRate, which picks a target gear
 * and, through ChangeGear, records a pending change in changeGearStatus and changeGearTo. While
 * runStatus is RUN_START, Update moves speed toward the pending gear's target each frame, then
 * clears the pending flag and sets currentGear. Move counts real time since the last step and
 * shifts down after 1.5 s of no steps. CalculateAnimSpeed maps the resulting speed back to an
 * animation level.
 */
using UnityEngine;

public class RunnerMoveControl : MonoBehaviour
{

	/// <summary>
	/// Update changes speed only while runStatus equals RUN_START, and Reset puts it back to
	/// RUN_STOP.
	/// </summary>
	public const int RUN_START = 1;
	public const int RUN_STOP = 2;

	public GameObject walkToGO;

	public int runStatus;
	public float maxSpeed;

	public HurdleScript leftFootState;
	public float speed;
	public AirborneScript airborneState;

	/// <summary>
	/// Seconds between the last two steps; CalculateAccelerationRate gives a higher gear for a
	/// shorter gap.
	/// </summary>
	public float elapsedTimeBetweenSteps;
	public int targetGear;
	public int currentGear;
	public int leanedState;
	/// <summary>
	/// Set to 1 while a gear change is pending and back to 0 once Update reaches that gear's speed;
	/// ChangeDown only starts a new shift when it is 0.
	/// </summary>
	public int changeGearStatus;
	public int changeGearTo;
	/// <summary>
	/// Real seconds since the last step or downshift; Move calls ChangeDown once this reaches 1.5.
	/// </summary>
	public float timeSinceLastStep;
	
	public GUIStyle labelFont;
	public bool show;
	private float scalingX;
	public bool doesNotDoHurdles;
	private bool isHalted;
	public bool autoSprint;

	/// <summary>
	/// Returns the runner to a stopped state in gear 0 with all airborne flags cleared; runStatus
	/// must be set to RUN_START again before Update moves the runner.
	/// </summary>
	public void Reset ()
	{
		speed = 0.0f;
		changeGearTo = 0; 
		changeGearStatus = 0;
		targetGear = 0;
		currentGear = 0;
		leanedState = currentGear;
		elapsedTimeBetweenSteps = 0.0f;
		changeGearStatus = 0;
		if (!doesNotDoHurdles)
		{
		}
		airborneState.raceOver = false;	
		airborneState.toSloMo = false;
		airborneState.toSlowDown = false; 
		airborneState.toEaseToFinish = false;
		airborneState.isMightyGymEffect = false;
		airborneState.isObstacleOver = false;
		airborneState.isObstacleUnder = false;
		airborneState.isHurdle = false;
		runStatus = RUN_STOP;

		timeSinceLastStep = 0.0f;
		isHalted = false;
	}
	
	/// <summary>
	/// Gap bands are up to 0.25 s for gear 5, up to 0.4 for 4, up to 0.5 for 3, up to 0.6 for 2,
	/// above 0.6 for 1, and zero or less for 0. Uphill drops 5 to 3, 4 to 2, and 3 or 2 to 1. For
	/// example, a 0.3 s gap gives gear 4 on the flat and gear 2 uphill.
	/// </summary>
	public void CalculateAccelerationRate ()
	{
		if ((elapsedTimeBetweenSteps > 0) && (elapsedTimeBetweenSteps <= 0.25))
		{
			targetGear = 5;
			
			if (airborneState.isUphill)
				targetGear = 3;
		}
		else if ((elapsedTimeBetweenSteps > 0.25f) && (elapsedTimeBetweenSteps <= 0.4f))
		{
			targetGear = 4;

			if (airborneState.isUphill)
				targetGear = 2;
		}
		else if ((elapsedTimeBetweenSteps > 0.4f) && (elapsedTimeBetweenSteps <= 0.5f))
		{
			targetGear = 3;

			if (airborneState.isUphill)
				targetGear = 1;
		}
		else if ((elapsedTimeBetweenSteps > 0.5f) && (elapsedTimeBetweenSteps <= 0.6f))
		{
			targetGear = 2;

			if (airborneState.isUphill)
				targetGear = 1;
		}
		else if ((elapsedTimeBetweenSteps > 0.6f))
		{
			targetGear = 1;
		}
		else
		{
			targetGear = 0;
		}
		
		// The second test lets a newer step redirect a shift that is still in progress toward a
		// different gear.
		if ((currentGear != targetGear) || ((changeGearStatus == 1) && (changeGearTo != targetGear)))
		{
			ChangeGear(targetGear);
		}

		// Each step restarts Move's 1.5 s idle countdown.
		timeSinceLastStep = 0.0f;
	}
	
	/// <summary>
	/// A request for gear 0 from gear 4 or 5 becomes a one-gear drop instead, so currentGear 5 with
	/// toChangeTo 0 sets changeGearTo to 4. From gear 3 or lower, 0 is kept.
	/// </summary>
	public void ChangeGear (int toChangeTo)
	{
		changeGearStatus = 1; 
		
		if (toChangeTo == 0)
		{
			if ((currentGear == 4) || (currentGear == 5))
			{
				toChangeTo = currentGear - 1;
			}				
		}
		changeGearTo = toChangeTo;
	}
	
	/// <summary>
	/// Starts a shift only when none is pending and currentGear is above 0. It lowers targetGear by
	/// 2 when stopping and by 1 otherwise, clamped at 0, so targetGear 3 while stopping goes to 1.
	/// While a shift from gear 0 is pending, it only lowers targetGear and leaves changeGearTo
	/// unchanged.
	/// </summary>
	public void ChangeDown (bool isStopping)
	{
		if (changeGearStatus == 0)
		{					
		 	if (currentGear > 0) 
			{
				if (isStopping)
				{
					targetGear = targetGear - 2;
					if (targetGear < 0)
						targetGear = 0;
				}
				else
				{
					targetGear = targetGear - 1;
					if (targetGear < 0)
						targetGear = 0; 
				}				
					
				changeGearStatus = 1;
				changeGearTo = targetGear; 
				// Restarts the idle timer, so the next automatic downshift comes at least 1.5 s
				// later.
				timeSinceLastStep = 0.0f;
			}
		}
		else
		{
			if ((currentGear == 0) && (changeGearStatus == 1))
			{
				targetGear = targetGear - 1;
				if (targetGear < 0)
					targetGear = 0;
			}
		}
	}
	
	/// <summary>
	/// Speed bands run 0.1–2.5, 2.5–4.5, 4.5–8, 8–12 and 12 up to maxSpeed, giving levels 1 to 5.
	/// Halted, below 0.1, or above maxSpeed returns 0. For example, speed 6 gives 3.
	/// </summary>
	public int CalculateAnimSpeed ()
	{
		if (!isHalted)
		{
			if ((speed >= 0.1f) && (speed <= 2.5f))
				return 1;	
			
			if ((speed > 2.5f) && (speed <= 4.5f))
				return 2;
			
			if ((speed > 4.5f) && (speed <= 8.0f))
				return 3;
			
			if ((speed > 8.0f) && (speed <= 12.0f))
				return 4;
			
			if ((speed > 12.0f) && (speed <= maxSpeed))
				return 5;
		}
		
		return 0;
	}

	/// <summary>
	/// Leaves no shift pending, so Update keeps speed at 6 until a new gear change is requested.
	/// </summary>
	public void SlowRunner ()
	{
		speed = 6.0f; 
		changeGearStatus = 0; 
		currentGear = 0;
	}

	/// <summary>
	/// Also sets isHalted, so CalculateAnimSpeed returns 0 until Reset clears it.
	/// </summary>
	public void HaltRunner ()
	{
		speed = 0.0f; 
		changeGearStatus = 0; 
		currentGear = 0;
		isHalted = true;
	}

	public void Move ()
	{
		if (airborneState.toSlowDown)
		{ 
			//move forward at a slower rate
			speed -= Time.deltaTime * 10;
			
			// Deceleration is 10 units per second, clamped so speed never goes negative.
			if (speed <= 0)
				speed = 0;
		}
		else
		{
			//move forward as normal
			timeSinceLastStep += Time.deltaTime * (1/Time.timeScale);
			if (timeSinceLastStep >= 1.50f)
			{
				// This runs every frame past 1.5 s, but ChangeDown ignores it while a shift is
				// pending and resets the timer when it starts one.
				ChangeDown(true);
			}
		}
	}
	
	/// <summary>
	/// Per-gear target speeds and rates are 0 at 6/s, 4 at 6/s, 6 at 8/s, 8 at 6/s, 11 at 8/s, and
	/// maxSpeed − 0.5 at 12/s. Reaching or crossing the target ends the shift.
	/// </summary>
	void Update ()
	{		
		if (runStatus == RUN_START)
		{
			if (autoSprint)
			{
				// autoSprint pins speed to maxSpeed every frame before the easing below runs on
				// it.
				speed = maxSpeed;	
			}
			if (changeGearStatus == 1)
			{
				if (changeGearTo == 0)
				{
					 speed -= Time.deltaTime * 6;
					if (speed <= 0)
					{
						speed = 0;
						changeGearStatus = 0;
						 currentGear = 0;
				   }
				}
				else if (changeGearTo == 1)
				{
					if (speed < 4.0f)
					{
						speed += Time.deltaTime * 6;
						if (speed >= 4.0f)
						{
							changeGearStatus = 0;
							currentGear = 1;
						}
					}
					else if (speed > 4.0f)
					{
						speed -= Time.deltaTime * 6;
						if (speed <= 4.0f)
						{
							changeGearStatus = 0;
							currentGear = 1;
						}
					}
				}
				else if (changeGearTo == 2)
				{
					if (speed < 6.0f)
					{
						speed += Time.deltaTime * 8;
						if (speed >= 6.0f)
						{
							changeGearStatus = 0;
							currentGear = 2;
						}
					}
					else if (speed > 6.0f)
					{
						speed -= Time.deltaTime * 8;
						if (speed <= 6.0f)
						{
							changeGearStatus = 0;
							currentGear = 2;
						}
					}
				}
				else if (changeGearTo == 3)
				{
					if (speed < 8.0f)	
					{
						speed += Time.deltaTime * 6; 
						if (speed >= 8.0f)
						{
							changeGearStatus = 0;
							currentGear = 3;
						}
					}
					else if (speed > 8.0f)
					{
						speed -= Time.deltaTime * 6;
						if (speed <= 8.0f)
						{
							changeGearStatus = 0;
							currentGear = 3;
						}
					}
				}
				else if (changeGearTo == 4)
				{
					if (speed < 11.0f)	
					{ 
						speed += Time.deltaTime * 8; 
						if (speed >= 11.0f)
						{
							changeGearStatus = 0;
							currentGear = 4;
						}
					}
					else if (speed > 11.0f)
					{
						speed -= Time.deltaTime * 8;
						if (speed <= 11.0f)
						{
							changeGearStatus = 0;
							currentGear = 4;
						}
					}
				}
				else if (changeGearTo == 5)
				{
					// Gear 5 only accelerates, so a speed already at or above maxSpeed leaves the
					// shift pending. With maxSpeed 14, speed rises by 12/s until it reaches 13.5,
					// where it is clamped.
					if (speed < maxSpeed)	
					{ 
						speed += Time.deltaTime * 12; 
						if (speed >= (maxSpeed - 0.5f))
						{ 
							speed = maxSpeed - 0.5f;
							changeGearStatus = 0;
							currentGear = 5;
						}
					}
				}
			}
		}
	}
}
