/*
 * Drives a rolling boulder. While runStatus is RUN_START and the boulder is not halted, Update
 * raises speed by 8 per second up to maxSpeed. Move turns the boulder mesh in proportion to speed
 * and toggles dust, and CalculateAnimSpeed maps speed to a band from 0 to 5. A step-timing gear
 * model only records a requested gear in changeGearTo and sets changeGearStatus to 1. HaltRunner
 * freezes everything through isHalted until Reset clears it, along with the gear fields and the
 * flags on airborneState and leftFootState.
 */
using UnityEngine;

public class BoulderMoveControl : MonoBehaviour
{
    /// <summary>
    /// Values for runStatus; Update accelerates only for RUN_START.
    /// </summary>
    public const int RUN_START = 1;
    public const int RUN_STOP = 2;

    public int runStatus;
    public float maxSpeed;
    public HurdleScript leftFootState;
    public float speed;
    public AirborneScript airborneState;
    /// <summary>
    /// Input to CalculateAccelerationRate: seconds between the last two steps.
    /// </summary>
    public float elapsedTimeBetweenSteps;
    public int targetGear;
    public int currentGear;
    public int leanedState;
    public int changeGearStatus;
    public int changeGearTo;
    public float timeSinceLastStep;
    public GUIStyle labelFont;
    public bool show;
    private float scalingX; //debug

	/// <summary>
	/// When true, Reset does not touch leftFootState, so it may be left unassigned.
	/// </summary>
	public bool doesNotDoHurdles;
	public bool isHalted;

	public GameObject crushedPlayerGO;
	public GameObject boulderGO;
	public GameObject dustGO;

    // Use this for initialization
    void Start()
    {
		// The crushed player and dust begin hidden; only Move toggles dust.
		crushedPlayerGO.SetActive(false);
		dustGO.SetActive(false);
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
		if(!doesNotDoHurdles)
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
        // After Reset the boulder stays still until runStatus is set to RUN_START.
        runStatus = RUN_STOP;
        timeSinceLastStep = 0;
		isHalted = false;
    }

    public void CalculateAccelerationRate()
    {
        // Shorter step gaps give higher gears, and uphill lowers most bands. For example, a 0.3 s
        // gap gives gear 4, or gear 2 uphill. A gap of 0 or less gives gear 0.
        if (elapsedTimeBetweenSteps > 0 && elapsedTimeBetweenSteps <= 0.25) //gear high
        {
            targetGear = 5;
            if (airborneState.isUphill)
            {
                targetGear = 3;
            }
        }
        else if (elapsedTimeBetweenSteps > 0.25f && elapsedTimeBetweenSteps <= 0.4f)//gear 4
        {
            targetGear = 4;
            if (airborneState.isUphill)
            {
                targetGear = 2;
            }
        }
        else if (elapsedTimeBetweenSteps > 0.4f && elapsedTimeBetweenSteps <= 0.5)//gear 3
        {
            targetGear = 3;
            if (airborneState.isUphill)
            {
                targetGear = 1;
            }
        }
        else if (elapsedTimeBetweenSteps > 0.5f && elapsedTimeBetweenSteps <= 0.6)//gear 2
        {
            targetGear = 2;
            if (airborneState.isUphill)
            {
                targetGear = 1;
            }
        }
        else if (elapsedTimeBetweenSteps > 0.6f)//gear 1
        {
            targetGear = 1;
        }
        else
        {
            targetGear = 0; //no gear
        }

        // A change is requested only when the gear differs, but the step timer resets on every
        // call.
        if (currentGear != targetGear)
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
    /// Acts only when no change is pending and currentGear is above 0. It lowers targetGear by 2
    /// when stopping and by 1 otherwise, never below 0. For example, targetGear 1 while stopping
    /// becomes 0.
    /// </summary>
    private void ChangeDown(bool isStopping)
    {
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
                targetGear -= 1;
                if (targetGear < 0)
                {
                    targetGear = 0;
                }
            }

            changeGearStatus = 1;
            changeGearTo = targetGear;
            timeSinceLastStep = 0;
        }
    }

    public int CalculateAnimSpeed()
    {
		if(!isHalted)
		{
	        // Bands are [0.15, 2.5] for 1, up to 4.5 for 2, up to 8 for 3, up to 12 for 4 and up
	        // to maxSpeed for 5.
	        if (speed >= 0.15f && speed <= 2.5f)
	        {
	            return 1;
	        }
	        else if (speed > 2.5f && speed <= 4.5f)
	        {
	            return 2;
	        }
	        else if (speed > 4.5f && speed <= 8f)
	        {
	            return 3;
	        }
	        else if (speed > 8f && speed <= 12f)
	        {
	            return 4;
	        }
	        else if (speed > 12f && speed <= maxSpeed)
	        {
	            return 5;
	        }
		}

        // Zero is returned when halted, below 0.15 or above maxSpeed.
        return 0;
    }

    public void SlowRunner()
    {
		// SlowRunner does not set isHalted, so under RUN_START Update accelerates again from 6.
		// With maxSpeed 16, it is back at full speed after 1.25 s.
		speed = 6f;
        changeGearStatus = 0;
        currentGear = 0;
    }

    public void HaltRunner()
    {
        speed = 0;
        changeGearStatus = 0;
        currentGear = 0;
		// Blocks Update, Move and CalculateAnimSpeed until Reset clears it.
		isHalted = true;
    }

	public void Move()
	{
		if(!isHalted)
		{
			// Turns 12 degrees per unit of speed per second about local Z; speed 10 gives 120
			// degrees per second.
			boulderGO.transform.Rotate(0, 0, 12f * speed * Time.deltaTime);

			// Dust shows at speed 10 or more. While halted, Move leaves it in its last state.
			if(speed >= 10)
			{
				dustGO.SetActive(true);
			}
			else
			{
				dustGO.SetActive(false);
			}
		}
	}

    // Update is called once per frame
    void Update()
    {
        if (runStatus == RUN_START && !isHalted)
        {
            speed += Time.deltaTime * 8;
            if (speed >= maxSpeed)
            {
                speed = maxSpeed;
            }
        }
    }
}
