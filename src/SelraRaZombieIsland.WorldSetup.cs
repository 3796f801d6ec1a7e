/*
 * Builds the whole course at level start. It walks the route of tile type numbers and instantiates
 * one prefab per entry at a running position, altitude and compass heading. The first four tiles
 * stay active and the rest are hidden. Each tile also gets snow, zombies, boxcart obstacles or
 * race vehicle references as its type requires. AdjustCurrentTilePosition runs before each
 * placement, and AddToCurrentTilePosition, the altitude step and CalculateDirection run after it,
 * so this shared state describes the next tile to place. After the loop, the track counters, the
 * vehicle objects and the player's max speed are set for the race start.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public partial class SelraRaZombieIsland : MonoBehaviour {

	private void InitWorldALL (){
			print("=>INIT WORLD: level = " + gameData.currentCourseLevel);

			isAutoTrigger = false;
			uiAmazon.BringOnFeet();
			uiAmazon.BringOnLR ();
			// The heading starts at 1, which the placement code turns into a 90 degree Y rotation
			// and AdjustCurrentTilePosition treats as the +x direction.
			currentCompassDirection = 1;
			currentRaceCompassDirection = 1;
			// One slot per route entry, indexed the same way as trackRouteTile.
			trackLoopsALL = new GameObject[courseData.course.trackRouteTile.Length];
			for (int t=0; t < courseData.course.trackRouteTile.Length; t++) {
				// Both counters follow t, so trackRouteTile[currentRaceTrackNum] below reads the
				// same tile type as trackRouteTile[t].
				currentTrackNum = t;
				currentRaceTrackNum = t;

				AdjustCurrentTilePosition(currentTrackNum);

				// The prefab is picked by tile type number through tilePrefabName.
				// currentTilePos.y supplies world Z and currentAltitude supplies Y. The heading is
				// multiplied by 90, so heading 2 gives a 180 degree turn.
				trackLoopsALL[t] = Instantiate (Resources.Load ("Prefabs/Zombie Tiles/" + tilePrefab.tilePrefabName [courseData.course.trackRouteTile [t]]), new Vector3 (currentTilePos.x, currentAltitude, currentTilePos.y), Quaternion.Euler (0, currentCompassDirection * 90, 0)) as GameObject;

				// Only route tiles 0 to 3 start visible and are copied into trackCurrent, which
				// therefore needs at least four slots.
				if (t >= 0 && t <= 3) {
					trackLoopsALL [t].SetActive (true);
					trackCurrent [t] = trackLoopsALL [t];
					trackCurrent [t].GetComponent<ZombieTileInfo> ().tileTypeNum = courseData.course.trackRouteTile[currentRaceTrackNum];
				} else {
					trackLoopsALL [t].SetActive (false);
				}

				// The snow check is repeated for every tile. Each snowy tile gets its own snow
				// object, parented to it 25 units above its origin and tipped 90 degrees about X.
				CheckIfIsSnow ();
				if (gameData.isSnowing) {
					GameObject go = Instantiate (snowParentPrefab, new Vector3 (0, 0, 0), Quaternion.Euler (0, 0, 0));
					go.transform.parent = trackLoopsALL [t].transform;
					go.transform.localPosition = new Vector3 (0f, 25f, 0f);
					go.transform.eulerAngles = new Vector3 (90f, 0f, 0f);
				}
				// The advance must follow instantiation, because this tile was placed at the
				// position before the advance.
				AddToCurrentTilePosition (currentTrackNum);

				// Zombies are set up here only on route tiles 1 and 2.
				if(t==1 || t==2){
					InitZombieOnTiles (t , currentRaceTrackNum);
				}

				if (courseData.course.trackRouteTile [currentRaceTrackNum] == 62 || courseData.course.trackRouteTile [currentRaceTrackNum] == 63 || courseData.course.trackRouteTile [currentRaceTrackNum] == 64) {
					// On level 16, every chase object on tiles of type 62, 63 or 64 is switched
					// off.
					if (gameData.currentCourseLevel == 16) {
						GameObject[] goDodgeChase = trackLoopsALL [t].GetComponent<ZombieChaseTileObjects> ().chaseGO;
						for (int i = 0; i < goDodgeChase.Length; i++) {
							goDodgeChase [i].SetActive (false);
						}
					}
				}

				//race vehicles
				if(courseData.course.trackRouteTile[t]==35 || courseData.course.trackRouteTile[t]==83 || courseData.course.trackRouteTile[t]==131){
					// Start tiles of type 35, 83 or 131 hand their references to
					// raceVehicleDataStart; if the route has several, the last one wins.
					raceVehicleDataStart.startPosGO = trackLoopsALL[t].GetComponent<RaceVehicleData>().startPosGO;
					raceVehicleDataStart.vehicleGO = trackLoopsALL[t].GetComponent<RaceVehicleData>().vehicleGO;
					raceVehicleDataStart.vehicleAnim = trackLoopsALL[t].GetComponent<RaceVehicleData>().vehicleAnim;
				}
				if(courseData.course.trackRouteTile[t]==132 || courseData.course.trackRouteTile[t]==84 || courseData.course.trackRouteTile[t]==38){
					// End tiles of type 132, 84 or 38 fill raceVehicleDataEnd, and their vehicle
					// starts hidden.
					raceVehicleDataEnd.startPosGO = trackLoopsALL[t].GetComponent<RaceVehicleData>().startPosGO;
					raceVehicleDataEnd.vehicleGO = trackLoopsALL[t].GetComponent<RaceVehicleData>().vehicleGO;
					raceVehicleDataEnd.vehicleAnim = trackLoopsALL[t].GetComponent<RaceVehicleData>().vehicleAnim;
					raceVehicleDataEnd.vehicleGO.SetActive(false);
				}

				//boxcart
				if(courseData.course.trackRouteTile[currentRaceTrackNum] == 30 || courseData.course.trackRouteTile[currentRaceTrackNum] == 31 || courseData.course.trackRouteTile[currentRaceTrackNum] == 32 || courseData.course.trackRouteTile[currentRaceTrackNum] == 88 || courseData.course.trackRouteTile[currentRaceTrackNum] == 89 || courseData.course.trackRouteTile[currentRaceTrackNum] == 126 || courseData.course.trackRouteTile[currentRaceTrackNum] == 127 || courseData.course.trackRouteTile[currentRaceTrackNum] == 128 || courseData.course.trackRouteTile[currentRaceTrackNum] == 129 || courseData.course.trackRouteTile[currentRaceTrackNum] == 130){
					// Each obstacle set maps from a pair of tile types: 30 or 126 gives 1, 31 or
					// 127 gives 2, 32 or 128 gives 3, 88 or 129 gives 4, and 89 or 130 gives 5.
					GameObject[] goObsPos = trackLoopsALL[t].GetComponent<BoxcartDodgePos>().obstaclePos;
					int obsSet=0;
					if(courseData.course.trackRouteTile[currentRaceTrackNum] == 30 || courseData.course.trackRouteTile[currentRaceTrackNum] == 126){
						obsSet = 1;
					}
					else if(courseData.course.trackRouteTile[currentRaceTrackNum] == 31 || courseData.course.trackRouteTile[currentRaceTrackNum] == 127){
						obsSet = 2;
					}
					else if(courseData.course.trackRouteTile[currentRaceTrackNum] == 32 || courseData.course.trackRouteTile[currentRaceTrackNum] == 128){
						obsSet = 3;
					}
					else if(courseData.course.trackRouteTile[currentRaceTrackNum] == 88 || courseData.course.trackRouteTile[currentRaceTrackNum] == 129){
						obsSet = 4;
					}
					else if(courseData.course.trackRouteTile[currentRaceTrackNum] == 89 || courseData.course.trackRouteTile[currentRaceTrackNum] == 130){
						obsSet = 5;
					}
					// Entry i of the set is an index into obstacleGO, spawned at obstaclePos[i].
					// obstaclePos therefore needs at least as many entries as the set has.
					int[] obsArr = obsDataSetBoxkart.GetObstacleDataSet(obsSet);
					GameObject[] goObsType = trackLoopsALL[t].GetComponent<BoxcartDodgePos>().obstacleGO;

					for (int i = 0; i < obsArr.Length; i++) {
						if (obsArr [i] != 10) {//10=nothing
							GameObject go = Instantiate (goObsType [obsArr [i]], goObsPos [i].transform.position, Quaternion.Euler (0, 0, 0)) as GameObject;
							go.transform.parent = trackLoopsALL[t].transform;
							go.transform.localEulerAngles = new Vector3 (0f, 0f, 0f);	//doesn't do anything but just in case zombie has been elevated for escalator angle
							// Entries equal to 5 spawn a prefab with a ZombieAI, which receives
							// the shared gameData and is flagged as an obstacle.
							if (obsArr [i] == 5) {
								go.GetComponent<ZombieAI>().gameData = gameData;
								go.GetComponent<ZombieAI>().isObstacle = true;
							}
						}
					}
				}
				// Altitude rises by the per-type height in trackPosY after placement, so the next
				// tile starts at the new height. CalculateDirection then sets the heading the next
				// tile will use.
				currentAltitude += courseData.trackPosY[courseData.course.trackRouteTile[currentRaceTrackNum]];
				CalculateDirection (courseData.course.trackRouteTile [t]);
			}
			// All track counters resume at 4, the first index after the four tiles kept active.
			currentTrackNum = 4;
			currentRaceTrackNum = 4;
			combineCurrentTrackNum = 4;
			combineCurrentRaceTrackNum = 4;
			giantCurrentTrackNum = 4;
			giantCurrentRaceTrackNum = 4;

			// This reads the entry after currentRaceTrackIndex, so the route must extend at least
			// one tile past that index.
			gameData.nextRaceTrackOn = courseData.course.trackRouteTile[currentRaceTrackIndex + 1];
			gameData.currentRaceTrackOn = courseData.course.trackRouteTile [currentRaceTrackIndex];
			combineCurrentRaceTrackOn = courseData.course.trackRouteTile [combineCurrentRaceTrackIndex];
			giantCurrentRaceTrackOn = courseData.course.trackRouteTile [giantCurrentRaceTrackIndex];

			// The snowboard check below also sets the body rotation and runs after this one, but
			// it only resets the tilt when boxcart racing is off.
			if (isBoxcartRacing) {
				boxcartGO.SetActive(true);
				LeanTween.rotateLocal (athleteBodyGO, new Vector3 (gameData.boxcartSlopeAngle, 0f, 0f), 0.15f);
			} else {
				boxcartGO.SetActive(false);
				LeanTween.rotateLocal (athleteBodyGO, new Vector3 (0f, 0f, 0f), 0.15f);
			}

			if(isSnowboardRacing){
				snowboardGO.SetActive(true);
				LeanTween.rotateLocal (athleteBodyGO, new Vector3 (gameData.boxcartSlopeAngle, 0f, 0f), 0.15f);
			}
			else{
				snowboardGO.SetActive(false);
				if (!isBoxcartRacing) {
					LeanTween.rotateLocal (athleteBodyGO, new Vector3 (0f, 0f, 0f), 0.15f);
				}
			}

			// The tricycle mode switches both the visible vehicle and the player's speed cap.
			if (gameData.isTricycleRacing) {
				playerRMC.maxSpeed = tricycleMaxSpeed;
				tricycleGO.SetActive (true);
			} else {
				playerRMC.maxSpeed = regularMaxSpeed;
				tricycleGO.SetActive (false);
			}
	}
	/// <summary>
	/// Shifts currentTilePos by half a tile along the current heading for certain tile types,
	/// before tile i is placed. Heading 1 adds to x, 3 subtracts from x, 0 adds to y and 2
	/// subtracts from y. Each branch returns, so at most one shift happens, and any other type or
	/// heading leaves the position unchanged. For example, type 21 with heading 1 and trackSizeX of
	/// 40 moves x by 20.
	/// </summary>
	private void AdjustCurrentTilePosition(int i){
		// For types 63 and 79, the x shifts below also use trackSizeY.
		if (courseData.course.trackRouteTile [i] == 63 || courseData.course.trackRouteTile [i] == 79) {
			if (currentCompassDirection == 2) {
				currentTilePos.y -= courseData.trackSizeY * .5f;
				return;
			}
		}
		if (courseData.course.trackRouteTile [i] == 63 || courseData.course.trackRouteTile [i] == 79) {
			if (currentCompassDirection == 0) {
				currentTilePos.y += courseData.trackSizeY * .5f;
				return;
			}
		}
		if (courseData.course.trackRouteTile [i] == 63 || courseData.course.trackRouteTile [i] == 79) {
			if (currentCompassDirection == 1) {
				currentTilePos.x += courseData.trackSizeY * .5f;
				return;
			}
		}
		if (courseData.course.trackRouteTile [i] == 63 || courseData.course.trackRouteTile [i] == 79) {
			if (currentCompassDirection == 3) {
				currentTilePos.x -= courseData.trackSizeY * .5f;
				return;
			}
		}
		if (courseData.course.trackRouteTile [i] == 64 || courseData.course.trackRouteTile [i] == 80) {
			if (currentCompassDirection == 1) {
				currentTilePos.x += courseData.trackSizeX * .5f;
				return;
			}
		}
		if (courseData.course.trackRouteTile [i] == 64 || courseData.course.trackRouteTile [i] == 80) {
			if (currentCompassDirection == 3) {
				currentTilePos.x -= courseData.trackSizeX * .5f;
				return;
			}
		}
		if (courseData.course.trackRouteTile [i] == 64 || courseData.course.trackRouteTile [i] == 80) {
			if (currentCompassDirection == 0) {
				currentTilePos.y += courseData.trackSizeY * .5f;
				return;
			}
		}
		if (courseData.course.trackRouteTile [i] == 64 || courseData.course.trackRouteTile [i] == 80) {
			if (currentCompassDirection == 2) {
				currentTilePos.y -= courseData.trackSizeY * .5f;
				return;
			}
		}
		if (courseData.course.trackRouteTile [i] == 21 || courseData.course.trackRouteTile [i] == 58) {
			if (currentCompassDirection == 1) {
				currentTilePos.x += courseData.trackSizeX * .5f;
				return;
			}
		}
		if (courseData.course.trackRouteTile [i] == 21 || courseData.course.trackRouteTile [i] == 58) {
			if (currentCompassDirection == 3) {
				currentTilePos.x -= courseData.trackSizeX * .5f;
				return;
			}
		}
		if (courseData.course.trackRouteTile [i] == 21 || courseData.course.trackRouteTile [i] == 58) {
			if (currentCompassDirection == 0) {
				currentTilePos.y += courseData.trackSizeY * .5f;
				return;
			}
		}
		if (courseData.course.trackRouteTile [i] == 21 || courseData.course.trackRouteTile [i] == 58) {
			if (currentCompassDirection == 2) {
				currentTilePos.y -= courseData.trackSizeY * .5f;
				return;
			}
		}
		// Types 52, 53, 22 and 119 follow the same half-tile rule as types 21 and 58.
		if (courseData.course.trackRouteTile [i] == 52 || courseData.course.trackRouteTile [i] == 53 || courseData.course.trackRouteTile [i] == 22 || courseData.course.trackRouteTile [i] == 119) {
			if (currentCompassDirection == 1) {
				currentTilePos.x += courseData.trackSizeX * .5f;
				return;
			}
		}
		if (courseData.course.trackRouteTile [i] == 52 || courseData.course.trackRouteTile [i] == 53 || courseData.course.trackRouteTile [i] == 22 || courseData.course.trackRouteTile [i] == 119) {
			if (currentCompassDirection == 3) {
				currentTilePos.x -= courseData.trackSizeX * .5f;
				return;
			}
		}
		if (courseData.course.trackRouteTile [i] == 52 || courseData.course.trackRouteTile [i] == 53 || courseData.course.trackRouteTile [i] == 22 || courseData.course.trackRouteTile [i] == 119) {
			if (currentCompassDirection == 0) {
				currentTilePos.y += courseData.trackSizeY * .5f;
				return;
			}
		}
		if (courseData.course.trackRouteTile [i] == 52 || courseData.course.trackRouteTile [i] == 53 || courseData.course.trackRouteTile [i] == 22 || courseData.course.trackRouteTile [i] == 119) {
			if (currentCompassDirection == 2) {
				currentTilePos.y -= courseData.trackSizeY * .5f;
				return;
			}
		}
	}
}
