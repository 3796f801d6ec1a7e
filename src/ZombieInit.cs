/*
 * Places a tile's zombies from a pool, one every 0.1 to 0.3 seconds, after InitZombieTypes
 * supplies the pool, types, tile ID and targets. Start must first size zombieGO and zombieCWP to
 * the start positions. Each zombie is moved to its start point and gets gravity, waypoints, a move
 * status chosen from its type and tile ID, a chase target and optional clothing. Update also
 * watches each zombie's settleTime to hand it its waypoint index later, and it ends the run once
 * every placed zombie has settled.
 */
using UnityEngine;

public class ZombieInit : MonoBehaviour {
	
	public GameObject[] startPos;
	public int[] zombieType;
	public int[] zombieClothingType;
	public int[] zombieCWP;
	public ZombieAI[] zombieGO;
	public ZombieAI[] zombiePoolGO;
	public GameObject targetGO;
	public WayPointsFollow zombieWP;
	public float elapsedTime;
	public float releaseTime;
	public int currentZombie;
	public bool beginInitZombies;
	public int tileTypeId;
	public int walkingType;
	public WayPointsFollow targetWP;
	public ZombieCount zombieData;
	
	private bool isHolidayLevel;
	
	void Start () 
	{
		zombieGO = new ZombieAI[startPos.Length];
		zombieCWP = new int[startPos.Length];
		
		releaseTime = Random.Range(0.1f, 0.3f);
	}
	
	/// <summary>
	/// Only records inputs and arms Update. zTypes and zPoolGO need at least as many entries as the
	/// zombies to be placed, and a non-empty zClothingTypes needs the same.
	/// </summary>
	public void InitZombieTypes(
		int tileID, 
		int[] zTypes, 
		GameObject runnerGO, 
		WayPointsFollow waypoints, 
		ZombieCount zData, 
		ZombieAI[] zPoolGO,
		bool argIsHolidayLevel,
		int[] zClothingTypes = null)
	{
		zombiePoolGO = zPoolGO;
		beginInitZombies = true;
		elapsedTime = 0.0f;
		currentZombie = 0;
		tileTypeId = tileID;
		zombieType = zTypes;
		targetGO = runnerGO;
		targetWP = waypoints;
		zombieData = zData;
		zombieClothingType = zClothingTypes;
		isHolidayLevel = argIsHolidayLevel;
	}
	
	void Update ()
	{
		if (beginInitZombies)
		{
			int count = 0;
			
			// INITIAL PARAMETERS FOR EACH ZOMBIE
			for (int i = 0; i < zombieGO.Length; i++)
			{
				if (zombieGO[i] != null) 
				{
					// SET ZOMBIE WAYPOINT AFTER X SECONDS TO PREVENT INSTANT MOVE
					if (zombieGO[i].settleTime >= 0.5f && zombieGO[i].settleTime < 0.8f)
					{
						// For all of the 0.5 to 0.8 window, the stored index is written again each
						// frame.
						zombieGO[i].currentWP = zombieCWP[i];
					}
				
					// Placed zombies that have reached settleTime 1.0 count toward ending the run.
					if (zombieGO[i].settleTime >= 1.0f)
					{
						count++;
					}
				}
			}

			// Every zombie this tile places has settled: stop, so pooled zombies a later tile reuses
			// keep that tile's waypoints.
			int placed = Mathf.Min(zombieGO.Length, zombieType.Length);
			// Example: 4 start points and 3 types give placed = 3, so the run ends once three
			// zombies are placed and all three have settled.
			if (currentZombie >= placed && count >= placed)
			{
				beginInitZombies = false;
			}
			
			if (currentZombie < zombieGO.Length)
			{
				// ADMINISTER WHEN TO INSTANTIATE EACH ZOMBIE PACEMENT
				elapsedTime += Time.deltaTime;

				if(elapsedTime >= releaseTime)
				{
					elapsedTime = 0.0f;
					if(currentZombie < zombieType.Length)
					{
						// Pool entry i always goes to start point i.
						zombieGO[currentZombie] = zombiePoolGO[currentZombie];
						
						zombieGO[currentZombie].transform.position 	= startPos[currentZombie].transform.position;
						zombieGO[currentZombie].transform.rotation 	= startPos[currentZombie].transform.rotation;
						
						zombieGO[currentZombie].GetComponent<Rigidbody>().useGravity = true;
						
						// Uses this component's own zombieWP, not the targetWP passed in, and
						// maxWP is taken from its waypoint count.
						zombieGO[currentZombie].zombieWP = zombieWP;
						
						zombieGO[currentZombie].maxWP = zombieWP.waypoints.Length;
						zombieGO[currentZombie].tileId = tileTypeId;
						zombieGO[currentZombie].name = "Zombie";
						
						zombieGO[currentZombie].zombieAnim.animStatus = zombieType[currentZombie];
						zombieGO[currentZombie].Reset();
						
						// IDLE OR GRAB
						if (zombieGO[currentZombie].zombieAnim.animStatus == ZombieAnimation.STATIC_ZOMBIE ||
							zombieGO[currentZombie].zombieAnim.animStatus == ZombieAnimation.SNEAKING ||
							zombieGO[currentZombie].zombieAnim.animStatus == ZombieAnimation.GRABBING)	
						{
							// Idle, sneaking and grabbing zombies start at waypoint 0.
							zombieGO[currentZombie].moveStatus = ZombieAI.WALKING_STATIC; // <<< idle or grab
							zombieCWP[currentZombie] = 0;
						}
						// WALKING POST CRASH TILE
						else if (tileTypeId == 96 ||
								 tileTypeId == 97 ||
								 tileTypeId == 108 ||
								 tileTypeId == 109 ||
								 tileTypeId == 98 ||
								 tileTypeId == 110)	
						{
							// Example: the third zombie (index 2) on these tiles stores waypoint
							// 2.
							zombieGO[currentZombie].moveStatus = 2; // <<< right
							zombieCWP[currentZombie] = currentZombie;
						}
						// ELECTRIFIED OR GIANT ZOMBIE
						else if (tileTypeId == 99 ||
								 tileTypeId == 4  ||
							     tileTypeId == 124)	
						{
							zombieGO[currentZombie].moveStatus = 5; // electrified / standard
							zombieCWP[currentZombie] = currentZombie;
						}
						else
						{
							zombieGO[currentZombie].moveStatus = 1; // <<< left
							zombieCWP[currentZombie] = currentZombie;
						}

						// Save original move and anim state
						zombieGO[currentZombie].origMoveStatus = zombieGO[currentZombie].moveStatus;
						zombieGO[currentZombie].origAnimStatus = zombieGO[currentZombie].zombieAnim.animStatus;
						
						zombieGO[currentZombie].SetChaseTarget(targetGO);
						zombieGO[currentZombie].trackWayPoint = targetWP;
						
						// A null or empty clothing list skips dressing.
						if(zombieClothingType != null && zombieClothingType.Length > 0)
						{
							if(zombieGO[currentZombie] != null)
							{
								zombieGO[currentZombie].GetComponent<DressUpZombie>().DressUpAsType(zombieClothingType[currentZombie], isHolidayLevel);	
							}
						}
						else
						{
						}
						
						//do again in a few seconds.
						releaseTime = Random.Range(0.1f, 0.3f);
						
						currentZombie++;
					}
				}
			}
		} // END - if (beginInitZombies)	
	}
}
