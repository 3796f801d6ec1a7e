/*
 * Turns the runner's trigger contacts into public flags and small state counters, matching each
 * collider only by its exact GameObject name, so renaming a scene object silently disconnects its
 * flag. OnTriggerEnter raises most flags, and OnTriggerExit lowers the ones that should last only
 * while the runner is inside a zone. OnTriggerStay re-asserts ground and launch state on every
 * physics step of an overlap. Many flags are raised here but never lowered in this class, and some
 * guards read fields such as isHurdling, hasBeenHit and the hazard switches, which this class
 * never sets. Unity sends these callbacks only when a trigger collider and a Rigidbody are
 * involved.
 */
using UnityEngine;

public class AirborneScript : MonoBehaviour {

	/// <summary>
	/// Shared by many zones: launch jumps, the web stop, the steep climbs, the cut scene and most
	/// Slow Down zones set it. Only staying on Landing Jump, entering End of Steep Steps and
	/// entering rope clear it, so whichever of these fires last decides the value.
	/// </summary>
	public bool toSlowDown = false;
	public bool toSlowDownHill =false;
	public bool toSloMo = false;
	public bool raceOver = false;

	/// <summary>
	/// 0 until the first New Track Enter contact, then 1; this class never returns it to 0, so
	/// later contacts are ignored.
	/// </summary>
	public int newTrack = 0;

	/// <summary>
	/// Overwritten by the most recent Zombie or zombie obstacle contact, and holds null if that
	/// collider has no ZombieAI.
	/// </summary>
	public ZombieAI zombieToKnockGO;
	public Vector3	directionToKnock;

	public bool hasLanded = false;
	/// <summary>
	/// 0 or 1, chosen by which launch jump is being overlapped (Launch Jump 01 or 02).
	/// </summary>
	public int swingRopeId;
	public bool isAirborne = false;

	public bool isUphill = false;
	public bool isLaunchBoulder = false;
	/// <summary>
	/// 0 before any mudslide, 1 after entering Start Mudslide, and 2 after leaving End Mudslide;
	/// the end is taken on exit, not on entry.
	/// </summary>
	public int  isMudslide = 0;

	public bool startRacingEntrance;
	public bool startTrikeEntrance;
	public bool startSnowboardEntrance;
	public bool endRacingExit;
	public bool endRacingTrikeExit;
	public bool endRacingSnowboardExit;

	public bool stopCornDebris;
	public int isSetUpSilo2;

	public bool isSneaking;

	public bool isConveyorBelt = false;

	public bool isObstacleUnder = false;
	public bool isObstacleOver = false;
	public bool isObstacleDive = false;
	public bool isObstacleJump = false;
	public bool isHurdle =false;
	public bool isInHurdleJumpZone =false;
	public bool isMightyLetterJump = false;
	public bool isMightyGymEffect = false;
	public bool isHitZombieObstacle = false;
	public bool isHitObstacle = false;
	public bool isCoinCollected = false;
	public bool isGemCollected = false;

	public bool isCoinCollected1 = false;
	public bool isCoinCollected2 = false;
	public bool isCoinCollected3 = false;

	public bool isInJumpZone =false;
	public bool isInJumpOverZone =false;
	public bool isInJumpDiveZone =false;
	public bool isInSlideUnderZone =false;

	public bool isBalancingBeam = false;
	public bool isSkidDownhill = false;
	public bool stopBalancing = false;
	public bool stopSteppingStones = false;
	public bool stopHippoBounces = false;
	public bool stopSneaking = false;
	public bool isClimbingSteps = false;
	public bool isClimbingMud = false;

	public int jumpStatus =0;
	public bool doReset = false;
	public bool isHitSlide =false;
	public bool isHitObstacleJump =false;
	public bool isHitObstacleDive =false;
	public bool isHitPitfallJump =false;
	public bool isHitWater =false;
	public bool isLeadingCutScene =false;
	public bool isBeachHeadNear = false;

	public bool hasCaughtRope = false;

	public bool isSlidingDoor = false;
	public bool isLiftingDoor = false;
	public bool isSteppingStone = false;
	public bool isHippoBounce = false;
	public bool isLillyPad = false;
	public bool isHopscotch = false;

	public bool toEaseToFinish;
	public bool isDrowning = false;

	public bool isCombine = false;
	public bool isGiant = false;
	public bool isBoulder = false;
	public bool isQueenBee = false;
	public bool isFallingDebris = false;
	public bool isWebTrap = false;

