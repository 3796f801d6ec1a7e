/*
 * Tracks a combine harvester runner's speed and gear. Update raises speed toward maxSpeed while
 * runStatus is RUN_START. CalculateAnimSpeed maps speed to a band from 0 to 5.
 * CalculateAccelerationRate turns the gap between steps into a gear-change request in
 * changeGearStatus and changeGearTo. isHalted, set by HaltRunner and cleared by Reset, freezes
 * acceleration, wheel spin and the band.
 */
using UnityEngine;

public class CombineMoveControl : MonoBehaviour {
	
	public const int RUN_START = 1;
	public const int RUN_STOP = 2;
	public int runStatus;
	
	public float maxSpeed = 16.0f;
	
	public ParticleSystem cornDebrisPS;
	
	public float speed = 0.0f;
	
	public AirborneScript airborneState;
	public float elapsedTimeBetweenSteps = 0.0f;

	public int targetGear = 0;
	public int currentGear = 0;
	
	public int leanedState = 0;
	public int changeGearStatus = 0;
	public int changeGearTo = 0;
	
	public float timeSinceLastStep = 0.0f;
	 
	public GUIStyle labelFont;
	
	public bool show = false;
	
	private float scalingX;
	
	public bool doesNotDoHurdles = false;
	
	public bool isHalted = false;
	
	public GameObject frontWheelsGO;
	public GameObject rearWheelsGO;
	
	public CornChopper cornChopper;
	
	// Use this for initialization
	void Start () {
		
	}

	/// <summary>
	/// Returns to a stopped state with RUN_STOP and clears the race and obstacle flags on
	/// airborneState; isUphill is left as it is.
	/// </summary>
	public void Reset(){
		
		speed = 0.0f;
				
		changeGearTo = 0;
		changeGearStatus = 0;
				

		targetGear = 0;
		currentGear = 0;
		leanedState = currentGear;
		elapsedTimeBetweenSteps = 0.0f;
		
		changeGearStatus = 0;
		
		airborneState.raceOver = false;
		airborneState.toSloMo = false;
		airborneState.toSlowDown = false;
		airborneState.toEaseToFinish = false;
		airborneState.isMightyGymEffect = false;
		
		airborneState.isObstacleOver = false;
		airborneState.isObstacleUnder = false;
		airborneState.isHurdle = false;
		
		runStatus = CombineMoveControl.RUN_STOP;
		
		timeSinceLastStep = 0.0f;

		isHalted = false;
	}
	
	/// <summary>
	/// Shorter gaps between steps give higher gears, and uphill lowers every band of 0.6 s and
	/// shorter: a 0.3 s gap gives gear 4, or 2 uphill. A gap of zero or less gives gear 0. A
	/// request is recorded only when the target differs from currentGear.
	/// </summary>
	public void CalculateAccelerationRate(){
		
		if(elapsedTimeBetweenSteps > 0.0f && elapsedTimeBetweenSteps <= 0.25f){
			targetGear = 5;
			if(airborneState.isUphill){ 
				targetGear = 3;
			}
		} else if(elapsedTimeBetweenSteps > 0.25f && elapsedTimeBetweenSteps <= 0.4f){
			targetGear = 4;
			if(airborneState.isUphill){ 
				targetGear = 2;
			}
		} else if(elapsedTimeBetweenSteps >  0.4f && elapsedTimeBetweenSteps <= 0.5f){
			targetGear = 3;
			if(airborneState.isUphill){ 
				targetGear = 1;
			}
		} else if(elapsedTimeBetweenSteps > 0.5f && elapsedTimeBetweenSteps <= 0.6f){
			targetGear = 2;
			if(airborneState.isUphill){ 
				targetGear = 1;
			}
		} else if(elapsedTimeBetweenSteps > 0.6f){
			targetGear = 1;
		} else{
			targetGear = 0;
		}
		
		if(currentGear != targetGear){
			ChangeGear(targetGear);
		}
		
		timeSinceLastStep = 0.0f;
	}
	
	public void ChangeGear(int toChangeTo){
		changeGearStatus = 1;
		changeGearTo = toChangeTo;
	}
	
	private void ChangeDown(bool isStopping){
		
		// Acts only with no change pending and a gear above zero. It steps down from targetGear,
		// not currentGear, by 2 when stopping or by 1 otherwise, and never goes below 0.
		if(changeGearStatus == 0 && currentGear > 0){
			
			if(isStopping){
				targetGear = targetGear -2;
				if(targetGear < 0){
					targetGear = 0;
				}
			} else {
				targetGear = targetGear - 1;
				if(targetGear < 0){
					targetGear = 0;
				}
			}
			
			changeGearStatus = 1;
			changeGearTo = targetGear;
	
			timeSinceLastStep = 0.0f;
		}
	}
	
	public int CalculateAnimSpeed(){
		
		if(!isHalted){
			// Bands are closed at the top: speed 5 gives band 3. A speed under 0.15 or over
			// maxSpeed, or a halted runner, gives 0.
			if(speed >= 0.15f && speed <= 2.5f){
				return 1;
			} else if(speed > 2.5f && speed <= 4.5f){
				return 2;
			} else if(speed > 4.5f && speed <= 8.0f){
				return 3;
			} else if(speed > 8.0f && speed <= 12.0f){
				return 4;
			} else if(speed > 12.0f && speed <= maxSpeed){
				return 5;
			}
		}
		return 0;
	}
	
	public void SlowRunner(){
		speed = 6.0f;
		changeGearStatus = 0;
		currentGear =0;
	}
	
	public void HaltRunner(){
		
		print("=>CombineMoveControl::HaltRunner()");
		
		speed = 0.0f;
		changeGearStatus = 0;
		currentGear = 0;
		isHalted = true;
		
		cornDebrisPS.Stop();
	}
	
	
	public void Move(){
		
		if(!isHalted){
		
		// Turns both wheel sets about local X at 12 degrees per second per unit of speed, so 192
		// degrees a second at speed 16.
		frontWheelsGO.transform.Rotate(12f * speed * Time.deltaTime, 0.0f, 0.0f);
		rearWheelsGO.transform.Rotate(12f * speed * Time.deltaTime, 0.0f, 0.0f);
		
		if(cornChopper.isStopHarvestingCorn){
			cornDebrisPS.Stop();
		}
		}
	}
	
	
	// Update is called once per frame
	void Update () {
		
		if(runStatus == CombineMoveControl.RUN_START){
			if(!isHalted){
				// Gains 8 units a second, so from 0 it reaches the default maxSpeed of 16 in 2 s.
				speed += Time.deltaTime * 8.0f;
			
				if(speed >= maxSpeed){
					speed = maxSpeed;
				}
			}
		}
	}
}
