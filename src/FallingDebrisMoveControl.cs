/*
 * Tracks a runner's speed and gear state. Once runStatus is RUN_START and the runner is not
 * halted, Update raises speed toward maxSpeed, CalculateAnimSpeed turns speed into an animation
 * band from 0 to 5, and Move shows dust at high speed. CalculateAccelerationRate maps the time
 * between steps to a target gear and records a gear-change request in changeGearStatus and
 * changeGearTo. SlowRunner, HaltRunner and Reset force the speed and gear fields back to fixed
 * values.
 */
using UnityEngine;

public class FallingDebrisMoveControl : MonoBehaviour
{
	public const int RUN_START = 1;

	public const int RUN_STOP = 2;

	public int runStatus;

	public float maxSpeed;

	public HurdleScript leftFootState;

	public float speed;

	public AirborneScript airborneState;

	public float elapsedTimeBetweenSteps;

	public int targetGear;

	public int currentGear;

	public int leanedState;

	public int changeGearStatus;

	public int changeGearTo;

	public float timeSinceLastStep;

	public GUIStyle labelFont;

	public bool show;

	private float scalingX;

	public bool doesNotDoHurdles;

	public bool isHalted;

	public GameObject dustGO;

	private void Start()
	{
		dustGO.SetActive(false);
	}

	public void Reset()
	{
		speed = 0f;
		changeGearTo = 0;
		changeGearStatus = 0;
		targetGear = 0;
		currentGear = 0;
		leanedState = currentGear;
		elapsedTimeBetweenSteps = 0f;
		changeGearStatus = 0;
		// leftFootState is only touched for runners that do hurdles.
		if (!doesNotDoHurdles)
		{
			leftFootState.hitHurdle = false;
		}
		airborneState.raceOver = false;
		airborneState.toSloMo = false;
		airborneState.toSlowDown = false;
		airborneState.toEaseToFinish = false;
		airborneState.isMightyGymEffect = false;
		airborneState.isObstacleOver = false;
		airborneState.isObstacleUnder = false;
		airborneState.isHurdle = false;
		// A reset runner only accelerates in Update after runStatus is set to RUN_START.
		runStatus = RUN_STOP;
		timeSinceLastStep = 0f;
		isHalted = false;
	}

	public void CalculateAccelerationRate()
	{
		// Shorter step intervals give higher gears: for example, 0.3 s gives 4, or 2 uphill.
		// Anything above 0.6 s gives 1, and zero or negative gives 0.
		if (elapsedTimeBetweenSteps > 0f && elapsedTimeBetweenSteps <= 0.25f)
		{
			targetGear = 5;
			if (airborneState.isUphill)
			{
				targetGear = 3;
			}
		}
		else if (elapsedTimeBetweenSteps > 0.25f && elapsedTimeBetweenSteps <= 0.4f)
		{
			targetGear = 4;
			if (airborneState.isUphill)
			{
				targetGear = 2;
			}
		}
		else if (elapsedTimeBetweenSteps > 0.4f && elapsedTimeBetweenSteps <= 0.5f)
		{
			targetGear = 3;
			if (airborneState.isUphill)
			{
				targetGear = 1;
			}
		}
		else if (elapsedTimeBetweenSteps > 0.5f && elapsedTimeBetweenSteps <= 0.6f)
		{
			targetGear = 2;
			if (airborneState.isUphill)
			{
				targetGear = 1;
			}
		}
		else if (elapsedTimeBetweenSteps > 0.6f)
		{
			targetGear = 1;
		}
		else
		{
			targetGear = 0;
		}
		if (currentGear != targetGear)
		{
			ChangeGear(targetGear);
		}
		timeSinceLastStep = 0f;
	}

	public void ChangeGear(int toChangeTo)
	{
		changeGearStatus = 1;
		changeGearTo = toChangeTo;
	}

	private void ChangeDown(bool isStopping)
	{
		// Runs only with no pending change and a gear above 0. Stopping drops two gears, so target
		// 1 becomes -1 and clamps to 0.
		if (changeGearStatus == 0 && currentGear > 0)
		{
			if (isStopping)
			{
				targetGear -= 2;
				if (targetGear < 0)
				{
					targetGear = 0;
				}
			}
			else
			{
				targetGear--;
				if (targetGear < 0)
				{
					targetGear = 0;
				}
			}
			changeGearStatus = 1;
			changeGearTo = targetGear;
			timeSinceLastStep = 0f;
		}
	}

	public int CalculateAnimSpeed()
	{
		if (!isHalted)
		{
			// Speed below 0.15 or above maxSpeed falls through to 0; for example, speed 6 gives
			// band 3.
			if (speed >= 0.15f && speed <= 2.5f)
			{
				return 1;
			}
			if (speed > 2.5f && speed <= 4.5f)
			{
				return 2;
			}
			if (speed > 4.5f && speed <= 8f)
			{
				return 3;
			}
			if (speed > 8f && speed <= 12f)
			{
				return 4;
			}
			if (speed > 12f && speed <= maxSpeed)
			{
				return 5;
			}
		}
		return 0;
	}

	public void SlowRunner()
	{
		speed = 6f;
		changeGearStatus = 0;
		currentGear = 0;
	}

	public void HaltRunner()
	{
		speed = 0f;
		changeGearStatus = 0;
		currentGear = 0;
		// isHalted freezes Update's acceleration and Move's dust toggling until Reset clears it.
		isHalted = true;
	}

	public void Move()
	{
		if (!isHalted)
		{
			if (speed >= 10f)
			{
				dustGO.SetActive(true);
			}
			else
			{
				dustGO.SetActive(false);
			}
		}
	}

	private void Update()
	{
		if (runStatus == RUN_START && !isHalted)
		{
			// Speed rises 8 units per second, so from 0 with maxSpeed 16 it caps after 2 s.
			speed += Time.deltaTime * 8f;
			if (speed >= maxSpeed)
			{
				speed = maxSpeed;
			}
		}
	}
}