	/// <summary>
	/// Each hazard state moves from 0 to 1 only when its matching switch above is already true and
	/// the runner touches that hazard's Runner Collider. This class never sets those switches,
	/// never moves a state past 1 and never resets one.
	/// </summary>
	public int crushedByBoulderState = 0;
	public int caughtByGiantState = 0;
	public int stungByQueenBeeState = 0;
	public int crushedByFallingDebrisState = 0;
	public int crushedByCombineState = 0;

	public bool isZombieCollision = false;


	public bool hasBeenHit = false;

	/// <summary>
	/// Latched from 0 to 1 on the first Block Giant contact and never reset here.
	/// </summary>
	public int blockGiant = 0;

	public bool hasHitHurdle = false;
	public bool isHurdling = false;

	public bool hoardesStart = false;

	void OnTriggerStay(Collider other)
	{
		// Runs on every physics step of an overlap, so ground contact keeps overriding the
		// airborne flag that OnTriggerExit sets. For example, with Track and Track (1) both
		// overlapped, leaving Track sets isAirborne true, but the next step inside Track (1) sets
		// it false again. Only these four names count as ground here, unlike the fifteen in
		// OnTriggerEnter.
		if (other.name == "Track" || other.name == "Track (1)" || other.name == "Track (2)"  || other.name == "Track (3)" ) {
			isAirborne = false;
			isUphill = false;
		}
		if (other.name == "Track Uphill") {
			isAirborne = false;
			isUphill = true;
		}

		// Launch jumps re-assert toSlowDown on every step, so a rope catch that clears it is
		// undone while the runner is still inside the launch zone.
		if (other.name == "Launch Jump 01") {
			toSlowDown = true;
			swingRopeId = 0;
		} else if (other.name == "Launch Jump 02") {
			toSlowDown = true;
			swingRopeId = 1;
		}

		// Staying on Landing Jump ends the rope swing; OnTriggerEnter separately marks hasLanded
		// on first touching it.
		if (other.name == "Landing Jump") {
			hasCaughtRope = false;
			toSlowDown = false;
		}
	}

