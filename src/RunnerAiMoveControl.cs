/*
 * Drives an AI runner's speed through a set of gears. A gear change is requested only by setting
 * changeGearStatus and changeGearTo. While runStatus is RUN_START, Update then ramps speed toward
 * that gear's target each frame and records the gear once it is reached. Move applies a separate
 * slowdown when the linked AirborneScript asks for it, and CalculateAnimSpeed maps speed to an
 * animation band.
 */
using UnityEngine;

public class RunnerAiMoveControl : MonoBehaviour {

	public const int RUN_START = 1;
	public const int RUN_STOP = 2;
	
	public int runStatus;	
	
	public float maxSpeed;
	public float speed;
	public float aiOnMarksTimeMax;
	public float aiOnMarksTime;
	public int aiIsOnMarks = 0;
	public float aiSpeedMax;
	public float aiReactionTimeMax;
	public float aiReactionTime;
	
	public AirborneScript airborneState;
	public float elapsedTimeBetweenSteps;
	public int targetGear;
	public int currentGear;
	public int changeGearStatus = 0;
	public int changeGearTo;
	
	public void Reset() {
		speed = 0.0f;
		changeGearTo = 0;
		changeGearStatus = 0;
		targetGear = 0;
		currentGear = 0;
		elapsedTimeBetweenSteps = 0.0f;
		changeGearStatus = 0;
		airborneState.raceOver = false;
		airborneState.toSloMo = false;
		airborneState.toSlowDown = false;
		// Update does nothing until runStatus is set to RUN_START.
		runStatus = RUN_STOP;
		
	}
	
	/// <summary>
	/// Always requests top gear 5, unless that is already the current gear.
	/// </summary>
	public void CalculateAccelerationRate() {
		targetGear = 5;
		if(currentGear != targetGear) {
			ChangeGear(targetGear);
		}
	}
	
	private void ChangeGear(int toChangeTo){
		changeGearStatus = 1;
		changeGearTo = toChangeTo;
	}
	
	/// <summary>
	/// Snaps speed to 6 and cancels any pending change, leaving gear 0 recorded.
	/// </summary>
	public void SlowRunner() {
		speed = 6.0f;
		changeGearStatus = 0;
		currentGear = 0;
	}
	
	private void ChangeDown() {
		// Steps down only when no change is pending and a gear above 0 is recorded.
		if(changeGearStatus == 0 && currentGear > 0) {
			targetGear --;
			if(targetGear < 0)
				targetGear = 0;
			changeGearStatus = 1;
			changeGearTo = targetGear;
		}
	}

	/// <summary>
	/// Bands are open below and closed above, so speed 9 gives 4. Speed of 0.15 or less, or above
	/// aiSpeedMax, gives 0.
	/// </summary>
	public int CalculateAnimSpeed() {
		if(speed > 0.15f && speed <= 2.5f) {
			return 1;
		} else if(speed > 2.5f && speed <= 4.5f) {
			return 2;
		} else if(speed > 4.5f && speed <= 8.0f) {
			return 3;
		} else if(speed > 8.0f && speed <= 12.0f) {
			return 4;
		} else if(speed > 12.0f && speed <= aiSpeedMax) {
			return 5;
		}
		
		return 0;
	}
	/// <summary>
	/// Uses Time.deltaTime, so it must be called every frame to slow the runner by 10 units per
	/// second down to 0. It ignores runStatus.
	/// </summary>
	public void Move() {
		if(airborneState.toSlowDown) {
			speed -= Time.deltaTime * 10.0f;
			if(speed <= 0.0f) {
				speed = 0.0f;
			}
		}
		
	}
	
	void Update () {
	
			if(runStatus == RUN_START) {
			if(changeGearStatus == 1) {
				// Targets per gear: 0 to 0, 1 to 4, 2 to 6, 3 to 8, 4 to 11, 5 to aiSpeedMax.
				// Below gear 5, speed is not clamped on arrival, so from 5.9 with deltaTime 0.02,
				// gear 2 ends at 6.06.
				switch(changeGearTo){
				case 0:
					speed -= Time.deltaTime * 6.0f;
					if(speed <= 0.0f) {
						speed = 0.0f;
						changeGearStatus = 0;
						currentGear = 0;
					}
					break;
				case 1:
					if(speed < 4.0f) {
						speed += Time.deltaTime * 6.0f;
						if(speed >= 4.0f) {
							changeGearStatus = 0;
							currentGear = 1;
						}
					} else if(speed > 4.0f) {
						speed -= Time.deltaTime * 6.0f;
						if(speed <= 4.0f) {
							changeGearStatus = 0;
							currentGear = 1;
						}
					}
					break;
				case 2:
					if(speed < 6.0f) {
						speed += Time.deltaTime * 8.0f;
						if(speed >= 6.0f) {
							changeGearStatus = 0;
							currentGear = 2;
						}
					} else if(speed > 6.0f) {
						speed -= Time.deltaTime * 8.0f;
						if(speed <= 6.0f) {
							changeGearStatus = 0;
							currentGear = 2;
						}
					}
					break;
				case 3:
					if(speed < 8.0f) {
						speed += Time.deltaTime * 6.0f;
						if(speed >= 8.0f) {
							changeGearStatus = 0;
							currentGear = 3;
						}
					} else if(speed > 8.0f) {
						speed -= Time.deltaTime * 6.0f;
						if(speed <= 8.0f) {
							changeGearStatus = 0;
							currentGear = 3;
						}
					}
					break;
				case 4:
					if(speed < 11.0f) {
						speed += Time.deltaTime * 8.0f;
						if(speed >= 11.0f) {
							changeGearStatus = 0;
							currentGear = 4;
						}
					} else if(speed > 11.0f) {
						speed -= Time.deltaTime * 8.0f;
						if(speed <= 11.0f) {
							changeGearStatus = 0;
							currentGear = 4;
						}
					}
					break;
				// This gear only accelerates, and it clamps speed to aiSpeedMax on arrival.
				case 5:
					if(speed < aiSpeedMax) {
						speed += Time.deltaTime * 12.0f;
						if(speed >= aiSpeedMax) {
							speed = aiSpeedMax;
							changeGearStatus = 0;
							currentGear = 5;
						}
					}
					break;
				}
			}
			}
	}
}
