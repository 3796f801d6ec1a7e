/*
 * Fills one track tile of a course with its zombies. The tile's type is read from the course route
 * at trackIndex, while the tile's scene object is taken from trackLoopsALL at tileIndex, so the
 * two indices are separate and may differ. Tile types outside a fixed list are left untouched. For
 * a listed type, an if-else chain picks one array of zombie kinds from zombieTTData and, for most
 * tile-specific arrays, a matching clothing array. A pool sized to that kinds array is requested
 * from SetUpZombiePoolForTile, then handed with the kinds, the athlete target, the tile's waypoint
 * follower, zombieData and the holiday flag to the tile's ZombieInit component.
 */
using UnityEngine;

public partial class SelraRaZombieIsland : MonoBehaviour {

	/***New approach: zombies are pre-placed on the tile pieces, via velocity animation.
	 * ***Hard to recycle zombies for the different athlete target speeds, so new approach: 
	 * ***- preinstantiate zombies and keep them disabled
	 * ***- choose the ones who will be the ones catching up
	 * ***- place them before launching the target zombie
	***/

	//for initializing the zombie types for a tile
	private void InitZombieOnTiles(int tileIndex, int trackIndex) {
		// This is the gate for every tile type that gets zombies. A type not named here gets no
		// WayPointsFollow lookup, no pool and no InitZombieTypes call. Every type named in this
		// list also appears in one branch of the chain below, so a type added here needs a branch
		// too, or it will only fetch its waypoint script. Because the chain is if-else, the first
		// branch that names a type decides its kinds array. trackIndex must be in range for
		// trackRouteTile, or the first read throws.
		if ((courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZC_UP)||
			(courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZC_FOGGY)||
			(courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZC_GIANT_ZOMBIE)||
			(courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZC_FREEWAY)||
			(courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZC_START_FOREST)||
			(courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZC_GIANT_ZOMBIE_TEASER)||
			(courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZC_UP_LEFT)||
			(courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZC_UP_RIGHT)||
			(courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZC_HAY_BALES)||
			(courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZC_CROSSROAD_GRASS)||
			(courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZC_FIELD_HAYBALE_A)||
			(courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZC_SLIDE_JUMP_GIANT)||
			(courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZC_FIELDS_PUDDLE_1)||
			(courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZC_FIELDS_PUDDLE_2)||
			(courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZC_FARM_GATE )||
			(courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZC_CORN_FIELD_STRAIGHT )||
			(courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZC_FARM_FINISH_2 )||
			(courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZC_CORN_FIELD_TYRE )||
			(courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZC_FARM_GATE_EXIT )||
			(courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZC_FOGGY_BALANCE_JUMP )||
			(courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZC_COMBINE_ENTRANCE )||
			(courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZC_FIELDS )||
			(courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZC_HAYBALE_HAVOC )||
			(courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZC_DOWN_LEFT )||
			(courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZC_DOWN )||
			(courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZC_T_JUNCTION_FIELD )||
			(courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZC_DOUBLE_SILO )||
			(courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZC_SINGLE_SILOS )||
			(courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZS_SCHOOL )||
			(courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZS_NORMAL_POWER_LINES )||
			(courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZS_NORMAL_STREET_LIGHTS )||
			(courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZS_TYRE_DIVE )||
			(courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZS_TYRE_DIVE_2 )||
			(courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZS_WEAVE )||
			(courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZS_WEAVE_2 )||
			(courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZS_SCHOOL )||
			(courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZS_GIANT_ZOMBIE )||
			(courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZS_HURDLE )||
			(courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZS_HURDLE_2 )||
			(courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZS_PUDDLE )||
			(courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZS_SNEAK )||
			(courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZS_RIGHT_POLICE )||
			(courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZS_RIGHT_POLICE_2 )||
			(courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZS_RIGHT_PARK )||
			(courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZS_LANE_A )||
			(courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZS_LANE_B )||
			(courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZS_LANE_C )||
			(courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZS_LEFT_POLICE )||
			(courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZS_LEFT_POLICE_2 )||
			(courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZS_LEFT_PARK )||
			(courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZS_HYDRANT_DOUBLE )||
			(courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZS_HYDRANT_SINGLE )||
			(courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZS_TREE_LINED_1 )||
			(courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZS_TREE_LINED_2 )||
			(courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZS_LANE_CHANGING_1 )||
			(courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZS_LANE_CHANGING_2 )||
			(courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZS_SLIDE_JUMP_LEAP )||
			(courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZS_HORDE_START )||
			(courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZS_HORDE_END )||
			(courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZF_BIKING_STRAIGHT_1 )||
			(courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZF_BIKING_STRAIGHT_2 )||
			(courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZF_BIKING_STRAIGHT_3 )||
			(courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZF_BIKING_STRAIGHT_4 )||
			(courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZF_BIKING_STRAIGHT_5 )||
			(courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZF_BIKING_STRAIGHT_6 )||
			(courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZF_BIKING_STRAIGHT_7 )||
			(courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZF_BIKING_STRAIGHT_8 )||
			(courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZF_BIKING_STRAIGHT_9 )||
			(courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZF_BIKING_STRAIGHT_10 )||
			(courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZF_STRAIGHT )||
			(courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZF_RIGHT )||
			(courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZF_LEFT )||
			(courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZF_ROADBLOCK )||
			(courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZF_POWERLINE )||
			(courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZF_CRASH )||
			(courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZF_POWERLINE )||
			(courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZF_BIKE_TRANSITION ))
		{
			// This is fetched once, ahead of the branches, because every branch passes it on.
			// tileIndex must be in range for trackLoopsALL. GetComponent returns null when the
			// tile object has no WayPointsFollow, and that null would be passed along unchanged.
			WayPointsFollow waypointsScript = trackLoopsALL[tileIndex].GetComponent<WayPointsFollow>();
			// These farm, field, silo, school and ZF road tiles have no kinds array of their own.
			// They all fall back on the shared dormant set, and none of them gets a clothing
			// array, so InitZombieTypes is called in its seven-argument form.
			if ((courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZF_STRAIGHT)||
				(courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZF_RIGHT)||
				(courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZF_LEFT)||
				(courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZF_ROADBLOCK)||
				(courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZF_CRASH)||
				(courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZF_POWERLINE)||
				(courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZC_FARM_GATE)||
				(courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZC_CORN_FIELD_STRAIGHT)||
				(courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZC_FARM_FINISH_2)||
				(courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZC_CORN_FIELD_TYRE)||
				(courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZC_FARM_GATE_EXIT)||
				(courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZC_COMBINE_ENTRANCE)||
				(courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZC_HAYBALE_HAVOC)||
				(courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZC_DOWN_LEFT)||
				(courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZC_DOWN)||
				(courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZC_T_JUNCTION_FIELD)||
				(courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZC_DOUBLE_SILO)||
				(courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZC_SINGLE_SILOS)||
				(courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZS_SCHOOL)){
				// The pool is requested at the length of the kinds array it serves. For example, a
				// z_AllDormant holding 6 kinds asks SetUpZombiePoolForTile for 6. The pool has to
				// exist before the next call, which takes it as an argument.
				ZombieAI[] zaPool = SetUpZombiePoolForTile(zombieTTData.z_AllDormant.Length);
				// GetComponent<ZombieInit>() is not null-checked here, so the tile object must
				// carry a ZombieInit or this call throws a NullReferenceException. The raw tile
				// type is passed first. Among the tiles that share z_AllDormant, it is the only
				// argument that differs between them.
				trackLoopsALL[tileIndex].GetComponent<ZombieInit>().InitZombieTypes(courseData.course.trackRouteTile[trackIndex], zombieTTData.z_AllDormant, athleteTargetGO, waypointsScript, zombieData, zaPool, isHolidayLevel);
			} else if ((courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZF_BIKING_STRAIGHT_1)||
				(courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZF_BIKING_STRAIGHT_2)||
				(courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZF_BIKING_STRAIGHT_3)||
				(courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZF_BIKING_STRAIGHT_4)||
				(courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZF_BIKING_STRAIGHT_5)||
				(courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZF_BIKING_STRAIGHT_6)||
				(courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZF_BIKING_STRAIGHT_7)||
				(courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZF_BIKING_STRAIGHT_8)||
				(courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZF_BIKING_STRAIGHT_9)||
				(courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZF_BIKING_STRAIGHT_10)){
				// The ten biking straights share the static set. As with the dormant group, the
				// set's length becomes the pool size.
				ZombieAI[] zaPool = SetUpZombiePoolForTile(zombieTTData.z_AllStatic.Length);
				// The call shape matches the dormant group: z_AllStatic is the kinds array, and
				// there is no clothing argument.
				trackLoopsALL[tileIndex].GetComponent<ZombieInit>().InitZombieTypes(courseData.course.trackRouteTile[trackIndex], zombieTTData.z_AllStatic, athleteTargetGO, waypointsScript, zombieData, zaPool, isHolidayLevel);
			} else if (courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZC_FIELDS) { //forcefield zombie 
				// From here on, most single-type branches pair a tile-specific kinds array with a
				// clothing field of the same prefix.
				ZombieAI[] zcfPool = SetUpZombiePoolForTile(zombieTTData.zc_Fields.Length);
				// The eighth argument, zc_FieldsClothingType, is passed next to zc_Fields. The
				// pool is still sized from zc_Fields, never from the clothing array.
				trackLoopsALL[tileIndex].GetComponent<ZombieInit>().InitZombieTypes(courseData.course.trackRouteTile[trackIndex], zombieTTData.zc_Fields, athleteTargetGO, waypointsScript, zombieData, zcfPool, isHolidayLevel, zombieTTData.zc_FieldsClothingType);
			} else if (courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZS_HORDE_END) {
				// This branch uses the same static set and call as the group above. It is reached
				// only for TRACK_ZS_HORDE_END.
				ZombieAI[] zaPool = SetUpZombiePoolForTile(zombieTTData.z_AllStatic.Length);
				// Because HORDE_END reads z_AllStatic, its pool length follows the static set and
				// not zs_HordeStart.
				trackLoopsALL[tileIndex].GetComponent<ZombieInit>().InitZombieTypes(courseData.course.trackRouteTile[trackIndex], zombieTTData.z_AllStatic, athleteTargetGO, waypointsScript, zombieData, zaPool, isHolidayLevel);
			} else if (courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZS_HORDE_START) {
				// Unlike HORDE_END just above, HORDE_START gets its own zs_HordeStart kinds and
				// clothing fields, so the two horde tiles are set up from different data.
				ZombieAI[] zshPool = SetUpZombiePoolForTile(zombieTTData.zs_HordeStart.Length);
				// The pool built from zs_HordeStart.Length is the one handed over here. Pool size
				// and kinds array always come from the same field within a branch.
				trackLoopsALL[tileIndex].GetComponent<ZombieInit>().InitZombieTypes(courseData.course.trackRouteTile[trackIndex], zombieTTData.zs_HordeStart, athleteTargetGO, waypointsScript, zombieData, zshPool, isHolidayLevel, zombieTTData.zs_HordeStartClothingType);
			} else if (courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZS_GIANT_ZOMBIE) {
				// TRACK_ZS_GIANT_ZOMBIE takes the dormant set with no clothing.
				// TRACK_ZC_GIANT_ZOMBIE, further down, reads its own zc_GiantZombie kinds and
				// clothing instead.
				ZombieAI[] zaPool = SetUpZombiePoolForTile(zombieTTData.z_AllDormant.Length);
				trackLoopsALL[tileIndex].GetComponent<ZombieInit>().InitZombieTypes(courseData.course.trackRouteTile[trackIndex], zombieTTData.z_AllDormant, athleteTargetGO, waypointsScript, zombieData, zaPool, isHolidayLevel);
			} else if (courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZF_BIKE_TRANSITION) {
				// The bike transition tile takes the dormant set, unlike the ZF biking straights,
				// which take the static set.
				ZombieAI[] zaPool = SetUpZombiePoolForTile(zombieTTData.z_AllDormant.Length);
				trackLoopsALL[tileIndex].GetComponent<ZombieInit>().InitZombieTypes(courseData.course.trackRouteTile[trackIndex], zombieTTData.z_AllDormant, athleteTargetGO, waypointsScript, zombieData, zaPool, isHolidayLevel);
			} else if (courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZC_UP) { //force field zombie
				// TRACK_ZC_UP, UP_LEFT and UP_RIGHT each read their own named kinds and clothing
				// fields of zombieTTData. Each pool is sized from that tile's kinds field.
				ZombieAI[] zcuPool = SetUpZombiePoolForTile(zombieTTData.zc_Up.Length);
				trackLoopsALL[tileIndex].GetComponent<ZombieInit>().InitZombieTypes(courseData.course.trackRouteTile[trackIndex], zombieTTData.zc_Up, athleteTargetGO, waypointsScript, zombieData, zcuPool, isHolidayLevel, zombieTTData.zc_UpClothingType);
			} else if (courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZC_UP_LEFT) { //force field zombie
				// This branch reads zc_UpLeft for both the pool length and the kinds. The clothing
				// comes from zc_UpLeftClothingType.
				ZombieAI[] zculPool = SetUpZombiePoolForTile(zombieTTData.zc_UpLeft.Length);
				trackLoopsALL[tileIndex].GetComponent<ZombieInit>().InitZombieTypes(courseData.course.trackRouteTile[trackIndex], zombieTTData.zc_UpLeft, athleteTargetGO, waypointsScript, zombieData, zculPool, isHolidayLevel, zombieTTData.zc_UpLeftClothingType);
			} else if (courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZC_UP_RIGHT) { //force field zombie
				// This branch mirrors UP_LEFT with the zc_UpRight fields. Both the pool length and
				// the kinds come from zc_UpRight.
				ZombieAI[] zcurPool = SetUpZombiePoolForTile(zombieTTData.zc_UpRight.Length);
				trackLoopsALL[tileIndex].GetComponent<ZombieInit>().InitZombieTypes(courseData.course.trackRouteTile[trackIndex], zombieTTData.zc_UpRight, athleteTargetGO, waypointsScript, zombieData, zcurPool, isHolidayLevel, zombieTTData.zc_UpRightClothingType);
			} else if (courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZC_FOGGY) { //force field zombie
				// TRACK_ZC_FOGGY reads zc_Foggy. The foggy balance-jump tile further down reads
				// zc_FoggyBalance, so the two foggy tiles do not share a set.
				ZombieAI[] zcfPool = SetUpZombiePoolForTile(zombieTTData.zc_Foggy.Length);
				trackLoopsALL[tileIndex].GetComponent<ZombieInit>().InitZombieTypes(courseData.course.trackRouteTile[trackIndex], zombieTTData.zc_Foggy, athleteTargetGO, waypointsScript, zombieData, zcfPool, isHolidayLevel, zombieTTData.zc_FoggyClothingType);
			} else if (courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZC_GIANT_ZOMBIE) { //giant Zombie
				// The pool variable has a different name here but is used the same way: it is
				// sized from zc_GiantZombie and passed in the pool slot.
				ZombieAI[] zcgz = SetUpZombiePoolForTile(zombieTTData.zc_GiantZombie.Length);
				trackLoopsALL[tileIndex].GetComponent<ZombieInit>().InitZombieTypes(courseData.course.trackRouteTile[trackIndex], zombieTTData.zc_GiantZombie, athleteTargetGO, waypointsScript, zombieData, zcgz, isHolidayLevel, zombieTTData.zc_GiantZombieClothingType);
			}  else if (courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZC_FREEWAY) {
				// TRACK_ZC_FREEWAY is the only tile that takes z_AllWalking. Like the other shared
				// sets, it passes no clothing array.
				ZombieAI[] zcOtherPool = SetUpZombiePoolForTile(zombieTTData.z_AllWalking.Length);
				trackLoopsALL[tileIndex].GetComponent<ZombieInit>().InitZombieTypes(courseData.course.trackRouteTile[trackIndex], zombieTTData.z_AllWalking, athleteTargetGO, waypointsScript, zombieData, zcOtherPool, isHolidayLevel);
			} else if (courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZC_GIANT_ZOMBIE_TEASER) {
				// This logs the numeric tile type each time a teaser tile is set up. Debug.Log
				// writes to the Unity console and player log, and the string is concatenated on
				// every call.
				UnityEngine.Debug.Log("=>init Zombies for TRACK_ZC_GIANT_ZOMBIE_TEASER: " + courseData.course.trackRouteTile[trackIndex]);
				// This branch compares against TRACK_ZC_GIANT_ZOMBIE_TEASER and uses the dormant set with no
				// clothing.
				ZombieAI[] zaPool = SetUpZombiePoolForTile(zombieTTData.z_AllDormant.Length);
				// This uses the same dormant set and seven-argument call as the first group. The
				// log line above is the only extra step.
				trackLoopsALL[tileIndex].GetComponent<ZombieInit>().InitZombieTypes(courseData.course.trackRouteTile[trackIndex], zombieTTData.z_AllDormant, athleteTargetGO, waypointsScript, zombieData, zaPool, isHolidayLevel );
			} else if (courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZC_START_FOREST) { //force field zombie
				// The start forest tile gets its own kinds and clothing fields. It reuses the
				// zcOtherPool name, but the variable is local to this branch.
				ZombieAI[] zcOtherPool = SetUpZombiePoolForTile(zombieTTData.zc_StartForest.Length);
				trackLoopsALL[tileIndex].GetComponent<ZombieInit>().InitZombieTypes(courseData.course.trackRouteTile[trackIndex], zombieTTData.zc_StartForest, athleteTargetGO, waypointsScript, zombieData,zcOtherPool, isHolidayLevel, zombieTTData.zc_StartForestClothingType );
			} else if (courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZC_HAY_BALES) { //force field zombie
				// The hay bales tile reads zc_Haybales. Its pool length is that array's length.
				ZombieAI[] zcOtherPool = SetUpZombiePoolForTile(zombieTTData.zc_Haybales.Length);
				trackLoopsALL[tileIndex].GetComponent<ZombieInit>().InitZombieTypes(courseData.course.trackRouteTile[trackIndex], zombieTTData.zc_Haybales, athleteTargetGO, waypointsScript, zombieData,zcOtherPool, isHolidayLevel, zombieTTData.zc_HaybalesClothingType);
			} else if (courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZC_CROSSROAD_GRASS) { //force field zombie
				// The crossroad grass tile reads zc_CrossroadsGrass and its paired clothing field.
				ZombieAI[] zcOtherPool = SetUpZombiePoolForTile(zombieTTData.zc_CrossroadsGrass.Length);
				trackLoopsALL[tileIndex].GetComponent<ZombieInit>().InitZombieTypes(courseData.course.trackRouteTile[trackIndex], zombieTTData.zc_CrossroadsGrass, athleteTargetGO, waypointsScript, zombieData,zcOtherPool, isHolidayLevel, zombieTTData.zc_CrossroadsGrassClothingType);
			} else if (courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZC_FIELD_HAYBALE_A) { //force field zombie
				// The field haybale tile reads zc_FieldHaybaleA, which is separate from
				// zc_Haybales above even though both are haybale tiles.
				ZombieAI[] zcOtherPool = SetUpZombiePoolForTile(zombieTTData.zc_FieldHaybaleA.Length);
				trackLoopsALL[tileIndex].GetComponent<ZombieInit>().InitZombieTypes(courseData.course.trackRouteTile[trackIndex], zombieTTData.zc_FieldHaybaleA, athleteTargetGO, waypointsScript, zombieData, zcOtherPool, isHolidayLevel, zombieTTData.zc_FieldHaybaleAClothingType);
			} else if (courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZC_SLIDE_JUMP_GIANT) { //force field zombie
				// The slide-jump giant tile reads zc_SlideJumpGiant. It has no link to the
				// zc_GiantZombie fields used by TRACK_ZC_GIANT_ZOMBIE.
				ZombieAI[] zcOtherPool = SetUpZombiePoolForTile(zombieTTData.zc_SlideJumpGiant.Length);
				trackLoopsALL[tileIndex].GetComponent<ZombieInit>().InitZombieTypes(courseData.course.trackRouteTile[trackIndex], zombieTTData.zc_SlideJumpGiant, athleteTargetGO, waypointsScript, zombieData,zcOtherPool, isHolidayLevel, zombieTTData.zc_SlideJumpGiantClothingType);
			} else if (courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZC_FIELDS_PUDDLE_1) { //force field zombie
				// Each of the two field puddle tiles reads its own numbered kinds and clothing
				// fields, zc_FieldPuddles1 here.
				ZombieAI[] zcOtherPool = SetUpZombiePoolForTile(zombieTTData.zc_FieldPuddles1.Length);
				trackLoopsALL[tileIndex].GetComponent<ZombieInit>().InitZombieTypes(courseData.course.trackRouteTile[trackIndex], zombieTTData.zc_FieldPuddles1, athleteTargetGO, waypointsScript, zombieData,zcOtherPool, isHolidayLevel, zombieTTData.zc_FieldPuddles1ClothingType);
			} else if (courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZC_FIELDS_PUDDLE_2) { //force field zombie
				// The second field puddle tile reads zc_FieldPuddles2, so its pool length can
				// differ from the first.
				ZombieAI[] zcOtherPool = SetUpZombiePoolForTile(zombieTTData.zc_FieldPuddles2.Length);
				trackLoopsALL[tileIndex].GetComponent<ZombieInit>().InitZombieTypes(courseData.course.trackRouteTile[trackIndex], zombieTTData.zc_FieldPuddles2, athleteTargetGO, waypointsScript, zombieData,zcOtherPool, isHolidayLevel, zombieTTData.zc_FieldPuddles2ClothingType);
			} else if (courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZC_FOGGY_BALANCE_JUMP) { //forcefield zombie 
				// The balance-jump variant of the foggy tile is sized from zc_FoggyBalance.
				ZombieAI[] zcfbPool = SetUpZombiePoolForTile(zombieTTData.zc_FoggyBalance.Length);
				// This passes zc_FoggyBalance with zc_FoggyBalanceClothingType, keeping kinds and
				// clothing from the same prefix.
				trackLoopsALL[tileIndex].GetComponent<ZombieInit>().InitZombieTypes(courseData.course.trackRouteTile[trackIndex], zombieTTData.zc_FoggyBalance, athleteTargetGO, waypointsScript, zombieData, zcfbPool, isHolidayLevel, zombieTTData.zc_FoggyBalanceClothingType);
			} else if ((courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZS_LANE_A)||
				(courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZS_LANE_B)||
				(courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZS_LANE_C)){
				// Lanes A, B and C share the static set with the biking straights and HORDE_END.
				// Their pool length is z_AllStatic.Length in every case.
				ZombieAI[] zaPool = SetUpZombiePoolForTile(zombieTTData.z_AllStatic.Length);
				trackLoopsALL[tileIndex].GetComponent<ZombieInit>().InitZombieTypes(courseData.course.trackRouteTile[trackIndex], zombieTTData.z_AllStatic, athleteTargetGO, waypointsScript, zombieData, zaPool, isHolidayLevel);
			} else if (courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZS_NORMAL_POWER_LINES) {
				// The power lines street tile reads zs_NormalPowerLines for both pool length and
				// kinds.
				ZombieAI[] zcOtherPool = SetUpZombiePoolForTile(zombieTTData.zs_NormalPowerLines.Length);
				trackLoopsALL[tileIndex].GetComponent<ZombieInit>().InitZombieTypes(courseData.course.trackRouteTile[trackIndex], zombieTTData.zs_NormalPowerLines, athleteTargetGO, waypointsScript, zombieData, zcOtherPool, isHolidayLevel, zombieTTData.zs_NormalPowerLinesClothingType);
			} else if (courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZS_NORMAL_STREET_LIGHTS) {
				// The street lights tile reads zs_NormalStreetLights. It is a separate field from
				// the power lines one above.
				ZombieAI[] zcOtherPool = SetUpZombiePoolForTile(zombieTTData.zs_NormalStreetLights.Length);
				trackLoopsALL[tileIndex].GetComponent<ZombieInit>().InitZombieTypes(courseData.course.trackRouteTile[trackIndex], zombieTTData.zs_NormalStreetLights, athleteTargetGO, waypointsScript, zombieData, zcOtherPool, isHolidayLevel, zombieTTData.zs_NormalStreetLightsClothingType);
			} else if (courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZS_LEFT_PARK) {
				// The left park tile reads zs_LeftPark. The right park tile near the end of the
				// chain reads zs_RightPark.
				ZombieAI[] zsletPool = SetUpZombiePoolForTile(zombieTTData.zs_LeftPark.Length);
				trackLoopsALL[tileIndex].GetComponent<ZombieInit>().InitZombieTypes(courseData.course.trackRouteTile[trackIndex], zombieTTData.zs_LeftPark, athleteTargetGO, waypointsScript, zombieData, zsletPool, isHolidayLevel, zombieTTData.zs_LeftParkClothingType);
			} else if (courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZS_TYRE_DIVE) {
				// The first tyre dive tile reads zs_TyreDive and its clothing field.
				ZombieAI[] zstdPool = SetUpZombiePoolForTile(zombieTTData.zs_TyreDive.Length);
				trackLoopsALL[tileIndex].GetComponent<ZombieInit>().InitZombieTypes(courseData.course.trackRouteTile[trackIndex], zombieTTData.zs_TyreDive, athleteTargetGO, waypointsScript, zombieData, zstdPool, isHolidayLevel, zombieTTData.zs_TyreDiveClothingType);
			} else if (courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZS_TYRE_DIVE_2) {
				// The second tyre dive tile has its own numbered fields, zs_TyreDive2, so its pool
				// size follows that array.
				ZombieAI[] zstd2Pool = SetUpZombiePoolForTile(zombieTTData.zs_TyreDive2.Length);
				trackLoopsALL[tileIndex].GetComponent<ZombieInit>().InitZombieTypes(courseData.course.trackRouteTile[trackIndex], zombieTTData.zs_TyreDive2, athleteTargetGO, waypointsScript, zombieData, zstd2Pool, isHolidayLevel, zombieTTData.zs_TyreDive2ClothingType);
			} else if (courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZS_WEAVE) {
				// The weave tile reads zs_Weave.
				ZombieAI[] zswePool = SetUpZombiePoolForTile(zombieTTData.zs_Weave.Length);
				trackLoopsALL[tileIndex].GetComponent<ZombieInit>().InitZombieTypes(courseData.course.trackRouteTile[trackIndex], zombieTTData.zs_Weave, athleteTargetGO, waypointsScript, zombieData, zswePool, isHolidayLevel, zombieTTData.zs_WeaveClothingType);
			} else if (courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZS_WEAVE_2) {
				// The second weave tile reads zs_Weave2 and zs_Weave2ClothingType.
				ZombieAI[] zswe2Pool = SetUpZombiePoolForTile(zombieTTData.zs_Weave2.Length);
				trackLoopsALL[tileIndex].GetComponent<ZombieInit>().InitZombieTypes(courseData.course.trackRouteTile[trackIndex], zombieTTData.zs_Weave2, athleteTargetGO, waypointsScript, zombieData, zswe2Pool, isHolidayLevel, zombieTTData.zs_Weave2ClothingType);
			} else if((courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZS_RIGHT_POLICE)||(courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZS_RIGHT_POLICE_2)){
				// Both types share the zs_RightPolice kinds and pool size, and differ only in
				// clothing. TRACK_ZS_RIGHT_POLICE takes zs_RightPoliceClothingType, and TRACK_ZS_RIGHT_POLICE_2 takes
				// zs_RightPolice2ClothingType.
				int[] clothingARRAY = (courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZS_RIGHT_POLICE) ? zombieTTData.zs_RightPoliceClothingType : zombieTTData.zs_RightPolice2ClothingType;
				// The pool length comes only from zs_RightPolice, so both police types request
				// equal pools. For example, with 5 kinds in zs_RightPolice, either tile asks for
				// 5, whichever clothing array the ternary chose.
				ZombieAI[] zsrpPool = SetUpZombiePoolForTile(zombieTTData.zs_RightPolice.Length);
				// clothingARRAY takes the place of a per-type clothing field, so the two types
				// share this one call. The tile type argument still tells them apart.
				trackLoopsALL[tileIndex].GetComponent<ZombieInit>().InitZombieTypes(courseData.course.trackRouteTile[trackIndex], zombieTTData.zs_RightPolice, athleteTargetGO, waypointsScript, zombieData, zsrpPool, isHolidayLevel, clothingARRAY);
			} else if (courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZS_LEFT_POLICE) {
				// Unlike the right-hand pair, LEFT_POLICE and LEFT_POLICE_2 read separate kinds
				// fields. That lets their pool sizes differ.
				ZombieAI[] zslpPool = SetUpZombiePoolForTile(zombieTTData.zs_LeftPolice.Length);
				trackLoopsALL[tileIndex].GetComponent<ZombieInit>().InitZombieTypes(courseData.course.trackRouteTile[trackIndex], zombieTTData.zs_LeftPolice, athleteTargetGO, waypointsScript, zombieData, zslpPool, isHolidayLevel, zombieTTData.zs_LeftPoliceClothingType);
			} else if (courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZS_LEFT_POLICE_2) {
				// The second left police tile reads zs_LeftPolice2 for pool length, kinds and
				// clothing alike.
				ZombieAI[] zslp2Pool = SetUpZombiePoolForTile(zombieTTData.zs_LeftPolice2.Length);
				trackLoopsALL[tileIndex].GetComponent<ZombieInit>().InitZombieTypes(courseData.course.trackRouteTile[trackIndex], zombieTTData.zs_LeftPolice2, athleteTargetGO, waypointsScript, zombieData, zslp2Pool, isHolidayLevel, zombieTTData.zs_LeftPolice2ClothingType);
			} else if (courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZS_PUDDLE) {
				// TRACK_ZS_PUDDLE reads zs_Puddle. The field puddle tiles above read the separate
				// zc_FieldPuddles fields.
				ZombieAI[] zspudPool = SetUpZombiePoolForTile(zombieTTData.zs_Puddle.Length);
				trackLoopsALL[tileIndex].GetComponent<ZombieInit>().InitZombieTypes(courseData.course.trackRouteTile[trackIndex], zombieTTData.zs_Puddle, athleteTargetGO, waypointsScript, zombieData, zspudPool, isHolidayLevel, zombieTTData.zs_PuddleClothingType);
			} else if ((courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZS_HYDRANT_DOUBLE)||(courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZS_HYDRANT_SINGLE)) {
				// Both types share the zs_Hydrant kinds and pool size, and differ only in
				// clothing. TRACK_ZS_HYDRANT_DOUBLE takes zs_Hydrant2ClothingType, and TRACK_ZS_HYDRANT_SINGLE takes
				// zs_HydrantClothingType.
				int[] clothingARRAY = (courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZS_HYDRANT_DOUBLE) ? zombieTTData.zs_Hydrant2ClothingType : zombieTTData.zs_HydrantClothingType;
				// The pool depends only on zs_Hydrant. For example, with 3 hydrant kinds, a double
				// and a single hydrant tile both request a pool of 3.
				ZombieAI[] zshydPool = SetUpZombiePoolForTile(zombieTTData.zs_Hydrant.Length);
				// Only clothingARRAY varies between the two hydrant types in this call. The kinds
				// array is zs_Hydrant for both.
				trackLoopsALL[tileIndex].GetComponent<ZombieInit>().InitZombieTypes(courseData.course.trackRouteTile[trackIndex], zombieTTData.zs_Hydrant, athleteTargetGO, waypointsScript, zombieData, zshydPool, isHolidayLevel, clothingARRAY);
			} else if (courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZS_HURDLE) {
				// The hurdle tile reads zs_Hurdle and its clothing field.
				ZombieAI[] zshurPool = SetUpZombiePoolForTile(zombieTTData.zs_Hurdle.Length);
				trackLoopsALL[tileIndex].GetComponent<ZombieInit>().InitZombieTypes(courseData.course.trackRouteTile[trackIndex], zombieTTData.zs_Hurdle, athleteTargetGO, waypointsScript, zombieData, zshurPool, isHolidayLevel, zombieTTData.zs_HurdleClothingType);
			} else if (courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZS_HURDLE_2) {
				// The second hurdle tile reads zs_Hurdle2, sized independently of the first.
				ZombieAI[] zshur2Pool = SetUpZombiePoolForTile(zombieTTData.zs_Hurdle2.Length);
				trackLoopsALL[tileIndex].GetComponent<ZombieInit>().InitZombieTypes(courseData.course.trackRouteTile[trackIndex], zombieTTData.zs_Hurdle2, athleteTargetGO, waypointsScript, zombieData, zshur2Pool, isHolidayLevel, zombieTTData.zs_Hurdle2ClothingType);
			} else if ((courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZS_TREE_LINED_1)||(courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZS_LANE_CHANGING_1)) {
				// TRACK_ZS_TREE_LINED_1 and TRACK_ZS_LANE_CHANGING_1 get the same tree-lined set and the same clothing.
				ZombieAI[] zstre1Pool = SetUpZombiePoolForTile(zombieTTData.zs_TreeLined1.Length);
				// The first argument still carries the actual tile type, TREE_LINED_1 or
				// LANE_CHANGING_1. It is the only argument that separates the two in this call.
				trackLoopsALL[tileIndex].GetComponent<ZombieInit>().InitZombieTypes(courseData.course.trackRouteTile[trackIndex], zombieTTData.zs_TreeLined1, athleteTargetGO, waypointsScript, zombieData, zstre1Pool, isHolidayLevel, zombieTTData.zs_TreeLined1ClothingType);
			} else if ((courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZS_TREE_LINED_2)||(courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZS_LANE_CHANGING_2)) {
				// TRACK_ZS_TREE_LINED_2 and TRACK_ZS_LANE_CHANGING_2 get the second tree-lined set and its clothing.
				ZombieAI[] zstre2Pool = SetUpZombiePoolForTile(zombieTTData.zs_TreeLined2.Length);
				// As above, TREE_LINED_2 and LANE_CHANGING_2 differ in this call only by the tile
				// type passed first.
				trackLoopsALL[tileIndex].GetComponent<ZombieInit>().InitZombieTypes(courseData.course.trackRouteTile[trackIndex], zombieTTData.zs_TreeLined2, athleteTargetGO, waypointsScript, zombieData, zstre2Pool, isHolidayLevel, zombieTTData.zs_TreeLined2ClothingType);
			} else if (courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZS_SLIDE_JUMP_LEAP) {
				// The slide-jump-leap street tile reads zs_SlideJumpLeap.
				ZombieAI[] zslemPool = SetUpZombiePoolForTile(zombieTTData.zs_SlideJumpLeap.Length);
				trackLoopsALL[tileIndex].GetComponent<ZombieInit>().InitZombieTypes(courseData.course.trackRouteTile[trackIndex], zombieTTData.zs_SlideJumpLeap, athleteTargetGO, waypointsScript, zombieData, zslemPool, isHolidayLevel, zombieTTData.zs_SlideJumpLeapClothingType);
			} else if (courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZS_SNEAK) {
				// The sneak tile reads zs_Sneak and zs_SneakClothingType.
				ZombieAI[] zssnkPool = SetUpZombiePoolForTile(zombieTTData.zs_Sneak.Length);
				trackLoopsALL[tileIndex].GetComponent<ZombieInit>().InitZombieTypes(courseData.course.trackRouteTile[trackIndex], zombieTTData.zs_Sneak, athleteTargetGO, waypointsScript, zombieData, zssnkPool, isHolidayLevel, zombieTTData.zs_SneakClothingType);
			} else if (courseData.course.trackRouteTile[trackIndex] == WorldTileMap.TRACK_ZS_RIGHT_PARK) {
				// The right park tile reads zs_RightPark for pool length and kinds.
				ZombieAI[] zsrpaPool = SetUpZombiePoolForTile(zombieTTData.zs_RightPark.Length);
				// This is the chain's last branch, and no else follows it. A gated type that
				// matched no branch would end here with only its WayPointsFollow fetched, though
				// each type currently in the gate has a branch.
				trackLoopsALL[tileIndex].GetComponent<ZombieInit>().InitZombieTypes(courseData.course.trackRouteTile[trackIndex], zombieTTData.zs_RightPark, athleteTargetGO, waypointsScript, zombieData, zsrpaPool, isHolidayLevel, zombieTTData.zs_RightParkClothingType);
			}
		}
	}
}