	void OnTriggerEnter(Collider other) {
		// Counts only while not already hurdling; the collider must carry a HurdleKnockOver, or
		// the call throws.
		if (other.name == "Hurdle Hit" &&  !isHurdling) {
			print("ENTER: other.name = "+other.name+", hitHurdle = true");
			hasHitHurdle = true;
			other.GetComponent<HurdleKnockOver>().KnockOver();
		}
		if (other.name == "Block Giant" &&  blockGiant == 0) {
			blockGiant = 1;
		}
		
		if (other.name == "Zombie") {
			isZombieCollision = true;
			zombieToKnockGO = other.GetComponent<ZombieAI>();
		}

		if (other.name == "End River Sprinting") {
			isBeachHeadNear= true;
		}
		
		if (other.name == "Web Stop Trigger") {
			isWebTrap = true;
			toSlowDown = true;
		}

		// Guarded flags like this one are set on entering. Start Racing Kart, End Racing Kart, End
		// Racing Trike and Stop Corn Debris are cleared again in OnTriggerExit, so those flags are
		// true only while the runner is inside. hoardesStart, startTrikeEntrance,
		// startSnowboardEntrance and endRacingSnowboardExit stay true once set.
		if (other.name == "Stop Corn Debris" &&  !stopCornDebris) {
			stopCornDebris = true;
		}

		if (other.name == "Hoardes Start" &&  !hoardesStart) {
			hoardesStart = true;
		}

		if (other.name == "Start Trike Entrance" &&  !startTrikeEntrance) {
			startTrikeEntrance = true;
		}

		if (other.name == "Start Racing Snowboard" &&  !startSnowboardEntrance) {
			startSnowboardEntrance = true;
		}

		if (other.name == "Start Racing Kart" &&  !startRacingEntrance) {
			startRacingEntrance = true;
		}

		if (other.name == "End Racing Kart" &&  !endRacingExit) {
			endRacingExit = true;
		}

		if (other.name == "End Racing Trike" &&  !endRacingTrikeExit) {
			endRacingTrikeExit = true;
		}

		if (other.name == "End Racing Snowboard" &&  !endRacingSnowboardExit) {
			endRacingSnowboardExit = true;
		}

		if (isBoulder &&  crushedByBoulderState == 0 && other.name == "Boulder Runner Collider") {
			print("=>AIRBORNE SCRIPT: crushedByBoulderState = 1");
			crushedByBoulderState = 1;
		}

		if (isCombine &&  crushedByCombineState == 0 && other.name == "Combine Runner Collider") {
			print("=>AIRBORNE SCRIPT: crushedByCombineState = 1");
			crushedByCombineState = 1;
		}
		if (isGiant &&  caughtByGiantState == 0 && other.name == "Giant Runner Collider") {
			print("=>AIRBORNE SCRIPT: caughtByGiantState = 1");
			caughtByGiantState = 1;
		}
		if (isQueenBee &&  stungByQueenBeeState == 0 && other.name == "Queen Bee Runner Collider") {
			print("=>AIRBORNE SCRIPT: stungByQueenBeeState = 1");
			stungByQueenBeeState = 1;
		}
		if (isFallingDebris &&  crushedByFallingDebrisState == 0 && other.name == "Falling Debris Runner Collider") {
			print("=>AIRBORNE SCRIPT: crushedByFallingDebrisState = 1");
			crushedByFallingDebrisState = 1;
		}

		// Hammer_Head_Square shares isHitPitfallJump with Hit Pitfall Jump, and leaving either one
		// clears it, even while the runner is still inside the other.
		if (other.name == "Hammer_Head_Square") {
			isHitPitfallJump= true;
		}

		if (other.name == "Start Mudslide") {
			
			isMudslide = 1;
		}
		if (other.name == "Setup Silo 2") {
			
			isSetUpSilo2 = 1;
		}

		// Steep steps have a start zone and an end zone that toggle both flags together; the mud
		// climb below has only a start, so isClimbingMud stays true once set.
		if (other.name == "Start of Steep Steps") {
			toSlowDown = true;
			isClimbingSteps = true;
		}

		if (other.name == "End of Steep Steps") {
			isClimbingSteps = false;
			toSlowDown = false;
		}

		
		if (other.name == "Start of Steep Mud Climb") {
			toSlowDown = true;
			isClimbingMud = true;
		}

		if (other.name == "Start Conveyor Belt") {
			isConveyorBelt = true;
		}

		if (other.name == "Hit Slide") {
			isHitSlide = true;
		}

		if (other.name == "Hit Obstacle Jump") {
			isHitObstacleJump = true;
		}

		if (other.name == "Hit Obstacle Dive") {
			isHitObstacleDive = true;
		}

		if (other.name == "Hit Pitfall Jump") {
			isHitPitfallJump = true;
		}
		
		if (other.name == "Hit Water") {
			isHitWater = true;
		}

		if (other.name == "WATER BED TRIGGER") {
			isDrowning = true;
		}

		// Gems and Amazon coins are collected only while hasBeenHit is false; the gem log line
		// prints either way, and both colliders must carry a CoinCollectAmazon.
		if (other.name == "Gem_Green") {
			print("=>COLLECT GEM GREEN");
			if (!hasBeenHit) {
				other.GetComponent<CoinCollectAmazon>().Collected();
				isGemCollected = true;
			}
		}

		// Numbered coins only raise a flag, without calling Collected or checking hasBeenHit.
		if (other.name == "Coin 1") {
			isCoinCollected1 = true;
		}
		
		if (other.name == "Coin 2") {
			isCoinCollected2 = true;
		}
		
		if (other.name == "Coin 3") {
			isCoinCollected3 = true;
		}
		
		if (other.name == "Coin Amazon" && !hasBeenHit) {
			other.GetComponent<CoinCollectAmazon>().Collected();
			isCoinCollected = true;
		}

		// Zombie obstacles are matched by their instantiated clone names.
		if (other.name == "Zombie Obstacle(Clone)" ||other.name == "Zombie Snowman Obstacle(Clone)" ) {
			print("AIRBORNE - HIT ZOMBIE OBSTACLE");
			zombieToKnockGO = other.GetComponent<ZombieAI>();
			isHitZombieObstacle = true;
		}

		// Hay bale and snowman hits call Collected on their CoinCollectAmazon, while cow and
		// police barrier hits only raise the flag. All four share isHitObstacle, so leaving any
		// one of them clears it.
		if (other.name == "Hay_Bale") {
			print("AIRBORNE - HIT HAY BAIL OBSTACLE");
			other.GetComponent<CoinCollectAmazon>().Collected();
			isHitObstacle = true;
		}

		if (other.name == "Snowman Parent(Clone)") {
			print("AIRBORNE - HIT SNOWMAN OBSTACLE");
			other.GetComponent<CoinCollectAmazon>().Collected();
			isHitObstacle = true;
		}

		if (other.name == "cow_body" ) {
			print("AIRBORNE - HIT COW OBSTACLE");
			isHitObstacle = true;
		}

		if (other.name == "Police barrier" ) {
			print("AIRBORNE - HIT POLICE BARRIER");
			isHitObstacle = true;
		}

		if (other.name == "Slow Mo") {
			toSloMo = true;
		}

		if (other.name == "Jump Zone") {
			isInJumpZone = true;
		}

		if (other.name == "Jump Over Zone") {
			isInJumpOverZone = true;
		}

		if (other.name == "Jump Dive Zone") {
			print("ENTER: other.name = "+other.name+", isInJumpDiveZone = true");
			isInJumpDiveZone = true;

		}

		if (other.name == "Slide Under Zone") {
			isInSlideUnderZone = true;
		}

		if (other.name == "Reset") {
			doReset = true;
		}

		if (other.name == "New Track Enter" && newTrack == 0) {
			newTrack = 1;
		}

		if (other.name == "Y") {
			isMightyGymEffect = true;
		}

		if (other.name == "Mighty Trigger Jump") {
			isMightyLetterJump = true;
		}

		if (other.name == "Obstacle Over") {
			isObstacleOver = true;
		}

		if (other.name == "Obstacle Dive") {
			isObstacleDive = true;
		}

		if (other.name == "Obstacle Jump") {
			isObstacleJump = true;
		}

		if (other.name == "Hurdle Trigger") {
			isHurdle = true;
		}

		if (other.name == "Hurdle Jump Zone") {
			isInHurdleJumpZone = true;
		}

		if (other.name == "Obstacle Under") {

			isObstacleUnder = true;
		}

		// toEaseToFinish is true only while the runner is inside Finish Line Dip, whereas raceOver
		// stays latched after Finish Line.
		if (other.name == "Finish Line Dip") {

			toEaseToFinish= true;
		}

		if (other.name == "Finish Line") {

			raceOver = true;
		}

		// toSlowDownHill lasts only while the runner is inside this zone, but isSkidDownhill stays
		// true until the runner enters End Skid Downhill.
		if (other.name == "Slow Down Skid Downhill") {

			toSlowDownHill = true;
			isSkidDownhill = true;
		}

		if (other.name == "End Skid Downhill") {
			
			isSkidDownhill = false;
		}

		// Each Slow Down Skid zone pairs toSlowDown with its own mode flag, and none of these mode
		// flags is cleared here. Balancing, stepping stones, sneaking and hippo bounces instead
		// have matching stop flags, raised on leaving their End of zones.
		if (other.name == "Slow Down Skid HopScotch") {

			toSlowDown = true;
			isHopscotch = true;
		}

		if (other.name == "Slow Down Skid") {

			toSlowDown = true;
			isBalancingBeam = true;
		}

		if (other.name == "Slow Down Cut Scene") {
			
			toSlowDown = true;
			isLeadingCutScene = true;
		}

		if (other.name == "Boulder Launch") {
			
			isLaunchBoulder = true;
		}

		if (other.name == "Slow Down Skid Hippo Bounce") {

			toSlowDown = true;
			isHippoBounce = true;
		}

		if (other.name == "Slow Down Skid Sneak") {

			toSlowDown = true;
			isSneaking = true;
		}

		if (other.name == "Slow Down Skid Stepping Stones") {
			
			toSlowDown = true;
			isSteppingStone = true;
		}

		if (other.name == "Slow Down Skid Door") {
			
			toSlowDown = true;
			isLiftingDoor = true;
		}

		if (other.name == "Slow Down Skid Slide Door") {
			
			toSlowDown = true;
			isSlidingDoor = true;
		}

		if (other.name == "Slow Down Skid Lilly Pads") {
			
			toSlowDown = true;
			isLillyPad = true;
		}


		// Catching the rope cancels any slowdown; staying on Landing Jump clears hasCaughtRope
		// again.
		if (other.name == "rope") {
			hasCaughtRope = true;
			toSlowDown=false;
		}
		
		if (other.name == "Slow Down") {
			toSlowDown = true;
		}

		// hasLanded stays true only until a Track contact follows, which clears it along with
		// jumpStatus.
		if (other.name == "Landing Jump" || other.name == "Landing Pad") {

			hasLanded = true;
		}

		// Entering any of these fifteen track pieces counts as touching ground and resets
		// jumpStatus to 0, though only the first four set isAirborne back to true on exit.
		if (other.name == "Track" || other.name == "Track (1)" || other.name == "Track (2)" || other.name == "Track (3)" ||other.name == "Track (4)"  || other.name == "Track (5)" || other.name == "Track (6)" || other.name == "Track (7)" || other.name == "Track (8)" || other.name == "Track (9)" || other.name == "Track (10)" || other.name == "Track (11)"  || other.name == "Track (12)" || other.name == "Track (13)" || other.name == "Track (14)") {
			isAirborne = false;
			hasLanded = false;
			jumpStatus = 0;
		}
	
	}

	void OnTriggerExit(Collider other) {
		
		if (other.name == "Snowman Parent(Clone)" ) {
			isHitObstacle = false;
		}

		if (other.name == "Hay_Bale" ) {
			isHitObstacle = false;
		}


		if (other.name == "Zombie Obstacle(Clone)" ||other.name == "Zombie Snowman Obstacle(Clone)" ) {
			isHitZombieObstacle = false;
		}

		if (other.name == "End River Sprinting") {
			isBeachHeadNear= false;
		}


		if (other.name == "cow_body" ) {
			isHitObstacle = false;
		}

		if (other.name == "Police barrier" ) {
			isHitObstacle = false;
		}

		if (other.name == "Start Racing Kart" &&  startRacingEntrance) {
			startRacingEntrance = false;
		}
		
		if (other.name == "End Racing Kart" &&  endRacingExit) {
			endRacingExit = false;
		}

		if (other.name == "End Racing Trike" &&  endRacingTrikeExit) {
			endRacingTrikeExit = false;
		}

		if (other.name == "Stop Corn Debris" &&  stopCornDebris) {
			stopCornDebris = false;
		}

		if (other.name == "End Mudslide") {
			isMudslide = 2;
		}

		if (other.name == "Finish Line Dip") {
			
			toEaseToFinish= false;
		}

		if (other.name == "End Conveyor Belt") {
			isConveyorBelt= false;
		}

		if (other.name == "Boulder Launch") {
			
			isLaunchBoulder = false;
		}

		if (other.name == "Hit Slide") {
			isHitSlide = false;
		}

		if (other.name == "Obstacle Over") {
			isObstacleOver = false;
		}

		if (other.name == "Obstacle Jump") {
			isObstacleJump = false;
		}

		if (other.name == "Hit Obstacle Jump") {
			isHitObstacleJump = false;
		}

		if (other.name == "Hit Obstacle Dive") {
			isHitObstacleDive = false;
		}

		if (other.name == "Obstacle Under") {
			
			isObstacleUnder = false;
		}

		if (other.name == "Hurdle Trigger") {
			isHurdle = false;
		}

		if (other.name == "Hurdle Jump Zone") {
			isInHurdleJumpZone = false;
		}

		if (other.name == "Hammer_Head_Square") {
			isHitPitfallJump= false;
		}

		if (other.name == "Hit Pitfall Jump") {
			isHitPitfallJump = false;
		}

		if (other.name == "Hit Water") {
			isHitWater = false;
		}

		if (other.name == "Slow Down Skid Downhill") {
			
			toSlowDownHill = false;
		}

		// Stop flags are raised on leaving their End of zones, and nothing in this class lowers
		// them again.
		if (other.name == "End of Balancing") {
			
			stopBalancing = true;
		}

		if (other.name == "End of Stepping Stone") {
			
			stopSteppingStones = true;
		}

		if (other.name == "End of Sneak") {
			
			stopSneaking = true;
		}

		if (other.name == "End of Hippo Bounce") {
			
			stopHippoBounces = true;
		}

		// The tracks counted as ground in OnTriggerStay report airborne on exit.
		if (other.name == "Track" || other.name == "Track (1)" || other.name == "Track (2)" || other.name == "Track (3)")  {
			isAirborne = true;
		}

		if (other.name == "Jump Zone") {
			isInJumpZone = false;
		}
		
		if (other.name == "Jump Over Zone") {
			isInJumpOverZone = false;
		}
		
		if (other.name == "Jump Dive Zone") {
			isInJumpDiveZone = false;
		}
		
		if (other.name == "Slide Under Zone") {
			isInSlideUnderZone = false;
		}
	}
}
