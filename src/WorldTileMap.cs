/*
 * Stores fixed track layouts for two game worlds as arrays of integer piece ids, along with time
 * limits per level and tables that map ids to names. CreateLevelsZombieWorld or CreateLevelsNew
 * writes the shared private route slots. SetLevel or SetLevelZombieWorld then points
 * trackRouteTile at one slot, so the builder that ran last decides which world's layout a level
 * number yields. Start, called by Unity, uses isZombieWorld to build one of two time tables; in
 * the jungle world it also fills trackPrefabName so that a piece id indexes its name. Because the
 * ids of the two worlds reuse the same numbers, a route, the names and the times agree only when
 * all of them come from the same world.
 */
using UnityEngine;

/// <summary>
/// Holds every fixed track layout for both worlds and the tables that go with them. Each level is
/// an int array of track ids, and each array is read in order, one piece after the next. A route
/// array is filled only by CreateLevelsZombieWorld or CreateLevelsNew. The SetLevel methods read
/// those arrays, so one of the two builders must run before either of them.
/// </summary>
public class WorldTileMap : MonoBehaviour {
	
	/// <summary>
	/// Start is the only code in this class that reads this flag; it picks the time table and
	/// decides whether trackPrefabName is built. SetLevel, SetLevelZombieWorld and the builders
	/// ignore it, so it has to agree with whichever builder the caller runs. It must be set before
	/// Start runs, because changing it later leaves the tables from the first choice in place.
	/// </summary>
	public bool isZombieWorld;
	
	/// <summary>
	/// This is the route for the current level. It is only set by assignment from one of the
	/// private arrays, so it refers to the same array object. Writing into trackRouteTile therefore
	/// changes the stored layout for that level until the builder runs again.
	/// </summary>
	public int[] trackRouteTile;
	/// <summary>
	/// There are 21 slots. The zombie builder fills all 21, and the jungle builder fills only 01 to
	/// 16. After CreateLevelsNew, slots 17 to 21 keep whatever the zombie builder last put there,
	/// or stay null if it never ran.
	/// </summary>
	private int[] trackRouteTile01;
	/// <summary>
	/// Each builder assigns a new array literal to a slot, so running a builder again swaps in new
	/// array objects. An array that trackRouteTile already points at stays the old object until a
	/// SetLevel method is called again.
	/// </summary>
	private int[] trackRouteTile02;
	private int[] trackRouteTile03;
	private int[] trackRouteTile04;
	private int[] trackRouteTile05;
	private int[] trackRouteTile06;
	private int[] trackRouteTile07;
	private int[] trackRouteTile08;
	private int[] trackRouteTile09;
	private int[] trackRouteTile10;
	private int[] trackRouteTile11;
	private int[] trackRouteTile12;
	private int[] trackRouteTile13;
	private int[] trackRouteTile14;
	private int[] trackRouteTile15;
	private int[] trackRouteTile16;
	private int[] trackRouteTile17;
	private int[] trackRouteTile18;
	private int[] trackRouteTile19;
	private int[] trackRouteTile20;
	/// <summary>
	/// Slots 17 to 21 are read only by SetLevelZombieWorld, because SetLevel stops at level 16.
	/// </summary>
	private int[] trackRouteTile21;
	
	// zc - zombie country world
	// zf - zombie farm world
	// zs - zombie suburb world
	
	public const int TRACK_ = -1; // nothing

	/// <summary>
	/// The zombie ids (ZC, ZF and ZS) share one number space running from 0 to 132. The gaps at 29,
	/// 39, 86 and 87 are never used. These ids overlap the jungle ids below, so the same number
	/// means a different piece depending on the world. A route is only meaningful in the world
	/// whose builder filled it.
	/// </summary>
	public const int TRACK_ZC_START = 0;
	public const int TRACK_ZC_FINISH = 1;
	public const int TRACK_ZC_UP = 2;
	public const int TRACK_ZC_DOWN = 3;
	public const int TRACK_ZC_FOGGY = 4;
	public const int TRACK_ZC_START_FOREST = 5;
	public const int TRACK_ZC_END_FOREST = 6;
	public const int TRACK_ZC_UP_LEFT = 7;
	public const int TRACK_ZC_UP_RIGHT = 8;
	public const int TRACK_ZC_DOWN_LEFT = 9;
	public const int TRACK_ZC_DOWN_RIGHT = 10;
	public const int TRACK_ZC_HAY_BALES = 11;
	public const int TRACK_ZC_CROSSROAD_GRASS = 12;
	public const int TRACK_ZC_CORN_FIELD_STRAIGHT = 13;
	public const int TRACK_ZC_CROSSROAD_FIELD = 14;
	public const int TRACK_ZC_FARM_GATE = 15;
	public const int TRACK_ZC_FIELDS = 16;
	public const int TRACK_ZC_FOGGY_BALANCE_JUMP = 17;
	public const int TRACK_ZC_WEAVE_JUMP = 18;
	public const int TRACK_ZC_FIELD_HAYBALE_A = 19;
	public const int TRACK_ZC_SLIDE_JUMP_GIANT = 20;
	public const int TRACK_ZC_FARM_FINISH = 21;
	public const int TRACK_ZC_DOUBLE_SILO = 22;
	public const int TRACK_ZC_T_JUNCTION_FIELD = 23;
	public const int TRACK_ZC_T_JUNCTION_GRASS = 24;
	public const int TRACK_ZC_FIELDS_PUDDLE_1 = 25;
	public const int TRACK_ZC_FIELDS_PUDDLE_2 = 26;
	public const int TRACK_ZC_CORN_FIELD_TYRE = 27;
	public const int TRACK_ZC_COMBINE_FINISH_FLIPPED = 28;
	/// <summary>
	/// The same number means different pieces in the two worlds: 30 is TRACK_ZC_LANES_1 here and
	/// TRACK_LOG_BALANCE_BIG in the jungle set. Likewise 31 and 32 equal TRACK_RAVINE_JUMP and
	/// TRACK_SINGLE_WATERFALL.
	/// </summary>
	public const int TRACK_ZC_LANES_1 = 30;
	public const int TRACK_ZC_LANES_2 = 31;
	public const int TRACK_ZC_LANES_3 = 32;
	public const int TRACK_ZC_LANES_OPENING = 33;
	public const int TRACK_ZC_LANES_CLOSING = 34;
	/// <summary>
	/// In routes 05, 11 and 15, START_DOWNHILL opens the ZC lanes run and BOXCART_CLOSING ends it,
	/// with LANES pieces between them.
	/// </summary>
	public const int TRACK_ZC_START_DOWNHILL = 35;
	/// <summary>
	/// Routes 05, 20 and 21 mix the two boxcart turns in with lanes pieces; routes 20 and 21 mix
	/// them in with the snow lanes.
	/// </summary>
	public const int TRACK_ZC_BOXCART_LEFT = 36;
	public const int TRACK_ZC_BOXCART_RIGHT = 37;
	public const int TRACK_ZC_BOXCART_CLOSING = 38;
	/// <summary>
	/// Routes 04, 09, 11 and 15 use the combine pieces, and in each of them COMBINE_ENTRANCE opens
	/// the stretch and COMBINE_EXIT closes it. The WIDE pieces appear only after a
	/// WEAVING_THIN_TO_WIDE, and that piece itself follows one or more WEAVING_THIN pieces.
	/// </summary>
	public const int TRACK_ZC_COMBINE_ENTRANCE = 40;
	public const int TRACK_ZC_COMBINE_STRAIGHT_WIDE = 41;
	public const int TRACK_ZC_COMBINE_LEFT_WIDE = 42;
	public const int TRACK_ZC_COMBINE_RIGHT_WIDE = 43;
	public const int TRACK_ZC_COMBINE_CROSSROADS_WIDE = 44;
	public const int TRACK_ZC_COMBINE_T_JUNCTION_LEFT_WIDE = 45;
	public const int TRACK_ZC_COMBINE_T_JUNCTION_RIGHT_WIDE = 46;
	public const int TRACK_ZC_COMBINE_WEAVING_WIDE_TO_THIN = 47;
	public const int TRACK_ZC_COMBINE_WEAVING_THIN = 48;
	public const int TRACK_ZC_COMBINE_STRAIGHT_THIN = 49;
	public const int TRACK_ZC_COMBINE_WEAVING_THIN_TO_WIDE = 50;
	public const int TRACK_ZC_COMBINE_EXIT = 51;
	public const int TRACK_ZC_HAYBALE_HAVOC = 52;
	public const int TRACK_ZC_SINGLE_SILOS = 53;
	public const int TRACK_ZC_FREEWAY = 54;
	public const int TRACK_ZC_T_JUNCTION_GRASS_LEFT = 55;
	public const int TRACK_ZC_T_JUNCTION_GRASS_RIGHT = 56;
	public const int TRACK_ZC_COMBINE_FINISH = 57;
	public const int TRACK_ZC_FARM_FINISH_2 = 58;
	public const int TRACK_ZC_FARM_GATE_EXIT = 59;
	
	
	
	// various tracks in Zombie farm
	public const int TRACK_ZF_START = 60;
	/// <summary>
	/// The ZF ids run from 60 to 85 with no gaps, directly after the last ZC id in the first block,
	/// 59.
	/// </summary>
	public const int TRACK_ZF_FINISH = 61;
	public const int TRACK_ZF_STRAIGHT = 62;
	public const int TRACK_ZF_LEFT = 63;
	public const int TRACK_ZF_RIGHT = 64;
	public const int TRACK_ZF_SNEAK = 65;
	public const int TRACK_ZF_CRASH = 66;
	public const int TRACK_ZF_ROADBLOCK = 67;
	public const int TRACK_ZF_POWERLINE = 68;
	/// <summary>
	/// The ten BIKING_STRAIGHT ids are consecutive, so BIKING_STRAIGHT_n equals 68 + n. For
	/// example, BIKING_STRAIGHT_5 is 73 and BIKING_STRAIGHT_10 is 78.
	/// </summary>
	public const int TRACK_ZF_BIKING_STRAIGHT_1 = 69;
	public const int TRACK_ZF_BIKING_STRAIGHT_2 = 70;
	public const int TRACK_ZF_BIKING_STRAIGHT_3 = 71;
	public const int TRACK_ZF_BIKING_STRAIGHT_4 = 72;
	public const int TRACK_ZF_BIKING_STRAIGHT_5 = 73;
	public const int TRACK_ZF_BIKING_STRAIGHT_6 = 74;
	public const int TRACK_ZF_BIKING_STRAIGHT_7 = 75;
	public const int TRACK_ZF_BIKING_STRAIGHT_8 = 76;
	public const int TRACK_ZF_BIKING_STRAIGHT_9 = 77;
	public const int TRACK_ZF_BIKING_STRAIGHT_10 = 78;
	public const int TRACK_ZF_BIKING_LEFT = 79;
	public const int TRACK_ZF_BIKING_RIGHT = 80;
	public const int TRACK_ZF_STRAIGHT_CUTSCENE = 81;
	public const int TRACK_ZF_BLOCK_GIANT = 82;
	public const int TRACK_ZF_BIKE_TRANSITION = 83;
	public const int TRACK_ZF_BLOCK_HOARDES = 84;
	public const int TRACK_ZF_GIANT_TEASER = 85;

	
	/// <summary>
	/// These two lanes pieces are numbered apart from LANES_1 to 3 (30 to 32). Code that treats a
	/// lanes piece as a range must allow for both blocks.
	/// </summary>
	public const int TRACK_ZC_LANES_4 = 88;
	/// <summary>
	/// Route 05 is the only route that holds LANES_4 and LANES_5. Its lanes stretch reads 30, 31,
	/// 36, 32, 37, 88, 89, 38, so it draws on both blocks of numbers, with the boxcart pieces
	/// between them.
	/// </summary>
	public const int TRACK_ZC_LANES_5 = 89;

	// tracks in Zombie Suburb

	public const int TRACK_ZS_START = 90;
	/// <summary>
	/// The ZS ids run from 90 to 122 with no gaps. The suburb giant piece, 125, sits outside that
	/// block, after the two ZC giant ids.
	/// </summary>
	public const int TRACK_ZS_FINISH = 91;
	/// <summary>
	/// In every ZS route that holds a ZS_FINISH, the finish is followed by exactly these four:
	/// NORMAL_POWER_LINES, NORMAL_STREET_LIGHTS, NORMAL_POWER_LINES, NORMAL_STREET_LIGHTS.
	/// </summary>
	public const int TRACK_ZS_NORMAL_POWER_LINES = 92; // straight
	public const int TRACK_ZS_NORMAL_STREET_LIGHTS = 93;
	public const int TRACK_ZS_WEAVE = 94;
	public const int TRACK_ZS_WEAVE_2 = 95;
	public const int TRACK_ZS_HURDLE = 96; // fence jump
	public const int TRACK_ZS_HURDLE_2 = 97; // fence jump
	public const int TRACK_ZS_PUDDLE = 98;
	public const int TRACK_ZS_SNEAK = 99;
	public const int TRACK_ZS_RIGHT_PARK = 100;
	public const int TRACK_ZS_RIGHT_POLICE = 101;
	public const int TRACK_ZS_RIGHT_POLICE_2 = 102;
	public const int TRACK_ZS_LEFT_PARK = 103;
	public const int TRACK_ZS_LEFT_POLICE = 104;
	public const int TRACK_ZS_LEFT_POLICE_2 = 105;
	public const int TRACK_ZS_TREE_LINED_1 = 106;
	public const int TRACK_ZS_TREE_LINED_2 = 107;
	public const int TRACK_ZS_HYDRANT_SINGLE = 108;
	public const int TRACK_ZS_HYDRANT_DOUBLE = 109;
	public const int TRACK_ZS_SLIDE_JUMP_LEAP = 110;
	public const int TRACK_ZS_LANE_CHANGING_1 = 111; // open straight road with 1 obstacle each lane
	/// <summary>
	/// Only route 19 uses LANE_A, LANE_B and LANE_C. Nine of them sit between its LANE_CHANGING_1
	/// and LANE_CHANGING_2.
	/// </summary>
	public const int TRACK_ZS_LANE_A = 112;
	public const int TRACK_ZS_LANE_B = 113;
	public const int TRACK_ZS_LANE_C = 114;
	public const int TRACK_ZS_LANE_CHANGING_2 = 115; // open straight road with 2 obstacles each lane
	public const int TRACK_ZS_TYRE_DIVE = 116;
	public const int TRACK_ZS_TYRE_DIVE_2 = 117;
	public const int TRACK_ZS_SCHOOL_ENTRANCE = 118;
	public const int TRACK_ZS_SLIDE_JUMP_SLIDE_DIVE = 119;
	/// <summary>
	/// Only route 14 uses the horde pair. HORDE_START is at index 11 and HORDE_END at index 17,
	/// with five pieces between them.
	/// </summary>
	public const int TRACK_ZS_HORDE_START = 120;
	public const int TRACK_ZS_HORDE_END = 121;
	public const int TRACK_ZS_SCHOOL = 122;
	
	// Tracks in Farm
	public const int TRACK_ZC_GIANT_ZOMBIE_TEASER = 123;
	/// <summary>
	/// Only route 15 uses these two. The teaser is at index 11 and GIANT_ZOMBIE at index 14.
	/// </summary>
	public const int TRACK_ZC_GIANT_ZOMBIE = 124;
	
	// Track Suburb
	public const int TRACK_ZS_GIANT_ZOMBIE = 125;

	// Track SNOW (Zombie Country)
	public const int TRACK_ZC_LANES_SNOW_1 = 126;
	/// <summary>
	/// The snow lanes are consecutive, so LANES_SNOW_n equals 125 + n and LANES_SNOW_5 is 130.
	/// Start also uses that value as the length of trackPrefabName.
	/// </summary>
	public const int TRACK_ZC_LANES_SNOW_2 = 127;
	public const int TRACK_ZC_LANES_SNOW_3 = 128;
	public const int TRACK_ZC_LANES_SNOW_4 = 129;
	public const int TRACK_ZC_LANES_SNOW_5 = 130;
	public const int TRACK_ZC_START_SNOWBOARD = 131;
	public const int TRACK_ZC_STOP_SNOWBOARD = 132;


	// ********* SINGLE **********
	public const int TRACK_SINGLE_STRAIGHT = 0;

	// newer - with over hanging walls - jungle canyon
	public const int TRACK_SINGLE_START = 10;
	/// <summary>
	/// Jungle ids 1 to 9, 12 to 15, 20, 21 and 34 have no constant. Start fills those name slots by
	/// number, so together with the constants every index from 0 to 129 gets a name.
	/// </summary>
	public const int TRACK_SINGLE_FINISH = 11;
	public const int TRACK_SINGLE_LEFT_UP = 16;
	public const int TRACK_SINGLE_RIGHT_UP= 17;
	public const int TRACK_SINGLE_LEFT_DOWN = 18;
	public const int TRACK_SINGLE_RIGHT_DOWN = 19;
	public const int TRACK_LOG_BALANCE_SHORT = 22;
	public const int TRACK_SINGLE_PITFALL = 23;
	public const int TRACK_JUMP_SLIDE = 24;
	public const int TRACK_STEPPING_STONES = 25;
	public const int TRACK_SINGLE_UP_GENTLE = 26;
	public const int TRACK_SINGLE_DOWN_GENTLE = 27;
	public const int TRACK_SINGLE_UP_STEEP_STEPS = 28;
	public const int TRACK_SINGLE_MUDSLIDE_COMPLETE = 29;
	public const int TRACK_LOG_BALANCE_BIG = 30;
	public const int TRACK_RAVINE_JUMP = 31;
	public const int TRACK_SINGLE_WATERFALL = 32;
	public const int TRACK_SINGLE_UP_STEEP_MUD = 33;
	public const int TRACK_EXTENDED_WATERFALL = 35;
	public const int TRACK_HIPPO_WATERFALL = 36;
	public const int TRACK_FOOTPRINT_CUT_SCENE = 37;
	public const int TRACK_SINGLE_DOWN_TREE_ROOT = 38;
	public const int TRACK_SINGLE_TEMPLE_TOP = 39;
	public const int TRACK_LOG_TUNNEL_BIG = 40;
	public const int TRACK_LOG_TUNNEL_BROKEN = 41;
	public const int TRACK_SINGLE_BEEHIVE = 42;
	public const int TRACK_POLE_TO_POLE = 43;
	/// <summary>
	/// Routes 06, 09 and 13 use these pieces between LANES_OPENING and LANES_CLOSING. Routes 06 and
	/// 13 repeat the same inner order, 2, 3, 2, 1, 2, while 09 runs 1, 2, 3, 2.
	/// </summary>
	public const int TRACK_SINGLE_LANES_1 = 44;
	public const int TRACK_SINGLE_LANES_2 = 45;
	public const int TRACK_SINGLE_LANES_3 = 46;
	public const int TRACK_SINGLE_LANES_OPENING = 47;
	public const int TRACK_SINGLE_LANES_CLOSING = 48;

	//TEMPLE
	public const int TRACK_TEMPLE_INT_STRAIGHT_A1 = 49;
	/// <summary>
	/// The A straights fill 49 to 54 and then carry on at 115 and at 122 to 125, so A7 is 115 and
	/// A8 is 122. An A piece's id cannot be worked out from its letter number.
	/// </summary>
	public const int TRACK_TEMPLE_INT_STRAIGHT_A2 = 50;
	public const int TRACK_TEMPLE_INT_STRAIGHT_A3 = 51;
	public const int TRACK_TEMPLE_INT_STRAIGHT_A4 = 52;
	public const int TRACK_TEMPLE_INT_STRAIGHT_A5 = 53;
	public const int TRACK_TEMPLE_INT_STRAIGHT_A6 = 54;
	
	/// <summary>
	/// The B straights fill 55 to 62 and then carry on at 116, 117, 120 and 121 for B9 to B12. The
	/// ROOT forms of B1 to B3 are 100 to 102.
	/// </summary>
	public const int TRACK_TEMPLE_INT_STRAIGHT_B1 = 55;
	public const int TRACK_TEMPLE_INT_STRAIGHT_B2 = 56;
	public const int TRACK_TEMPLE_INT_STRAIGHT_B3 = 57;
	public const int TRACK_TEMPLE_INT_STRAIGHT_B4 = 58;
	public const int TRACK_TEMPLE_INT_STRAIGHT_B5 = 59;
	public const int TRACK_TEMPLE_INT_STRAIGHT_B6 = 60;
	public const int TRACK_TEMPLE_INT_STRAIGHT_B7 = 61;
	public const int TRACK_TEMPLE_INT_STRAIGHT_B8 = 62;
	
	/// <summary>
	/// The C straights fill 63 to 68, and C7 is 105.
	/// </summary>
	public const int TRACK_TEMPLE_INT_STRAIGHT_C1 = 63;
	public const int TRACK_TEMPLE_INT_STRAIGHT_C2 = 64;
	public const int TRACK_TEMPLE_INT_STRAIGHT_C3 = 65;
	public const int TRACK_TEMPLE_INT_STRAIGHT_C4 = 66;
	public const int TRACK_TEMPLE_INT_STRAIGHT_C5 = 67;
	public const int TRACK_TEMPLE_INT_STRAIGHT_C6 = 68;
	
	public const int TRACK_TEMPLE_INT_LEFT_SML_A = 69;
	public const int TRACK_TEMPLE_INT_LEFT_SML_B = 70;
	public const int TRACK_TEMPLE_INT_LEFT_WEB_B = 71;
	
	public const int TRACK_TEMPLE_INT_RIGHT_SML_A = 72;
	public const int TRACK_TEMPLE_INT_RIGHT_SML_B = 73;
	public const int TRACK_TEMPLE_INT_RIGHT_WEB_B = 74;
	
	public const int TRACK_TEMPLE_INT_PITFALL = 75;
	
	
	// new Bonus levels
	public const int TRACK_SINGLE_TEMPLE_ENTRANCE = 76;
	/// <summary>
	/// Only jungle routes 04 and 07 use the river lanes. Route 04 runs 77, 79, 78, 79, 80, 81, and
	/// route 07 runs 77, 79, 80, 79, 78, 79, 81.
	/// </summary>
	public const int TRACK_RIVER_LANES_OPENING = 77;
	public const int TRACK_RIVER_LANES_1 = 78;
	public const int TRACK_RIVER_LANES_2 = 79;
	public const int TRACK_RIVER_LANES_3 = 80;
	public const int TRACK_RIVER_LANES_CLOSING = 81;
	public const int TRACK_SINGLE_TEMPLE_EXIT = 82;

	/// <summary>
	/// No fixed offset links a waterfall piece to its LEFT form: 32 maps to 83, 35 to 84 and 36 to
	/// 85. Each form has to be looked up by its own constant.
	/// </summary>
	public const int TRACK_SINGLE_WATERFALL_LEFT = 83;
	public const int TRACK_EXTENDED_WATERFALL_LEFT = 84;
	public const int TRACK_HIPPO_WATERFALL_LEFT = 85;

	public const int TRACK_SINGLE_MUDSLIDE_BEGIN = 86;
	public const int TRACK_SINGLE_MUDSLIDE_LOOP = 87;
	public const int TRACK_SINGLE_MUDSLIDE_ENDING = 88;
	public const int TRACK_SINGLE_MUDSLIDE_LOOP2 = 89;

	// ********* END SINGLE **************


	public const int TRACK_TEMPLE_INT_SPIKE_TRAP = 90;
	public const int TRACK_TEMPLE_INT_SPIKE_TRAP_IN = 91;
	public const int TRACK_TEMPLE_INT_SPIKE_TRAP_OUT = 92;
	/// <summary>
	/// Jungle routes 12 and 16 are the only ones that use SLIDING_DOORS.
	/// </summary>
	public const int TRACK_TEMPLE_INT_SLIDING_DOORS = 93;
	/// <summary>
	/// Only jungle route 12 uses the stairs. STAIRS_DOWN sits in its first interior, and STAIRS_UP
	/// is the last piece before its closing EXIT_FINISH_RAIN.
	/// </summary>
	public const int TRACK_TEMPLE_INT_STAIRS_UP = 94;
	public const int TRACK_TEMPLE_INT_STAIRS_DOWN = 95;
	public const int TRACK_TEMPLE_INT_SPIKE_TRAP_HOPSCOTCH_EASY = 96;
	public const int TRACK_TEMPLE_INT_SPIKE_TRAP_HOPSCOTCH_MEDIUM = 97;
	public const int TRACK_TEMPLE_INT_SPIKE_TRAP_HOPSCOTCH_HARD = 98;
	public const int TRACK_TEMPLE_INT_CHAMBER_HOPSCOTCH = 99;
	public const int TRACK_TEMPLE_INT_STRAIGHT_B1_ROOT  = 100;
	public const int TRACK_TEMPLE_INT_STRAIGHT_B2_ROOT = 101;
	public const int TRACK_TEMPLE_INT_STRAIGHT_B3_ROOT = 102;
	public const int TRACK_SINGLE_TEMPLE_EXIT_FINISH = 103;
	public const int TRACK_QUEEN_BEE_CUT_SCENE = 104;
	public const int TRACK_TEMPLE_INT_STRAIGHT_C7 = 105;
	/// <summary>
	/// SLIDE_JUMP, SLIDE_SINGLE and JUMP_JUMP take 106 to 108, far from JUMP_SLIDE at 24, so
	/// obstacle pieces do not form one range.
	/// </summary>
	public const int TRACK_SLIDE_JUMP = 106;
	public const int TRACK_SLIDE_SINGLE = 107;
	public const int TRACK_JUMP_JUMP = 108;
	public const int TRACK_SINGLE_TEMPLE_ENTRANCE_NO_DOORS = 109;
	public const int TRACK_SINGLE_TEMPLE_EXIT_TRANSITON = 110;
	/// <summary>
	/// Route 16 is the only jungle route that uses the C turn pieces, both SML and WEB.
	/// </summary>
	public const int TRACK_TEMPLE_INT_LEFT_SML_C = 111;
	public const int TRACK_TEMPLE_INT_LEFT_WEB_C = 112;
	public const int TRACK_TEMPLE_INT_RIGHT_SML_C = 113;
	public const int TRACK_TEMPLE_INT_RIGHT_WEB_C = 114;
	public const int TRACK_TEMPLE_INT_STRAIGHT_A7 = 115;
	public const int TRACK_TEMPLE_INT_STRAIGHT_B9 = 116;
	public const int TRACK_TEMPLE_INT_STRAIGHT_B10 = 117;
	public const int TRACK_TEMPLE_INT_LEFT_SML_BA = 118;
	public const int TRACK_TEMPLE_INT_LEFT_SML_AB = 119;
	public const int TRACK_TEMPLE_INT_STRAIGHT_B11 = 120;
	public const int TRACK_TEMPLE_INT_STRAIGHT_B12 = 121;
	public const int TRACK_TEMPLE_INT_STRAIGHT_A8 = 122;
	public const int TRACK_TEMPLE_INT_STRAIGHT_A9 = 123;
	public const int TRACK_TEMPLE_INT_STRAIGHT_A10 = 124;
	public const int TRACK_TEMPLE_INT_STRAIGHT_A11 = 125;
	
	/// <summary>
	/// Each RAIN id pairs with a plain piece whose number is unrelated: 126 with 76, 127 with 109,
	/// 128 with 110, and 129 with 103. At 129 this is the highest jungle id, so trackPrefabName
	/// needs at least 130 slots.
	/// </summary>
	public const int TRACK_SINGLE_TEMPLE_ENTRANCE_RAIN = 126;
	public const int TRACK_SINGLE_TEMPLE_ENTRANCE_NO_DOORS_RAIN = 127;
	public const int TRACK_SINGLE_TEMPLE_EXIT_TRANSITON_RAIN = 128;
	public const int TRACK_SINGLE_TEMPLE_EXIT_FINISH_RAIN = 129;
	
	
	// Used as orientation	
	public const int TRACK_DOWN = 25;
	/// <summary>
	/// TRACK_DOWN to TRACK_UP (25 to 28) share their values with TRACK_STEPPING_STONES,
	/// TRACK_SINGLE_UP_GENTLE, TRACK_SINGLE_DOWN_GENTLE and TRACK_SINGLE_UP_STEEP_STEPS. Used as a
	/// trackPrefabName index, TRACK_DOWN reads back "TRACK_STEPPING_STONES".
	/// </summary>
	public const int TRACK_EMPTY = 26;
	public const int TRACK_RAISED = 27;
	public const int TRACK_UP = 28;

	// orientation
	public const int TRACK_NORTH = 0;
	/// <summary>
	/// These four values are the only valid indexes into trackPrefabDirection, which Start sizes to
	/// 4. Any other value throws IndexOutOfRangeException there.
	/// </summary>
	public const int TRACK_EAST = 1;
	public const int TRACK_SOUTH = 2;
	public const int TRACK_WEST = 3;
	
	// PREFABS

	public string[] trackPrefabName;
	/// <summary>
	/// trackPrefabName is indexed by jungle id, and this array is indexed by TRACK_NORTH to
	/// TRACK_WEST. Start is the only code that writes them, and in the zombie world it leaves
	/// trackPrefabName as it was.
	/// </summary>
	public string[] trackPrefabDirection;
	
	/// <summary>
	/// This holds the time allowed for each level, one entry per level in array order. Its length
	/// follows the world: 21 for zombie and 16 for jungle. That matches the number of levels each
	/// builder fills.
	/// </summary>
	public float[] levelCompleteTime;
	
	// LEVELS
	
	public void CreateLevelsZombieWorld() {			
		
		// MonoBehaviour.print writes to the Unity console in the same way as Debug.Log, so each
		// call to this builder can be seen in the log.
		print ( "===>CreateLevelsZombieWorld:: " );
		
		// This route has 19 pieces, and its time is levelCompleteTime[0] = 250, the largest of any
		// ZS route. Its last four pieces come after SCHOOL_ENTRANCE at index 14.
		trackRouteTile01 = new int[] {
			TRACK_ZS_START,
			TRACK_ZS_TREE_LINED_1,
			TRACK_ZS_HURDLE,
			TRACK_ZS_LEFT_POLICE,
			TRACK_ZS_SLIDE_JUMP_LEAP,
			TRACK_ZS_NORMAL_STREET_LIGHTS,
			TRACK_ZS_WEAVE,
			TRACK_ZS_RIGHT_POLICE_2,
			TRACK_ZS_SNEAK,
			TRACK_ZS_NORMAL_STREET_LIGHTS,
			TRACK_ZS_WEAVE_2,
			TRACK_ZS_LEFT_POLICE,
			TRACK_ZS_SLIDE_JUMP_SLIDE_DIVE,
			TRACK_ZS_NORMAL_POWER_LINES,
			TRACK_ZS_SCHOOL_ENTRANCE,
			TRACK_ZS_NORMAL_POWER_LINES,
			TRACK_ZS_NORMAL_STREET_LIGHTS,
			TRACK_ZS_NORMAL_POWER_LINES,
			TRACK_ZS_NORMAL_STREET_LIGHTS
		};

		// This route has 19 pieces with time 200. It is the only route that uses PUDDLE (twice)
		// and HYDRANT_DOUBLE, and its ZS_FINISH sits at index 14.
		trackRouteTile02 = new int[] {
			TRACK_ZS_START,
			TRACK_ZS_SCHOOL,
			TRACK_ZS_TREE_LINED_1,
			TRACK_ZS_RIGHT_POLICE,
			TRACK_ZS_HYDRANT_SINGLE,
			TRACK_ZS_PUDDLE,
			TRACK_ZS_TREE_LINED_2,
			TRACK_ZS_HYDRANT_SINGLE,
			TRACK_ZS_RIGHT_POLICE_2,
			TRACK_ZS_WEAVE_2,
			TRACK_ZS_HYDRANT_DOUBLE,
			TRACK_ZS_PUDDLE,
			TRACK_ZS_NORMAL_POWER_LINES,
			TRACK_ZS_TREE_LINED_2,
			TRACK_ZS_FINISH,
			TRACK_ZS_NORMAL_POWER_LINES,
			TRACK_ZS_NORMAL_STREET_LIGHTS,
			TRACK_ZS_NORMAL_POWER_LINES,
			TRACK_ZS_NORMAL_STREET_LIGHTS
		};

		// This route has 19 pieces with time 200. Its three turns are all PARK turns (LEFT_PARK,
		// RIGHT_PARK, LEFT_PARK), with no POLICE turn, and its two tyre dives are at indexes 3 and
		// 10.
		trackRouteTile03 = new int[] {
			TRACK_ZS_START,
			TRACK_ZS_SCHOOL,
			TRACK_ZS_TREE_LINED_1,
			TRACK_ZS_TYRE_DIVE,
			TRACK_ZS_LEFT_PARK,
			TRACK_ZS_TREE_LINED_2,
			TRACK_ZS_SLIDE_JUMP_SLIDE_DIVE,
			TRACK_ZS_NORMAL_POWER_LINES,
			TRACK_ZS_RIGHT_PARK,
			TRACK_ZS_TREE_LINED_2,
			TRACK_ZS_TYRE_DIVE_2,
			TRACK_ZS_LEFT_PARK,
			TRACK_ZS_TREE_LINED_1,
			TRACK_ZS_NORMAL_STREET_LIGHTS,
			TRACK_ZS_FINISH,
			TRACK_ZS_NORMAL_POWER_LINES,
			TRACK_ZS_NORMAL_STREET_LIGHTS,
			TRACK_ZS_NORMAL_POWER_LINES,
			TRACK_ZS_NORMAL_STREET_LIGHTS
		};
		
		// Levels 04 and 09 end with four COMBINE_FINISH_FLIPPED pieces after COMBINE_FINISH, not a
		// plain FINISH.
		trackRouteTile04 = new int[] {
			TRACK_ZC_START,
			TRACK_ZC_CROSSROAD_GRASS,
			TRACK_ZC_FARM_GATE,
			TRACK_ZC_SINGLE_SILOS,
			TRACK_ZC_CORN_FIELD_STRAIGHT,
			TRACK_ZC_FARM_FINISH_2,
			TRACK_ZC_FARM_GATE_EXIT,
			TRACK_ZC_COMBINE_ENTRANCE,
			TRACK_ZC_COMBINE_WEAVING_THIN,
			TRACK_ZC_COMBINE_WEAVING_THIN_TO_WIDE,
			TRACK_ZC_COMBINE_CROSSROADS_WIDE,
			TRACK_ZC_COMBINE_STRAIGHT_WIDE,
			TRACK_ZC_COMBINE_LEFT_WIDE,
			TRACK_ZC_COMBINE_RIGHT_WIDE,
			TRACK_ZC_COMBINE_STRAIGHT_WIDE,
			TRACK_ZC_COMBINE_EXIT,
			TRACK_ZC_COMBINE_FINISH,
			TRACK_ZC_COMBINE_FINISH_FLIPPED,
			TRACK_ZC_COMBINE_FINISH_FLIPPED,
			TRACK_ZC_COMBINE_FINISH_FLIPPED,
			TRACK_ZC_COMBINE_FINISH_FLIPPED
		};
		
		// This route mixes ZC pieces with ZF turns at the end. That works because both sets share
		// the zombie number space.
		trackRouteTile05 = new int[] {
			TRACK_ZC_START,
			TRACK_ZC_START_FOREST,
			TRACK_ZC_FARM_GATE,
			TRACK_ZC_FARM_FINISH_2,
			TRACK_ZC_SINGLE_SILOS,
			TRACK_ZC_HAYBALE_HAVOC,
			TRACK_ZC_FARM_GATE_EXIT,
			TRACK_ZC_START_FOREST,
			TRACK_ZC_SLIDE_JUMP_GIANT,
			TRACK_ZC_START_DOWNHILL,
			TRACK_ZC_LANES_1,
			TRACK_ZC_LANES_2,
			TRACK_ZC_BOXCART_LEFT,
			TRACK_ZC_LANES_3,
			TRACK_ZC_BOXCART_RIGHT,
			TRACK_ZC_LANES_4,
			TRACK_ZC_LANES_5,
			TRACK_ZC_BOXCART_CLOSING,
			TRACK_ZC_UP,
			TRACK_ZC_FIELDS,
			TRACK_ZC_FINISH,
			TRACK_ZC_FREEWAY,
			TRACK_ZF_LEFT,
			TRACK_ZF_STRAIGHT,
			TRACK_ZF_RIGHT
		};
		
		// This route has 22 pieces with time 210 at index 5. It is built mainly from ZC slope
		// pieces (UP, DOWN and their LEFT and RIGHT forms). FARM_FINISH at index 17 is followed by
		// DOUBLE_SILO and three UP pieces.
		trackRouteTile06 = new int[] {
			TRACK_ZC_START,
			TRACK_ZC_UP_RIGHT,
			TRACK_ZC_SLIDE_JUMP_GIANT,
			TRACK_ZC_UP_LEFT,
			TRACK_ZC_CROSSROAD_GRASS,
			TRACK_ZC_UP_RIGHT,
			TRACK_ZC_UP_LEFT,
			TRACK_ZC_FIELD_HAYBALE_A,
			TRACK_ZC_HAY_BALES,
			TRACK_ZC_START_FOREST,
			TRACK_ZC_DOWN_LEFT,
			TRACK_ZC_DOWN,
			TRACK_ZC_DOWN,
			TRACK_ZC_FOGGY,
			TRACK_ZC_UP,
			TRACK_ZC_UP_LEFT,
			TRACK_ZC_FARM_GATE,
			TRACK_ZC_FARM_FINISH,
			TRACK_ZC_DOUBLE_SILO,
			TRACK_ZC_UP,
			TRACK_ZC_UP,
			TRACK_ZC_UP
		};
		
		// ZF routes use ZF_START and ZF_FINISH, not the ZC or ZS start and finish pieces.
		trackRouteTile07 = new int[] {
			TRACK_ZF_START,
			TRACK_ZF_STRAIGHT,
			TRACK_ZF_POWERLINE,
			TRACK_ZF_RIGHT,
			TRACK_ZF_LEFT,
			TRACK_ZF_CRASH,
			TRACK_ZF_ROADBLOCK,
			TRACK_ZF_GIANT_TEASER,
			TRACK_ZF_LEFT,
			TRACK_ZF_POWERLINE,
			TRACK_ZF_LEFT,
			TRACK_ZF_POWERLINE,
			TRACK_ZF_CRASH,
			TRACK_ZF_ROADBLOCK,
			TRACK_ZF_POWERLINE,
			TRACK_ZF_FINISH,
			TRACK_ZF_STRAIGHT,
			TRACK_ZF_LEFT,
			TRACK_ZF_STRAIGHT,
			TRACK_ZF_STRAIGHT
		};
		
		// This is the biking layout. The BIKING_STRAIGHT pieces run from 1 to 10 in order, with
		// one right turn and one biking left between them.
		trackRouteTile08 = new int[] {
			TRACK_ZF_START,
			TRACK_ZF_BIKING_STRAIGHT_1,
			TRACK_ZF_BIKING_STRAIGHT_2,
			TRACK_ZF_BIKING_STRAIGHT_3,
			TRACK_ZF_BIKING_STRAIGHT_4,
			TRACK_ZF_RIGHT,
			TRACK_ZF_BIKING_STRAIGHT_5,
			TRACK_ZF_BIKING_STRAIGHT_6,
			TRACK_ZF_BIKING_STRAIGHT_7,
			TRACK_ZF_BIKING_STRAIGHT_8,
			TRACK_ZF_BIKING_LEFT,
			TRACK_ZF_BIKING_STRAIGHT_9,
			TRACK_ZF_BIKING_STRAIGHT_10,
			TRACK_ZF_FINISH,
			TRACK_ZF_STRAIGHT,
			TRACK_ZF_LEFT,
			TRACK_ZF_STRAIGHT,
			TRACK_ZF_STRAIGHT
		};
		
		// This route has 24 pieces with time 280 at index 8. Its combine stretch runs from
		// COMBINE_ENTRANCE at index 9 to COMBINE_EXIT at index 18, ten pieces in all, and uses two
		// WEAVING_THIN pieces before the switch to wide.
		trackRouteTile09 = new int[] {
			TRACK_ZC_START,
			TRACK_ZC_T_JUNCTION_FIELD,
			TRACK_ZC_CORN_FIELD_TYRE,
			TRACK_ZC_DOUBLE_SILO,
			TRACK_ZC_HAYBALE_HAVOC,
			TRACK_ZC_FARM_GATE_EXIT,
			TRACK_ZC_UP_RIGHT,
			TRACK_ZC_SLIDE_JUMP_GIANT,
			TRACK_ZC_DOWN_LEFT,
			TRACK_ZC_COMBINE_ENTRANCE,
			TRACK_ZC_COMBINE_WEAVING_THIN,
			TRACK_ZC_COMBINE_WEAVING_THIN,
			TRACK_ZC_COMBINE_WEAVING_THIN_TO_WIDE,
			TRACK_ZC_COMBINE_CROSSROADS_WIDE,
			TRACK_ZC_COMBINE_RIGHT_WIDE,
			TRACK_ZC_COMBINE_STRAIGHT_WIDE,
			TRACK_ZC_COMBINE_LEFT_WIDE,
			TRACK_ZC_COMBINE_RIGHT_WIDE,
			TRACK_ZC_COMBINE_EXIT,
			TRACK_ZC_COMBINE_FINISH,
			TRACK_ZC_COMBINE_FINISH_FLIPPED,
			TRACK_ZC_COMBINE_FINISH_FLIPPED,
			TRACK_ZC_COMBINE_FINISH_FLIPPED,
			TRACK_ZC_COMBINE_FINISH_FLIPPED
		};
		
		// This route has 20 pieces. Its time, levelCompleteTime[9] = 190, is the smallest zombie
		// time. It uses both tyre dives and two HURDLE_2 fence jumps.
		trackRouteTile10 = new int[] {
			TRACK_ZS_START,
			TRACK_ZS_WEAVE,
			TRACK_ZS_TYRE_DIVE,
			TRACK_ZS_RIGHT_POLICE,
			TRACK_ZS_RIGHT_POLICE_2,
			TRACK_ZS_HURDLE_2,
			TRACK_ZS_HYDRANT_SINGLE,
			TRACK_ZS_TYRE_DIVE,
			TRACK_ZS_LEFT_POLICE_2,
			TRACK_ZS_HURDLE_2,
			TRACK_ZS_WEAVE_2,
			TRACK_ZS_LEFT_PARK,
			TRACK_ZS_NORMAL_POWER_LINES,
			TRACK_ZS_NORMAL_STREET_LIGHTS,
			TRACK_ZS_RIGHT_POLICE,
			TRACK_ZS_FINISH,
			TRACK_ZS_NORMAL_POWER_LINES,
			TRACK_ZS_NORMAL_STREET_LIGHTS,
			TRACK_ZS_NORMAL_POWER_LINES,
			TRACK_ZS_NORMAL_STREET_LIGHTS
		};
		
		// This route has 21 pieces with time 220. Its lanes run is START_DOWNHILL, LANES_1 to 3,
		// BOXCART_CLOSING at indexes 9 to 13, and FARM_FINISH at index 16 is followed by four farm
		// pieces.
		trackRouteTile11 = new int[] {
			TRACK_ZC_START,
			TRACK_ZC_START_FOREST,
			TRACK_ZC_HAY_BALES,
			TRACK_ZC_DOWN_RIGHT,
			TRACK_ZC_COMBINE_ENTRANCE,
			TRACK_ZC_COMBINE_WEAVING_THIN,
			TRACK_ZC_COMBINE_EXIT,
			TRACK_ZC_START_FOREST,
			TRACK_ZC_DOWN_RIGHT,
			TRACK_ZC_START_DOWNHILL,
			TRACK_ZC_LANES_1,
			TRACK_ZC_LANES_2,
			TRACK_ZC_LANES_3,
			TRACK_ZC_BOXCART_CLOSING,
			TRACK_ZC_FARM_GATE,
			TRACK_ZC_HAYBALE_HAVOC,
			TRACK_ZC_FARM_FINISH,
			TRACK_ZC_CORN_FIELD_TYRE,
			TRACK_ZC_SINGLE_SILOS,
			TRACK_ZC_CORN_FIELD_STRAIGHT,
			TRACK_ZC_CORN_FIELD_STRAIGHT
		};
		
		// BIKE_TRANSITION comes before any BIKING pieces in this route and in route 13. In these
		// two routes, biking straights appear only after that transition.
		trackRouteTile12 = new int[] {
			TRACK_ZF_START,
			TRACK_ZF_CRASH,
			TRACK_ZF_GIANT_TEASER,
			TRACK_ZF_ROADBLOCK,
			TRACK_ZF_RIGHT,
			TRACK_ZF_CRASH,
			TRACK_ZF_BIKE_TRANSITION,
			TRACK_ZF_LEFT,
			TRACK_ZF_STRAIGHT,
			TRACK_ZF_LEFT,
			TRACK_ZF_STRAIGHT,
			TRACK_ZF_RIGHT,
			TRACK_ZF_RIGHT,
			TRACK_ZF_STRAIGHT,
			TRACK_ZF_BLOCK_HOARDES,
			TRACK_ZF_FINISH,
			TRACK_ZF_BIKING_STRAIGHT_2,
			TRACK_ZF_BIKING_STRAIGHT_3,
			TRACK_ZF_BIKING_STRAIGHT_4,
			TRACK_ZF_BIKING_STRAIGHT_5
		};
		
		// At 17 pieces this is the shortest zombie route, and its time is 230. Unlike route 08,
		// its biking straights come out of order: 8, 4, 1, 7, 3, which are ids 76, 72, 69, 75, 71.
		// Its tail after ZF_FINISH matches route 12's.
		trackRouteTile13 = new int[] {
			TRACK_ZF_START,
			TRACK_ZF_CRASH,
			TRACK_ZF_ROADBLOCK,
			TRACK_ZF_RIGHT,
			TRACK_ZF_SNEAK,
			TRACK_ZF_BIKE_TRANSITION,
			TRACK_ZF_BIKING_STRAIGHT_8,
			TRACK_ZF_BIKING_STRAIGHT_4,
			TRACK_ZF_BIKING_STRAIGHT_1,
			TRACK_ZF_BIKING_STRAIGHT_7,
			TRACK_ZF_BIKING_STRAIGHT_3,
			TRACK_ZF_BLOCK_HOARDES,
			TRACK_ZF_FINISH,
			TRACK_ZF_BIKING_STRAIGHT_2,
			TRACK_ZF_BIKING_STRAIGHT_3,
			TRACK_ZF_BIKING_STRAIGHT_4,
			TRACK_ZF_BIKING_STRAIGHT_5
		};
		
		// zombie suburbs
		trackRouteTile14 = new int[] {
			TRACK_ZS_START,
			TRACK_ZS_RIGHT_POLICE,
			TRACK_ZS_WEAVE,
			TRACK_ZS_HYDRANT_SINGLE,
			TRACK_ZS_SLIDE_JUMP_LEAP,
			TRACK_ZS_NORMAL_POWER_LINES,
			TRACK_ZS_HYDRANT_SINGLE,
			TRACK_ZS_LEFT_POLICE,
			TRACK_ZS_WEAVE_2,
			TRACK_ZS_RIGHT_POLICE,
			TRACK_ZS_HURDLE,
			TRACK_ZS_HORDE_START,
			TRACK_ZS_NORMAL_STREET_LIGHTS,
			TRACK_ZS_LEFT_PARK,
			TRACK_ZS_TREE_LINED_2,
			TRACK_ZS_RIGHT_POLICE_2,
			TRACK_ZS_TREE_LINED_1,
			TRACK_ZS_HORDE_END,
			TRACK_ZS_FINISH,
			TRACK_ZS_NORMAL_POWER_LINES,
			TRACK_ZS_NORMAL_STREET_LIGHTS,
			TRACK_ZS_NORMAL_POWER_LINES,
			TRACK_ZS_NORMAL_STREET_LIGHTS
		};
		
		// This route has 25 pieces. Its time, levelCompleteTime[14] = 300, is the largest zombie
		// time. It is the only route with the ZC giant pair and holds a combine stretch, a lanes
		// run and a farm gate stretch before ZC_FINISH at index 20.
		trackRouteTile15 = new int[] {
			TRACK_ZC_START,
			TRACK_ZC_COMBINE_ENTRANCE,
			TRACK_ZC_COMBINE_WEAVING_THIN,
			TRACK_ZC_COMBINE_EXIT,
			TRACK_ZC_START_FOREST,
			TRACK_ZC_START_DOWNHILL,
			TRACK_ZC_LANES_1,
			TRACK_ZC_LANES_2,
			TRACK_ZC_LANES_3,
			TRACK_ZC_BOXCART_CLOSING,
			TRACK_ZC_DOWN_LEFT,
			TRACK_ZC_GIANT_ZOMBIE_TEASER,
			TRACK_ZC_UP,
			TRACK_ZC_UP_RIGHT,
			TRACK_ZC_GIANT_ZOMBIE,
			TRACK_ZC_FARM_GATE,
			TRACK_ZC_CORN_FIELD_TYRE,
			TRACK_ZC_DOUBLE_SILO,
			TRACK_ZC_FARM_GATE_EXIT,
			TRACK_ZC_START_FOREST,
			TRACK_ZC_FINISH,
			TRACK_ZC_UP_LEFT,
			TRACK_ZC_UP_RIGHT,
			TRACK_ZC_UP,
			TRACK_ZC_UP
		};
		
		// This route has 19 pieces with time 200. It is the only route with STRAIGHT_CUTSCENE
		// (index 7) and BLOCK_GIANT (index 14). The same four pieces that follow ZF_FINISH in
		// routes 07 and 08 come after BLOCK_GIANT here.
		trackRouteTile16 = new int[] {
			TRACK_ZF_START,
			TRACK_ZF_LEFT,
			TRACK_ZF_SNEAK,
			TRACK_ZF_CRASH,
			TRACK_ZF_RIGHT,
			TRACK_ZF_LEFT,
			TRACK_ZF_ROADBLOCK,
			TRACK_ZF_STRAIGHT_CUTSCENE,
			TRACK_ZF_STRAIGHT,
			TRACK_ZF_RIGHT,
			TRACK_ZF_STRAIGHT,
			TRACK_ZF_LEFT,
			TRACK_ZF_STRAIGHT,
			TRACK_ZF_STRAIGHT,
			TRACK_ZF_BLOCK_GIANT,
			TRACK_ZF_STRAIGHT,
			TRACK_ZF_LEFT,
			TRACK_ZF_STRAIGHT,
			TRACK_ZF_STRAIGHT
		};
		
		// This route has 19 pieces with time 200. SCHOOL sits at index 4, and TYRE_DIVE_2 and
		// TYRE_DIVE run back to back at indexes 6 and 7.
		trackRouteTile17 = new int[] {
			TRACK_ZS_START,
			TRACK_ZS_TREE_LINED_1,
			TRACK_ZS_RIGHT_POLICE_2,
			TRACK_ZS_TREE_LINED_2,
			TRACK_ZS_SCHOOL,
			TRACK_ZS_LEFT_POLICE,
			TRACK_ZS_TYRE_DIVE_2,
			TRACK_ZS_TYRE_DIVE,
			TRACK_ZS_RIGHT_POLICE,
			TRACK_ZS_WEAVE_2,
			TRACK_ZS_LEFT_POLICE,
			TRACK_ZS_HURDLE_2,
			TRACK_ZS_SLIDE_JUMP_SLIDE_DIVE,
			TRACK_ZS_NORMAL_POWER_LINES,
			TRACK_ZS_FINISH,
			TRACK_ZS_NORMAL_POWER_LINES,
			TRACK_ZS_NORMAL_STREET_LIGHTS,
			TRACK_ZS_NORMAL_POWER_LINES,
			TRACK_ZS_NORMAL_STREET_LIGHTS
		};
		
		// This route has 21 pieces with time 200. It holds three fence jumps (HURDLE at index 3,
		// HURDLE_2 at 8 and 13) and ends with ZS_FINISH at index 16 followed by the usual four
		// straights.
		trackRouteTile18 = new int[] {
			TRACK_ZS_START,
			TRACK_ZS_TREE_LINED_2,
			TRACK_ZS_WEAVE,
			TRACK_ZS_HURDLE,
			TRACK_ZS_RIGHT_POLICE,
			TRACK_ZS_LEFT_POLICE,
			TRACK_ZS_RIGHT_PARK,
			TRACK_ZS_SLIDE_JUMP_LEAP,
			TRACK_ZS_HURDLE_2,
			TRACK_ZS_LEFT_PARK,
			TRACK_ZS_RIGHT_POLICE,
			TRACK_ZS_TREE_LINED_1,
			TRACK_ZS_WEAVE_2,
			TRACK_ZS_HURDLE_2,
			TRACK_ZS_SLIDE_JUMP_SLIDE_DIVE,
			TRACK_ZS_TREE_LINED_2,
			TRACK_ZS_FINISH,
			TRACK_ZS_NORMAL_POWER_LINES,
			TRACK_ZS_NORMAL_STREET_LIGHTS,
			TRACK_ZS_NORMAL_POWER_LINES,
			TRACK_ZS_NORMAL_STREET_LIGHTS
		};
		
		// Here a LANE_CHANGING_1 piece opens a run of LANE_A, B and C pieces, and a
		// LANE_CHANGING_2 piece closes it.
		trackRouteTile19 = new int[] {
			TRACK_ZS_START,
			TRACK_ZS_WEAVE,
			TRACK_ZS_HURDLE,
			TRACK_ZS_LEFT_PARK,
			TRACK_ZS_HURDLE_2,
			TRACK_ZS_WEAVE_2,
			TRACK_ZS_RIGHT_PARK,
			TRACK_ZS_LANE_CHANGING_1,
			TRACK_ZS_LANE_A,
			TRACK_ZS_LANE_B,
			TRACK_ZS_LANE_C,
			TRACK_ZS_LANE_B,
			TRACK_ZS_LANE_A,
			TRACK_ZS_LANE_B,
			TRACK_ZS_LANE_C,
			TRACK_ZS_LANE_C,
			TRACK_ZS_LANE_B,
			TRACK_ZS_LANE_CHANGING_2,
			TRACK_ZS_SCHOOL,
			TRACK_ZS_LEFT_POLICE,
			TRACK_ZS_SLIDE_JUMP_LEAP,
			TRACK_ZS_SLIDE_JUMP_SLIDE_DIVE,
			TRACK_ZS_WEAVE,
			TRACK_ZS_FINISH,
			TRACK_ZS_NORMAL_POWER_LINES,
			TRACK_ZS_NORMAL_STREET_LIGHTS,
			TRACK_ZS_NORMAL_POWER_LINES,
			TRACK_ZS_NORMAL_STREET_LIGHTS
		};
		
		// Routes 20 and 21 put the snow lanes between START_SNOWBOARD and STOP_SNOWBOARD, and the
		// FINISH piece comes after the stop.
		trackRouteTile20 = new int[] {
			TRACK_ZC_START,
			TRACK_ZC_START_FOREST,
			TRACK_ZC_START_SNOWBOARD,
			TRACK_ZC_LANES_SNOW_1,
			TRACK_ZC_BOXCART_LEFT,
			TRACK_ZC_LANES_SNOW_1,
			TRACK_ZC_LANES_SNOW_2,
			TRACK_ZC_BOXCART_RIGHT,
			TRACK_ZC_BOXCART_LEFT,
			TRACK_ZC_LANES_SNOW_2,
			TRACK_ZC_LANES_SNOW_3,
			TRACK_ZC_LANES_SNOW_3,
			TRACK_ZC_BOXCART_RIGHT,
			TRACK_ZC_BOXCART_RIGHT,
			TRACK_ZC_BOXCART_RIGHT,
			TRACK_ZC_LANES_SNOW_4,
			TRACK_ZC_LANES_SNOW_5,
			TRACK_ZC_BOXCART_LEFT,
			TRACK_ZC_BOXCART_LEFT,
			TRACK_ZC_LANES_SNOW_1,
			TRACK_ZC_LANES_SNOW_2,
			TRACK_ZC_LANES_SNOW_3,
			TRACK_ZC_LANES_SNOW_4,
			TRACK_ZC_STOP_SNOWBOARD,
			TRACK_ZC_FINISH,
			TRACK_ZC_CORN_FIELD_TYRE,
			TRACK_ZC_SINGLE_SILOS,
			TRACK_ZC_CORN_FIELD_STRAIGHT,
			TRACK_ZC_CORN_FIELD_STRAIGHT
		};
		
		// At 31 pieces this is the longest zombie route, yet its time is only 200. The snow
		// stretch runs from START_SNOWBOARD at index 3 to STOP_SNOWBOARD at index 24. One FREEWAY
		// comes before ZC_FINISH at index 26, and four more follow it.
		trackRouteTile21 = new int[] {
			TRACK_ZC_START,
			TRACK_ZC_START_FOREST,
			TRACK_ZC_SLIDE_JUMP_GIANT,
			TRACK_ZC_START_SNOWBOARD,
			TRACK_ZC_LANES_SNOW_1,
			TRACK_ZC_LANES_SNOW_1,
			TRACK_ZC_LANES_SNOW_1,
			TRACK_ZC_LANES_SNOW_2,
			TRACK_ZC_BOXCART_LEFT,
			TRACK_ZC_BOXCART_LEFT,
			TRACK_ZC_LANES_SNOW_3,
			TRACK_ZC_LANES_SNOW_3,
			TRACK_ZC_LANES_SNOW_3,
			TRACK_ZC_BOXCART_RIGHT,
			TRACK_ZC_BOXCART_RIGHT,
			TRACK_ZC_LANES_SNOW_4,
			TRACK_ZC_LANES_SNOW_5,
			TRACK_ZC_BOXCART_LEFT,
			TRACK_ZC_BOXCART_LEFT,
			TRACK_ZC_LANES_SNOW_3,
			TRACK_ZC_BOXCART_RIGHT,
			TRACK_ZC_LANES_SNOW_4,
			TRACK_ZC_BOXCART_LEFT,
			TRACK_ZC_BOXCART_LEFT,
			TRACK_ZC_STOP_SNOWBOARD,
			TRACK_ZC_FREEWAY,
			TRACK_ZC_FINISH,
			TRACK_ZC_FREEWAY,
			TRACK_ZC_FREEWAY,
			TRACK_ZC_FREEWAY,
			TRACK_ZC_FREEWAY
		};
	}
	
	/// <summary>
	/// The index here is the level number minus one in array order: entry 0 pairs with route 01 and
	/// entry 20 with route 21. Values are whole-number floats; the longest is 300 at index 14.
	/// </summary>
	public void SetZombieCompleteTime() {
		
		// Allocating a new array drops any times set before, including the jungle times.
		levelCompleteTime = new float[21];
		
		// levelCompleteTime[i] pairs with the route that SetLevelZombieWorld(i + 1) selects. For
		// example, SetLevelZombieWorld(9) loads the 24-piece route 09, and its time is this
		// array's [8], 280.
		levelCompleteTime[0] = 250f;
		levelCompleteTime[1] = 200f;
		levelCompleteTime[2] = 200f;
		levelCompleteTime[3] = 240f;
		levelCompleteTime[4] = 220f;
		levelCompleteTime[5] = 210f;
		levelCompleteTime[6] = 240f;
		levelCompleteTime[7] = 200f;
		levelCompleteTime[8] = 280f;
		// Index 9, level 10, holds 190, the only zombie time below 200.
		levelCompleteTime[9] = 190f;
		levelCompleteTime[10] = 220f;
		levelCompleteTime[11] = 200f;
		levelCompleteTime[12] = 230f;
		levelCompleteTime[13] = 210f;
		levelCompleteTime[14] = 300f;
		// Indexes 15 to 20, levels 16 to 21, all hold 200, including the 31-piece route 21.
		levelCompleteTime[15] = 200f;
		levelCompleteTime[16] = 200f;
		levelCompleteTime[17] = 200f;
		levelCompleteTime[18] = 200f;
		levelCompleteTime[19] = 200f;
		levelCompleteTime[20] = 200f;
	}
	
	/// <summary>
	/// These 16 entries pair with jungle routes 01 to 16. The highest is 330 at index 10.
	/// </summary>
	public void SetAmazonCompleteTime() {
		// A new 16-slot array replaces the old one. After this call, indexes 16 to 20 no longer
		// exist, and reading levelCompleteTime[16] throws IndexOutOfRangeException.
		levelCompleteTime = new float[16];
		
		// contains the time allowed to complete a level
		
		levelCompleteTime[0] = 150f;
		// Index i pairs with SetLevel(i + 1), so this 180 is level 2's time, and that route has 35
		// pieces. Index 0 above, 150, is the smallest jungle time and goes with the 34-piece route
		// 01.
		levelCompleteTime[1] = 180f;
		levelCompleteTime[2] = 200f;
		levelCompleteTime[3] = 200f;
		levelCompleteTime[4] = 200f;
		levelCompleteTime[5] = 180f;
		levelCompleteTime[6] = 220f;
		levelCompleteTime[7] = 190f;
		levelCompleteTime[8] = 200f;
		levelCompleteTime[9] = 240f;
		// This 330 is level 11's time. That route has 54 pieces and one long temple interior.
		levelCompleteTime[10] = 330f;
		levelCompleteTime[11] = 270f;
		levelCompleteTime[12] = 230f;
		levelCompleteTime[13] = 180f;
		levelCompleteTime[14] = 240f;
		// This 300 is level 16's time. At 55 pieces, that route is the longest jungle route.
		levelCompleteTime[15] = 300f;
	}
	
	/// <summary>
	/// This is a Unity callback that runs once before the first frame. It sets the times for the
	/// selected world and builds the direction names. Only the jungle world also builds the track
	/// name table. It does not build any routes.
	/// </summary>
	void Start () {

		// Neither branch calls a builder, so the route slots are still empty after Start unless
		// another caller runs CreateLevelsZombieWorld or CreateLevelsNew.
		if ( isZombieWorld == true ) {

			SetZombieCompleteTime();
			
		}else{
			
			// The jungle times go in first; then the name table is sized and filled so that every
			// jungle id has a string.
			SetAmazonCompleteTime();
			
			// track names
			trackPrefabName = new string[ TRACK_ZC_LANES_SNOW_5 ];
			
			// The array length is TRACK_ZC_LANES_SNOW_5, which is 130, giving indexes 0 to 129.
			// The highest jungle id written below is 129, so every write fits, but a jungle id of
			// 130 or more would need a larger size.
			trackPrefabName[ TRACK_SINGLE_STRAIGHT ] = "TRACK_SINGLE_STRAIGHT";
			
			// Each named slot gets its constant's own name as a string, so trackPrefabName[10]
			// reads "TRACK_SINGLE_START" and trackPrefabName[49] reads
			// "TRACK_TEMPLE_INT_STRAIGHT_A1".
			trackPrefabName[ TRACK_SINGLE_START ] = "TRACK_SINGLE_START";
			trackPrefabName[ TRACK_SINGLE_FINISH ] = "TRACK_SINGLE_FINISH";
			trackPrefabName[ TRACK_SINGLE_LEFT_UP] = "TRACK_SINGLE_LEFT_UP";
			trackPrefabName[ TRACK_SINGLE_RIGHT_UP] = "TRACK_SINGLE_RIGHT_UP";
			trackPrefabName[ TRACK_SINGLE_LEFT_DOWN] = "TRACK_SINGLE_LEFT_DOWN";
			trackPrefabName[ TRACK_SINGLE_RIGHT_DOWN]  = "TRACK_SINGLE_RIGHT_DOWN";
			trackPrefabName[ TRACK_LOG_BALANCE_SHORT ]  = "TRACK_LOG_BALANCE_SHORT";
			trackPrefabName[ TRACK_SINGLE_PITFALL]  = "TRACK_SINGLE_PITFALL";
			trackPrefabName[ TRACK_JUMP_SLIDE ]  = "TRACK_JUMP_SLIDE";
			trackPrefabName[ TRACK_STEPPING_STONES ]  = "TRACK_STEPPING_STONES";
			trackPrefabName[ TRACK_SINGLE_UP_GENTLE]  = "TRACK_SINGLE_UP_GENTLE";
			
			trackPrefabName[ TRACK_SINGLE_DOWN_GENTLE ]  = "TRACK_SINGLE_DOWN_GENTLE";
			trackPrefabName[ TRACK_SINGLE_UP_STEEP_STEPS ]  = "TRACK_SINGLE_UP_STEEP_STEPS";
			trackPrefabName[ TRACK_SINGLE_MUDSLIDE_COMPLETE]  = "TRACK_SINGLE_MUDSLIDE_COMPLETE";
			trackPrefabName[ TRACK_LOG_BALANCE_BIG]  = "TRACK_LOG_BALANCE_BIG";
			trackPrefabName[ TRACK_RAVINE_JUMP ]  = "TRACK_RAVINE_JUMP";
			trackPrefabName[ TRACK_SINGLE_WATERFALL ]  = "TRACK_SINGLE_WATERFALL";
			trackPrefabName[ TRACK_SINGLE_UP_STEEP_MUD]  = "TRACK_SINGLE_UP_STEEP_MUD";
			
			// Index 34, between TRACK_SINGLE_UP_STEEP_MUD (33) and this piece (35), has no
			// constant. The numbered block near the end of this branch fills it.
			trackPrefabName[ TRACK_EXTENDED_WATERFALL ]  = "TRACK_EXTENDED_WATERFALL";
			trackPrefabName[ TRACK_HIPPO_WATERFALL]  = "TRACK_HIPPO_WATERFALL";
			trackPrefabName[ TRACK_FOOTPRINT_CUT_SCENE]  = "TRACK_FOOTPRINT_CUT_SCENE";
			trackPrefabName[ TRACK_SINGLE_DOWN_TREE_ROOT ]  = "TRACK_SINGLE_DOWN_TREE_ROOT";
			trackPrefabName[ TRACK_SINGLE_TEMPLE_TOP ]  = "TRACK_SINGLE_TEMPLE_TOP";
			trackPrefabName[ TRACK_LOG_TUNNEL_BIG ]  = "TRACK_LOG_TUNNEL_BIG";
			trackPrefabName[ TRACK_LOG_TUNNEL_BROKEN ]  = "TRACK_LOG_TUNNEL_BROKEN";
			trackPrefabName[ TRACK_SINGLE_BEEHIVE ]  = "TRACK_SINGLE_BEEHIVE";
			trackPrefabName[ TRACK_POLE_TO_POLE ]  = "TRACK_POLE_TO_POLE";
			
			
			// The single lanes land at 44 to 46, and their opening and closing pieces at 47 and
			// 48.
			trackPrefabName[ TRACK_SINGLE_LANES_1]  = "TRACK_SINGLE_LANES_1";
			trackPrefabName[ TRACK_SINGLE_LANES_2 ]  = "TRACK_SINGLE_LANES_2";
			trackPrefabName[ TRACK_SINGLE_LANES_3 ]  = "TRACK_SINGLE_LANES_3";
			
			trackPrefabName[ TRACK_SINGLE_LANES_OPENING ]  = "TRACK_SINGLE_LANES_OPENING";
			trackPrefabName[ TRACK_SINGLE_LANES_CLOSING ]  = "TRACK_SINGLE_LANES_CLOSING";
			
			// Because these writes go through constants, the A, B and C straights land at 49 to 68
			// even though the lines read in letter order.
			trackPrefabName[ TRACK_TEMPLE_INT_STRAIGHT_A1 ]  = "TRACK_TEMPLE_INT_STRAIGHT_A1";
			trackPrefabName[ TRACK_TEMPLE_INT_STRAIGHT_A2 ]  = "TRACK_TEMPLE_INT_STRAIGHT_A2";
			trackPrefabName[ TRACK_TEMPLE_INT_STRAIGHT_A3 ]  = "TRACK_TEMPLE_INT_STRAIGHT_A3";
			trackPrefabName[ TRACK_TEMPLE_INT_STRAIGHT_A4 ]  = "TRACK_TEMPLE_INT_STRAIGHT_A4";
			trackPrefabName[ TRACK_TEMPLE_INT_STRAIGHT_A5 ]  = "TRACK_TEMPLE_INT_STRAIGHT_A5";
			trackPrefabName[ TRACK_TEMPLE_INT_STRAIGHT_A6 ]  = "TRACK_TEMPLE_INT_STRAIGHT_A6";
			trackPrefabName[ TRACK_TEMPLE_INT_STRAIGHT_B1 ]  = "TRACK_TEMPLE_INT_STRAIGHT_B1";
			trackPrefabName[ TRACK_TEMPLE_INT_STRAIGHT_B2 ]  = "TRACK_TEMPLE_INT_STRAIGHT_B2";
			trackPrefabName[ TRACK_TEMPLE_INT_STRAIGHT_B3 ]  = "TRACK_TEMPLE_INT_STRAIGHT_B3";
			trackPrefabName[ TRACK_TEMPLE_INT_STRAIGHT_B4 ]  = "TRACK_TEMPLE_INT_STRAIGHT_B4";
			trackPrefabName[ TRACK_TEMPLE_INT_STRAIGHT_B5 ]  = "TRACK_TEMPLE_INT_STRAIGHT_B5";
			trackPrefabName[ TRACK_TEMPLE_INT_STRAIGHT_B6 ]  = "TRACK_TEMPLE_INT_STRAIGHT_B6";
			trackPrefabName[ TRACK_TEMPLE_INT_STRAIGHT_B7 ]  = "TRACK_TEMPLE_INT_STRAIGHT_B7";
			trackPrefabName[ TRACK_TEMPLE_INT_STRAIGHT_B8 ] = "TRACK_TEMPLE_INT_STRAIGHT_B8";
			trackPrefabName[ TRACK_TEMPLE_INT_STRAIGHT_C1 ]  = "TRACK_TEMPLE_INT_STRAIGHT_C1";
			trackPrefabName[ TRACK_TEMPLE_INT_STRAIGHT_C2 ]  = "TRACK_TEMPLE_INT_STRAIGHT_C2";
			trackPrefabName[ TRACK_TEMPLE_INT_STRAIGHT_C3 ]  = "TRACK_TEMPLE_INT_STRAIGHT_C3";
			trackPrefabName[ TRACK_TEMPLE_INT_STRAIGHT_C4 ]  = "TRACK_TEMPLE_INT_STRAIGHT_C4";
			trackPrefabName[ TRACK_TEMPLE_INT_STRAIGHT_C5 ]  = "TRACK_TEMPLE_INT_STRAIGHT_C5";
			trackPrefabName[ TRACK_TEMPLE_INT_STRAIGHT_C6 ]  = "TRACK_TEMPLE_INT_STRAIGHT_C6";
			trackPrefabName[ TRACK_TEMPLE_INT_LEFT_SML_A ]  = "TRACK_TEMPLE_INT_LEFT_SML_A";
			trackPrefabName[ TRACK_TEMPLE_INT_LEFT_SML_B ]  = "TRACK_TEMPLE_INT_LEFT_SML_B";
			trackPrefabName[ TRACK_TEMPLE_INT_LEFT_WEB_B ]  = "TRACK_TEMPLE_INT_LEFT_WEB_B";
			trackPrefabName[ TRACK_TEMPLE_INT_RIGHT_SML_A ]  = "TRACK_TEMPLE_INT_RIGHT_SML_A";
			trackPrefabName[ TRACK_TEMPLE_INT_RIGHT_SML_B ]  = "TRACK_TEMPLE_INT_RIGHT_SML_B";
			trackPrefabName[ TRACK_TEMPLE_INT_RIGHT_WEB_B ]  = "TRACK_TEMPLE_INT_RIGHT_WEB_B";
			trackPrefabName[ TRACK_TEMPLE_INT_PITFALL ]  = "TRACK_TEMPLE_INT_PITFALL";			
			
			// these are in the 70's - new version	
			trackPrefabName[ TRACK_SINGLE_TEMPLE_ENTRANCE ]  = "TRACK_SINGLE_TEMPLE_ENTRANCE";
			// The river lanes land at 77 to 81. Their names start with TRACK_RIVER rather than
			// TRACK_SINGLE.
			trackPrefabName[ TRACK_RIVER_LANES_OPENING ]  = "TRACK_RIVER_LANES_OPENING";
			trackPrefabName[ TRACK_RIVER_LANES_1 ]  = "TRACK_RIVER_LANES_1";
			trackPrefabName[ TRACK_RIVER_LANES_2 ]  = "TRACK_RIVER_LANES_2";
			trackPrefabName[ TRACK_RIVER_LANES_3 ]  = "TRACK_RIVER_LANES_3";
			trackPrefabName[ TRACK_RIVER_LANES_CLOSING ]  = "TRACK_RIVER_LANES_CLOSING";
			trackPrefabName[ TRACK_SINGLE_TEMPLE_EXIT ]  = "TRACK_SINGLE_TEMPLE_EXIT";
			
			// The LEFT waterfall forms land at 83 to 85, well away from the plain forms at 32, 35
			// and 36.
			trackPrefabName[ TRACK_SINGLE_WATERFALL_LEFT ]  = "TRACK_SINGLE_WATERFALL_LEFT";
			trackPrefabName[ TRACK_EXTENDED_WATERFALL_LEFT ]  = "TRACK_EXTENDED_WATERFALL_LEFT";
			trackPrefabName[ TRACK_HIPPO_WATERFALL_LEFT ]  = "TRACK_HIPPO_WATERFALL_LEFT";
			
			// The four mudslide parts take 86 to 89, apart from the single mudslide piece at 29.
			trackPrefabName[ TRACK_SINGLE_MUDSLIDE_BEGIN ]  = "TRACK_SINGLE_MUDSLIDE_BEGIN";
			trackPrefabName[ TRACK_SINGLE_MUDSLIDE_LOOP ]  = "TRACK_SINGLE_MUDSLIDE_LOOP";
			trackPrefabName[ TRACK_SINGLE_MUDSLIDE_ENDING ]  = "TRACK_SINGLE_MUDSLIDE_ENDING";
			trackPrefabName[ TRACK_SINGLE_MUDSLIDE_LOOP2 ]  = "TRACK_SINGLE_MUDSLIDE_LOOP2";
			
			// ***** TEMPLE *****
			trackPrefabName[ TRACK_TEMPLE_INT_SPIKE_TRAP ]  = "TRACK_TEMPLE_INT_SPIKE_TRAP";
			// The spike trap pieces fill 90 to 99 together with the stairs, doors and hopscotch
			// pieces, so this run of writes covers 90 to 129 with no gap.
			trackPrefabName[ TRACK_TEMPLE_INT_SPIKE_TRAP_IN ]  = "TRACK_TEMPLE_INT_SPIKE_TRAP_IN";
			trackPrefabName[ TRACK_TEMPLE_INT_SPIKE_TRAP_OUT ]  = "TRACK_TEMPLE_INT_SPIKE_TRAP_OUT";
			trackPrefabName[ TRACK_TEMPLE_INT_SLIDING_DOORS ]  = "TRACK_TEMPLE_INT_SLIDING_DOORS";
			trackPrefabName[ TRACK_TEMPLE_INT_STAIRS_UP ]  = "TRACK_TEMPLE_INT_STAIRS_UP";
			trackPrefabName[ TRACK_TEMPLE_INT_STAIRS_DOWN ]  = "TRACK_TEMPLE_INT_STAIRS_DOWN";
			trackPrefabName[ TRACK_TEMPLE_INT_SPIKE_TRAP_HOPSCOTCH_EASY ]  = "TRACK_TEMPLE_INT_SPIKE_TRAP_HOPSCOTCH_EASY";
			trackPrefabName[ TRACK_TEMPLE_INT_SPIKE_TRAP_HOPSCOTCH_MEDIUM ]  = "TRACK_TEMPLE_INT_SPIKE_TRAP_HOPSCOTCH_MEDIUM";
			trackPrefabName[ TRACK_TEMPLE_INT_SPIKE_TRAP_HOPSCOTCH_HARD ]  = "TRACK_TEMPLE_INT_SPIKE_TRAP_HOPSCOTCH_HARD";
			trackPrefabName[ TRACK_TEMPLE_INT_CHAMBER_HOPSCOTCH ]  = "TRACK_TEMPLE_INT_CHAMBER_HOPSCOTCH";
			// The ROOT forms of B1 to B3 take 100 to 102, not slots next to B1 to B3 at 55 to 57.
			trackPrefabName[ TRACK_TEMPLE_INT_STRAIGHT_B1_ROOT ]  = "TRACK_TEMPLE_INT_STRAIGHT_B1_ROOT";
			trackPrefabName[ TRACK_TEMPLE_INT_STRAIGHT_B2_ROOT]  = "TRACK_TEMPLE_INT_STRAIGHT_B2_ROOT";
			trackPrefabName[ TRACK_TEMPLE_INT_STRAIGHT_B3_ROOT ] = "TRACK_TEMPLE_INT_STRAIGHT_B3_ROOT";
			trackPrefabName[ TRACK_SINGLE_TEMPLE_EXIT_FINISH ]  = "TRACK_SINGLE_TEMPLE_EXIT_FINISH";
			trackPrefabName[ TRACK_QUEEN_BEE_CUT_SCENE]  = "TRACK_QUEEN_BEE_CUT_SCENE";
			trackPrefabName[ TRACK_TEMPLE_INT_STRAIGHT_C7 ]  = "TRACK_TEMPLE_INT_STRAIGHT_C7";
			trackPrefabName[ TRACK_SLIDE_JUMP ]  = "TRACK_SLIDE_JUMP";
			trackPrefabName[ TRACK_SLIDE_SINGLE ]  = "TRACK_SLIDE_SINGLE";
			trackPrefabName[ TRACK_JUMP_JUMP] = "TRACK_JUMP_JUMP";
			trackPrefabName[ TRACK_SINGLE_TEMPLE_ENTRANCE_NO_DOORS]  = "TRACK_SINGLE_TEMPLE_ENTRANCE_NO_DOORS";
			trackPrefabName[ TRACK_SINGLE_TEMPLE_EXIT_TRANSITON ]  = "TRACK_SINGLE_TEMPLE_EXIT_TRANSITON";
			trackPrefabName[ TRACK_TEMPLE_INT_LEFT_SML_C ]  = "TRACK_TEMPLE_INT_LEFT_SML_C";
			trackPrefabName[ TRACK_TEMPLE_INT_LEFT_WEB_C ]  = "TRACK_TEMPLE_INT_LEFT_WEB_C";
			trackPrefabName[ TRACK_TEMPLE_INT_RIGHT_SML_C ]  = "TRACK_TEMPLE_INT_RIGHT_SML_C";
			trackPrefabName[ TRACK_TEMPLE_INT_RIGHT_WEB_C ]  = "TRACK_TEMPLE_INT_RIGHT_WEB_C";
			// The later A and B straights land at 115 to 125, so the A and B names are spread over
			// three separate ranges of this array.
			trackPrefabName[ TRACK_TEMPLE_INT_STRAIGHT_A7 ]  = "TRACK_TEMPLE_INT_STRAIGHT_A7";
			trackPrefabName[ TRACK_TEMPLE_INT_STRAIGHT_B9 ]  = "TRACK_TEMPLE_INT_STRAIGHT_B9";
			trackPrefabName[ TRACK_TEMPLE_INT_STRAIGHT_B10 ]  = "TRACK_TEMPLE_INT_STRAIGHT_B10";
			trackPrefabName[ TRACK_TEMPLE_INT_LEFT_SML_BA ]  = "TRACK_TEMPLE_INT_LEFT_SML_BA";
			trackPrefabName[ TRACK_TEMPLE_INT_LEFT_SML_AB ]  = "TRACK_TEMPLE_INT_LEFT_SML_AB";
			trackPrefabName[ TRACK_TEMPLE_INT_STRAIGHT_B11 ]  = "TRACK_TEMPLE_INT_STRAIGHT_B11";
			trackPrefabName[ TRACK_TEMPLE_INT_STRAIGHT_B12 ]  = "TRACK_TEMPLE_INT_STRAIGHT_B12";
			trackPrefabName[ TRACK_TEMPLE_INT_STRAIGHT_A8 ]  = "TRACK_TEMPLE_INT_STRAIGHT_A8";
			trackPrefabName[ TRACK_TEMPLE_INT_STRAIGHT_A9 ]  = "TRACK_TEMPLE_INT_STRAIGHT_A9";
			trackPrefabName[ TRACK_TEMPLE_INT_STRAIGHT_A10 ]  = "TRACK_TEMPLE_INT_STRAIGHT_A10";
			trackPrefabName[ TRACK_TEMPLE_INT_STRAIGHT_A11 ]  = "TRACK_TEMPLE_INT_STRAIGHT_A11";

			// These are the four highest writes, 126 to 129. Index 129 is the last slot the
			// 130-long array holds.
			trackPrefabName[ TRACK_SINGLE_TEMPLE_ENTRANCE_RAIN ]  = "TRACK_SINGLE_TEMPLE_ENTRANCE_RAIN";
			trackPrefabName[ TRACK_SINGLE_TEMPLE_ENTRANCE_NO_DOORS_RAIN ]  = "TRACK_SINGLE_TEMPLE_ENTRANCE_NO_DOORS_RAIN";
			trackPrefabName[ TRACK_SINGLE_TEMPLE_EXIT_TRANSITON_RAIN ]  = "TRACK_SINGLE_TEMPLE_EXIT_TRANSITON_RAIN";
			trackPrefabName[ TRACK_SINGLE_TEMPLE_EXIT_FINISH_RAIN ]  = "TRACK_SINGLE_TEMPLE_EXIT_FINISH_RAIN";
			
			
			// ***** END - TEMPLE ********
			
			
			// DOUBLE
			trackPrefabName[ 1 ]  = "TRACK_SINGLE_LEFT";
			// These slots are written by number because no constant names them. Each fills an
			// index that the named writes above leave empty, so none of them overwrites an earlier
			// name.
			trackPrefabName[ 2 ]  = "TRACK_SINGLE_RIGHT";
			trackPrefabName[ 3 ]  = "TRACK_DOUBLE_STRAIGHT";
			trackPrefabName[ 4 ]  = "TRACK_DOUBLE_LEFT";
			trackPrefabName[ 5 ]  = "TRACK_DOUBLE_RIGHT";
			trackPrefabName[ 6 ]  = "TRACK_LARGE_LEFT";
			trackPrefabName[ 7 ]  = "TRACK_LARGE_RIGHT";
			trackPrefabName[ 8 ]  = "TRACK_ZIGZAG_LEFT";
			trackPrefabName[ 9 ]  = "TRACK_ZIGZAG_RIGHT";
			// Indexes 12 to 15 lie between TRACK_SINGLE_FINISH (11) and TRACK_SINGLE_LEFT_UP (16),
			// so they are free here.
			trackPrefabName[ 12 ]  = "TRACK_SINGLE_OPEN";
			trackPrefabName[ 13 ]  = "TRACK_SINGLE_CURVED";
			trackPrefabName[ 14 ]  = "TRACK_LARGE_LEFT_UP";
			trackPrefabName[ 15 ]  = "TRACK_LARGE_RIGHT_UP";
			// Indexes 20 and 21 lie between TRACK_SINGLE_RIGHT_DOWN (19) and
			// TRACK_LOG_BALANCE_SHORT (22).
			trackPrefabName[ 20 ]  = "TRACK_LARGE_LEFT_DOWN";
			trackPrefabName[ 21 ]  = "TRACK_LARGE_RIGHT_DOWN";
			// This write fills index 34, the last gap. With it, all 130 slots from 0 to 129 hold a
			// name.
			trackPrefabName[ 34 ]  = "TRACK_SINGLE_DOWN_STEEP_MUD";
			
		}
		
		// The direction table is built in both worlds, so the four names exist whatever
		// isZombieWorld is.
		trackPrefabDirection = new string[4];
		
		// The four orientation constants are 0 to 3, so this array has no empty slot.
		trackPrefabDirection[ TRACK_NORTH ] = "TRACK_NORTH";
		trackPrefabDirection[ TRACK_EAST ] = "TRACK_EAST";
		trackPrefabDirection[ TRACK_SOUTH ] = "TRACK_SOUTH";
		trackPrefabDirection[ TRACK_WEST ] = "TRACK_WEST";
	}
	
	/// <summary>
	/// This selects the jungle level by number, from 1 to 16. Any other value leaves trackRouteTile
	/// as it was. The route array for the chosen level must already exist; if it is null, reading
	/// its Length throws NullReferenceException.
	/// </summary>
	public void SetLevel( int level ) {
		
		// Level n maps straight to slot n. Which world's layout comes back depends on the builder
		// that last wrote the slot, not on isZombieWorld. After CreateLevelsNew, SetLevel(10)
		// gives the 49-piece temple route; after CreateLevelsZombieWorld, it gives the 20-piece
		// suburb route.
		if ( level == 1 ) {
			// The next line points trackRouteTile at the stored route itself, so the two share one
			// array.
			trackRouteTile = new int[trackRouteTile01.Length];
			trackRouteTile = trackRouteTile01;
		}else if ( level == 2 ) {
			trackRouteTile = new int[trackRouteTile02.Length];
			trackRouteTile = trackRouteTile02;			
		}else if ( level == 3 ) {
			trackRouteTile = new int[trackRouteTile03.Length];
			trackRouteTile = trackRouteTile03;			
		}else if ( level == 4 ) {
			trackRouteTile = new int[trackRouteTile04.Length];
			trackRouteTile = trackRouteTile04;			
		}else if ( level == 5 ) {
			trackRouteTile = new int[trackRouteTile05.Length];
			trackRouteTile = trackRouteTile05;			
		}else if ( level == 6 ) {
			trackRouteTile = new int[trackRouteTile06.Length];
			trackRouteTile = trackRouteTile06;			
		}else if ( level == 7 ) {
			trackRouteTile = new int[trackRouteTile07.Length];
			trackRouteTile = trackRouteTile07;			
		}else if ( level == 8 ) {
			trackRouteTile = new int[trackRouteTile08.Length];
			trackRouteTile = trackRouteTile08;				
		}else if ( level == 9 ) {
			trackRouteTile = new int[trackRouteTile09.Length];
			trackRouteTile = trackRouteTile09;					
		}else if ( level == 10 ) {
			trackRouteTile = new int[trackRouteTile10.Length];
			trackRouteTile = trackRouteTile10;					
		}else if ( level == 11 ) {
			trackRouteTile = new int[trackRouteTile11.Length];
			trackRouteTile = trackRouteTile11;					
		}else if ( level == 12 ) {
			trackRouteTile = new int[trackRouteTile12.Length];
			trackRouteTile = trackRouteTile12;					
		}else if ( level == 13 ) {
			trackRouteTile = new int[trackRouteTile13.Length];
			trackRouteTile = trackRouteTile13;					
		}else if ( level == 14 ) {
			trackRouteTile = new int[trackRouteTile14.Length];
			trackRouteTile = trackRouteTile14;					
		}else if ( level == 15 ) {
			trackRouteTile = new int[trackRouteTile15.Length];
			trackRouteTile = trackRouteTile15;					
		}else if ( level == 16 ) {
			// Level 16 is the highest level this method accepts. SetLevel(17) leaves
			// trackRouteTile on whatever route it held before, even when the zombie builder has
			// filled slot 17.
			trackRouteTile = new int[trackRouteTile16.Length];
			trackRouteTile = trackRouteTile16;					
		}
	}
	
	/// <summary>
	/// This selects the zombie level by number, from 1 to 21. Any other value leaves trackRouteTile
	/// unchanged. CreateLevelsZombieWorld must have run first, or reading Length on a null array
	/// throws.
	/// </summary>
	public void SetLevelZombieWorld( int level ) {
		
		// Each zombie level also maps to the slot with its own number. If CreateLevelsNew ran
		// last, SetLevelZombieWorld(1) returns the 34-piece jungle route 01, because both builders
		// write the same slot.
		if ( level == 1 ) {
			trackRouteTile = new int[trackRouteTile01.Length];
			trackRouteTile = trackRouteTile01;
		}else if ( level == 2 ) {
			trackRouteTile = new int[trackRouteTile02.Length];
			trackRouteTile = trackRouteTile02;			
		}else if ( level == 3 ) {
			trackRouteTile = new int[trackRouteTile03.Length];
			trackRouteTile = trackRouteTile03;			
		}else if ( level == 4 ) {
			trackRouteTile = new int[trackRouteTile04.Length];
			trackRouteTile = trackRouteTile04;			
		}else if ( level == 5 ) {
			trackRouteTile = new int[trackRouteTile05.Length];
			trackRouteTile = trackRouteTile05;			
		}else if ( level == 6 ) {
			trackRouteTile = new int[trackRouteTile06.Length];
			trackRouteTile = trackRouteTile06;			
		}else if ( level == 7 ) {
			trackRouteTile = new int[trackRouteTile07.Length];
			trackRouteTile = trackRouteTile07;			
		}else if ( level == 8 ) {
			trackRouteTile = new int[trackRouteTile08.Length];
			trackRouteTile = trackRouteTile08;				
		}else if ( level == 9 ) {
			trackRouteTile = new int[trackRouteTile09.Length];
			trackRouteTile = trackRouteTile09;					
		}else if ( level == 10 ) {
			trackRouteTile = new int[trackRouteTile10.Length];
			trackRouteTile = trackRouteTile10;					
		}else if ( level == 11 ) {
			trackRouteTile = new int[trackRouteTile11.Length];
			trackRouteTile = trackRouteTile11;					
		}else if ( level == 12 ) {
			trackRouteTile = new int[trackRouteTile12.Length];
			trackRouteTile = trackRouteTile12;					
		}else if ( level == 13 ) {
			trackRouteTile = new int[trackRouteTile13.Length];
			trackRouteTile = trackRouteTile13;					
		}else if ( level == 14 ) {
			trackRouteTile = new int[trackRouteTile14.Length];
			trackRouteTile = trackRouteTile14;					
		}else if ( level == 15 ) {
			trackRouteTile = new int[trackRouteTile15.Length];
			trackRouteTile = trackRouteTile15;					
		}else if ( level == 16 ) {
			trackRouteTile = new int[trackRouteTile16.Length];
			trackRouteTile = trackRouteTile16;					
		}else if ( level == 17 ) {
			trackRouteTile = new int[trackRouteTile17.Length];
			trackRouteTile = trackRouteTile17;					
		}else if ( level == 18 ) {
			trackRouteTile = new int[trackRouteTile18.Length];
			trackRouteTile = trackRouteTile18;					
		}else if ( level == 19 ) {
			trackRouteTile = new int[trackRouteTile19.Length];
			trackRouteTile = trackRouteTile19;					
		}else if ( level == 20 ) {
			trackRouteTile = new int[trackRouteTile20.Length];
			trackRouteTile = trackRouteTile20;					
		}else if ( level == 21 ) {
			// After CreateLevelsZombieWorld, this gives the 31-piece route 21, so
			// trackRouteTile.Length becomes 31.
			trackRouteTile = new int[trackRouteTile21.Length];
			trackRouteTile = trackRouteTile21;					
		}
		

	}	
	
	
	/// <summary>
	/// This fills slots 01 to 16 with the jungle layouts. These arrays use the jungle ids, so they
	/// should only be read together with trackPrefabName from the jungle branch of Start. Every
	/// route begins with TRACK_SINGLE_START and continues for a few pieces past
	/// TRACK_SINGLE_FINISH.
	/// </summary>
	public void CreateLevelsNew() {
		
		// Logged like the zombie builder's call. This builder rewrites slots 01 to 16 only.
		print ( "=>CreateLevelsNew()" );

		// This route has 34 pieces and pairs with the 150 time at index 0. It uses only straights,
		// gentle slopes, tree roots and turns. Like every route in this builder, it holds exactly
		// four pieces after its finish piece, here TRACK_SINGLE_FINISH at index 29.
		trackRouteTile01 = new int[] {
			TRACK_SINGLE_START,
			TRACK_SINGLE_STRAIGHT,
			TRACK_SINGLE_STRAIGHT,
			TRACK_SINGLE_STRAIGHT,
			TRACK_SINGLE_DOWN_TREE_ROOT,
			TRACK_SINGLE_UP_GENTLE,
			TRACK_SINGLE_STRAIGHT,
			TRACK_SINGLE_LEFT_DOWN,
			TRACK_SINGLE_STRAIGHT,
			TRACK_SINGLE_STRAIGHT,
			TRACK_SINGLE_DOWN_TREE_ROOT,
			TRACK_SINGLE_DOWN_GENTLE,
			TRACK_SINGLE_RIGHT_UP,
			TRACK_SINGLE_STRAIGHT,
			TRACK_SINGLE_DOWN_GENTLE,
			TRACK_SINGLE_STRAIGHT,
			TRACK_SINGLE_DOWN_TREE_ROOT,
			TRACK_SINGLE_STRAIGHT,
			TRACK_SINGLE_UP_GENTLE,
			TRACK_SINGLE_LEFT_DOWN,
			TRACK_SINGLE_DOWN_GENTLE,
			TRACK_SINGLE_DOWN_TREE_ROOT,
			TRACK_SINGLE_STRAIGHT,
			TRACK_SINGLE_STRAIGHT,
			TRACK_SINGLE_DOWN_TREE_ROOT,
			TRACK_SINGLE_STRAIGHT,
			TRACK_SINGLE_DOWN_TREE_ROOT,
			TRACK_SINGLE_DOWN_GENTLE,
			TRACK_SINGLE_STRAIGHT,
			TRACK_SINGLE_FINISH,
			TRACK_SINGLE_STRAIGHT,
			TRACK_SINGLE_RIGHT_UP,
			TRACK_SINGLE_STRAIGHT,
			TRACK_SINGLE_STRAIGHT
		};

		// This route has 35 pieces with time 180. It is the only route with TRACK_STEPPING_STONES,
		// used three times. RAVINE_JUMP appears once, at index 2, and SINGLE_WATERFALL sits in the
		// four pieces after the finish.
		trackRouteTile02 = new int[] {
			TRACK_SINGLE_START,
			TRACK_SINGLE_UP_GENTLE,
			TRACK_RAVINE_JUMP,
			TRACK_SINGLE_STRAIGHT,
			TRACK_SINGLE_DOWN_TREE_ROOT,
			TRACK_SINGLE_RIGHT_UP,
			TRACK_SINGLE_STRAIGHT,
			TRACK_SINGLE_DOWN_TREE_ROOT,
			TRACK_SINGLE_UP_GENTLE,
			TRACK_SINGLE_STRAIGHT,
			TRACK_STEPPING_STONES,
			TRACK_SINGLE_DOWN_GENTLE,
			TRACK_SINGLE_LEFT_UP,
			TRACK_SINGLE_DOWN_GENTLE,
			TRACK_SINGLE_DOWN_TREE_ROOT,
			TRACK_SINGLE_RIGHT_DOWN,
			TRACK_SINGLE_STRAIGHT,
			TRACK_STEPPING_STONES,
			TRACK_SINGLE_STRAIGHT,
			TRACK_SINGLE_DOWN_GENTLE,
			TRACK_SINGLE_DOWN_TREE_ROOT,
			TRACK_SINGLE_RIGHT_DOWN,
			TRACK_SINGLE_STRAIGHT,
			TRACK_SINGLE_DOWN_GENTLE,
			TRACK_STEPPING_STONES,
			TRACK_SINGLE_DOWN_GENTLE,
			TRACK_SINGLE_DOWN_TREE_ROOT,
			TRACK_SINGLE_LEFT_UP,
			TRACK_SINGLE_DOWN_TREE_ROOT,
			TRACK_SINGLE_DOWN_GENTLE,
			TRACK_SINGLE_FINISH,
			TRACK_SINGLE_STRAIGHT,
			TRACK_SINGLE_WATERFALL,
			TRACK_SINGLE_STRAIGHT,
			TRACK_SINGLE_STRAIGHT
		};

		// This route has 39 pieces with time 200. SLIDE_SINGLE appears four times and
		// LOG_BALANCE_SHORT three times. The finish at index 34 is followed by a straight, the
		// steep steps and two left turns.
		trackRouteTile03 = new int[] {			
			TRACK_SINGLE_START,
			TRACK_SINGLE_STRAIGHT,
			TRACK_SINGLE_DOWN_TREE_ROOT,
			TRACK_SINGLE_DOWN_GENTLE,
			TRACK_SINGLE_LEFT_UP,
			TRACK_SINGLE_STRAIGHT,
			TRACK_SLIDE_SINGLE,
			TRACK_SINGLE_STRAIGHT,
			TRACK_SINGLE_STRAIGHT,
			TRACK_SLIDE_SINGLE,
			TRACK_SINGLE_DOWN_GENTLE,
			TRACK_SINGLE_STRAIGHT,
			TRACK_LOG_BALANCE_SHORT,
			TRACK_LOG_TUNNEL_BROKEN,
			TRACK_SINGLE_RIGHT_UP,
			TRACK_SINGLE_STRAIGHT,
			TRACK_SINGLE_DOWN_TREE_ROOT,
			TRACK_SINGLE_STRAIGHT,
			TRACK_SINGLE_STRAIGHT,
			TRACK_SLIDE_SINGLE,
			TRACK_SINGLE_DOWN_GENTLE,
			TRACK_LOG_BALANCE_SHORT,
			TRACK_SINGLE_STRAIGHT,
			TRACK_SINGLE_LEFT_UP,
			TRACK_SINGLE_LEFT_DOWN,
			TRACK_SINGLE_DOWN_TREE_ROOT,
			TRACK_SLIDE_SINGLE,
			TRACK_SINGLE_UP_GENTLE,
			TRACK_SINGLE_LEFT_UP,
			TRACK_SINGLE_RIGHT_UP,
			TRACK_LOG_BALANCE_SHORT,
			TRACK_SINGLE_RIGHT_DOWN,
			TRACK_SINGLE_STRAIGHT,
			TRACK_SINGLE_RIGHT_UP,
			TRACK_SINGLE_FINISH,
			TRACK_SINGLE_STRAIGHT,
			TRACK_SINGLE_UP_STEEP_STEPS,
			TRACK_SINGLE_LEFT_UP,
			TRACK_SINGLE_LEFT_UP
		};

		// A river-lanes run always starts with RIVER_LANES_OPENING and ends with
		// RIVER_LANES_CLOSING. The same pairing holds for the SINGLE_LANES runs elsewhere.
		trackRouteTile04 = new int[] {			
			TRACK_SINGLE_START,
			TRACK_SINGLE_LEFT_UP,
			TRACK_SINGLE_LEFT_UP,
			TRACK_SINGLE_UP_GENTLE,
			TRACK_SINGLE_DOWN_TREE_ROOT,
			TRACK_SINGLE_STRAIGHT,
			TRACK_SINGLE_DOWN_TREE_ROOT,
			TRACK_SINGLE_LEFT_UP,
			TRACK_SINGLE_STRAIGHT,
			TRACK_JUMP_JUMP,
			TRACK_SINGLE_RIGHT_UP,
			TRACK_SINGLE_LEFT_UP,
			TRACK_SINGLE_WATERFALL,
			TRACK_SINGLE_STRAIGHT,
			TRACK_SINGLE_DOWN_TREE_ROOT,
			TRACK_SINGLE_RIGHT_DOWN,
			TRACK_SINGLE_DOWN_TREE_ROOT,
			TRACK_SINGLE_DOWN_GENTLE,
			TRACK_JUMP_JUMP,
			TRACK_SINGLE_STRAIGHT,
			TRACK_EXTENDED_WATERFALL_LEFT,
			TRACK_SINGLE_UP_GENTLE,
			TRACK_SINGLE_RIGHT_UP,
			TRACK_SINGLE_DOWN_TREE_ROOT,
			TRACK_SINGLE_RIGHT_UP,
			TRACK_JUMP_JUMP,
			TRACK_SINGLE_STRAIGHT,
			TRACK_RIVER_LANES_OPENING,
			TRACK_RIVER_LANES_2,
			TRACK_RIVER_LANES_1,
			TRACK_RIVER_LANES_2,
			TRACK_RIVER_LANES_3,
			TRACK_RIVER_LANES_CLOSING,
			TRACK_SINGLE_LEFT_UP,
			TRACK_SINGLE_RIGHT_UP,
			TRACK_SINGLE_DOWN_TREE_ROOT,
			TRACK_SINGLE_RIGHT_DOWN,
			TRACK_SINGLE_WATERFALL,
			TRACK_SINGLE_RIGHT_DOWN,
			TRACK_SINGLE_UP_GENTLE,
			TRACK_SINGLE_DOWN_GENTLE,
			TRACK_SINGLE_FINISH,
			TRACK_SINGLE_STRAIGHT,
			TRACK_SINGLE_RIGHT_UP,
			TRACK_SINGLE_STRAIGHT,
			TRACK_SINGLE_STRAIGHT
		};

		// This route has 43 pieces with time 200. SLIDE_JUMP appears six times, and WATERFALL_LEFT
		// and EXTENDED_WATERFALL_LEFT each appear once, at indexes 12 and 26. The single
		// MUDSLIDE_COMPLETE sits at index 19.
		trackRouteTile05 = new int[] {			
			TRACK_SINGLE_START,
			TRACK_SINGLE_STRAIGHT,
			TRACK_SINGLE_DOWN_GENTLE,
			TRACK_SLIDE_SINGLE,
			TRACK_SINGLE_STRAIGHT,
			TRACK_SINGLE_DOWN_TREE_ROOT,
			TRACK_SINGLE_RIGHT_UP,
			TRACK_SINGLE_RIGHT_UP,
			TRACK_SLIDE_JUMP,
			TRACK_SINGLE_STRAIGHT,
			TRACK_SLIDE_JUMP,
			TRACK_SINGLE_DOWN_GENTLE,
			TRACK_SINGLE_WATERFALL_LEFT,
			TRACK_SINGLE_UP_GENTLE,
			TRACK_SINGLE_LEFT_UP,
			TRACK_SINGLE_LEFT_UP,
			TRACK_SLIDE_JUMP,
			TRACK_SINGLE_DOWN_TREE_ROOT,
			TRACK_SINGLE_RIGHT_UP,
			TRACK_SINGLE_MUDSLIDE_COMPLETE,
			TRACK_SINGLE_LEFT_UP,
			TRACK_SLIDE_SINGLE,
			TRACK_SINGLE_UP_GENTLE,
			TRACK_SINGLE_RIGHT_UP,
			TRACK_SINGLE_RIGHT_UP,
			TRACK_SINGLE_UP_GENTLE,
			TRACK_EXTENDED_WATERFALL_LEFT,
			TRACK_SINGLE_LEFT_UP,
			TRACK_SLIDE_JUMP,
			TRACK_SINGLE_LEFT_UP,
			TRACK_SINGLE_STRAIGHT,
			TRACK_SLIDE_JUMP,
			TRACK_SINGLE_DOWN_GENTLE,
			TRACK_SLIDE_JUMP,
			TRACK_SINGLE_UP_GENTLE,
			TRACK_SINGLE_UP_STEEP_STEPS,
			TRACK_SINGLE_STRAIGHT,
			TRACK_SINGLE_UP_GENTLE,
			TRACK_SINGLE_FINISH,
			TRACK_SINGLE_RIGHT_UP,
			TRACK_SINGLE_RIGHT_UP,
			TRACK_SINGLE_STRAIGHT,
			TRACK_SINGLE_STRAIGHT
		};

		// This route has 45 pieces with time 180. It uses JUMP_SLIDE six times and SINGLE_PITFALL
		// four times, and its lanes run fills indexes 15 to 21. After the finish at index 40 come
		// UP_GENTLE, TEMPLE_ENTRANCE and two straights, the same four that end route 07; no
		// TEMPLE_INT piece follows that entrance.
		trackRouteTile06 = new int[] {			
			TRACK_SINGLE_START,
			TRACK_SINGLE_PITFALL,
			TRACK_SINGLE_DOWN_GENTLE,
			TRACK_SLIDE_SINGLE,
			TRACK_LOG_TUNNEL_BROKEN,
			TRACK_SINGLE_LEFT_UP,
			TRACK_SINGLE_RIGHT_UP,
			TRACK_SINGLE_STRAIGHT,
			TRACK_JUMP_SLIDE,
			TRACK_SINGLE_LEFT_DOWN,
			TRACK_SINGLE_PITFALL,
			TRACK_SINGLE_RIGHT_DOWN,
			TRACK_JUMP_SLIDE,
			TRACK_SINGLE_UP_GENTLE,
			TRACK_JUMP_SLIDE,
			TRACK_SINGLE_LANES_OPENING,
			TRACK_SINGLE_LANES_2,
			TRACK_SINGLE_LANES_3,
			TRACK_SINGLE_LANES_2,
			TRACK_SINGLE_LANES_1,
			TRACK_SINGLE_LANES_2,
			TRACK_SINGLE_LANES_CLOSING,
			TRACK_SINGLE_RIGHT_DOWN,
			TRACK_SINGLE_DOWN_GENTLE,
			TRACK_SINGLE_STRAIGHT,
			TRACK_JUMP_SLIDE,
			TRACK_SINGLE_LEFT_DOWN,
			TRACK_SINGLE_PITFALL,
			TRACK_SINGLE_LEFT_DOWN,
			TRACK_JUMP_SLIDE,
			TRACK_SINGLE_STRAIGHT,
			TRACK_SINGLE_DOWN_GENTLE,
			TRACK_LOG_TUNNEL_BROKEN,
			TRACK_SINGLE_PITFALL,
			TRACK_SINGLE_STRAIGHT,
			TRACK_SINGLE_UP_STEEP_STEPS,
			TRACK_SINGLE_UP_STEEP_STEPS,
			TRACK_SINGLE_STRAIGHT,
			TRACK_JUMP_SLIDE,
			TRACK_SINGLE_STRAIGHT,
			TRACK_SINGLE_FINISH,
			TRACK_SINGLE_UP_GENTLE,
			TRACK_SINGLE_TEMPLE_ENTRANCE,
			TRACK_SINGLE_STRAIGHT,
			TRACK_SINGLE_STRAIGHT
		};

		// This route has 52 pieces with time 220. HIPPO_WATERFALL_LEFT appears twice and
		// HIPPO_WATERFALL once. The river run fills indexes 26 to 32, and two JUMP_JUMP pieces run
		// back to back at indexes 23 and 24.
		trackRouteTile07 = new int[] {			
			TRACK_SINGLE_START,
			TRACK_SINGLE_DOWN_GENTLE,
			TRACK_SINGLE_RIGHT_DOWN,
			TRACK_SINGLE_DOWN_TREE_ROOT,
			TRACK_SINGLE_LEFT_UP,
			TRACK_SINGLE_RIGHT_UP,
			TRACK_JUMP_SLIDE,
			TRACK_SINGLE_LEFT_DOWN,
			TRACK_SLIDE_JUMP,
			TRACK_SINGLE_RIGHT_DOWN,
			TRACK_SINGLE_STRAIGHT,
			TRACK_HIPPO_WATERFALL_LEFT,
			TRACK_SINGLE_STRAIGHT,
			TRACK_SINGLE_LEFT_DOWN,
			TRACK_SLIDE_JUMP,
			TRACK_SINGLE_RIGHT_DOWN,
			TRACK_JUMP_SLIDE,
			TRACK_SINGLE_RIGHT_DOWN,
			TRACK_SINGLE_UP_GENTLE,
			TRACK_SINGLE_MUDSLIDE_COMPLETE,
			TRACK_SINGLE_STRAIGHT,
			TRACK_SINGLE_LEFT_UP,
			TRACK_SINGLE_RIGHT_UP,
			TRACK_JUMP_JUMP,
			TRACK_JUMP_JUMP,
			TRACK_SINGLE_LEFT_DOWN,
			TRACK_RIVER_LANES_OPENING,
			TRACK_RIVER_LANES_2,
			TRACK_RIVER_LANES_3,
			TRACK_RIVER_LANES_2,
			TRACK_RIVER_LANES_1,
			TRACK_RIVER_LANES_2,
			TRACK_RIVER_LANES_CLOSING,
			TRACK_SINGLE_UP_GENTLE,
			TRACK_SINGLE_RIGHT_UP,
			TRACK_JUMP_SLIDE,
			TRACK_SINGLE_UP_GENTLE,
			TRACK_HIPPO_WATERFALL_LEFT,
			TRACK_SINGLE_LEFT_DOWN,
			TRACK_SINGLE_UP_GENTLE,
			TRACK_SINGLE_LEFT_DOWN,
			TRACK_SINGLE_PITFALL,
			TRACK_SINGLE_UP_GENTLE,
			TRACK_HIPPO_WATERFALL,
			TRACK_SINGLE_RIGHT_UP,
			TRACK_SINGLE_STRAIGHT,
			TRACK_SINGLE_DOWN_GENTLE,
			TRACK_SINGLE_FINISH,
			TRACK_SINGLE_UP_GENTLE,
			TRACK_SINGLE_TEMPLE_ENTRANCE,
			TRACK_SINGLE_STRAIGHT,
			TRACK_SINGLE_STRAIGHT
		};

		// This route has 43 pieces with time 190. All six MUDSLIDE_COMPLETE pieces come directly
		// after an UP_GENTLE, and UP_STEEP_MUD appears three times. Two of the mudslides lie after
		// the finish at index 38.
		trackRouteTile08 = new int[] {						
			TRACK_SINGLE_START,
			TRACK_SINGLE_LEFT_DOWN,
			TRACK_SINGLE_RIGHT_DOWN,
			TRACK_SINGLE_LEFT_DOWN,
			TRACK_SLIDE_JUMP,
			TRACK_SINGLE_UP_GENTLE,
			TRACK_SINGLE_MUDSLIDE_COMPLETE,
			TRACK_SINGLE_UP_GENTLE,
			TRACK_SINGLE_RIGHT_DOWN,
			TRACK_SINGLE_UP_GENTLE,
			TRACK_SINGLE_MUDSLIDE_COMPLETE,
			TRACK_SINGLE_LEFT_UP,
			TRACK_SLIDE_JUMP,
			TRACK_SINGLE_UP_GENTLE,
			TRACK_SINGLE_UP_STEEP_MUD,
			TRACK_SLIDE_SINGLE,
			TRACK_SINGLE_RIGHT_DOWN,
			TRACK_SINGLE_UP_GENTLE,
			TRACK_SINGLE_MUDSLIDE_COMPLETE,
			TRACK_SINGLE_RIGHT_UP,
			TRACK_SINGLE_LEFT_UP,
			TRACK_SINGLE_RIGHT_UP,
			TRACK_SINGLE_UP_GENTLE,
			TRACK_SINGLE_UP_STEEP_MUD,
			TRACK_SINGLE_RIGHT_UP,
			TRACK_RAVINE_JUMP,
			TRACK_SINGLE_UP_GENTLE,
			TRACK_SINGLE_UP_GENTLE,
			TRACK_SINGLE_MUDSLIDE_COMPLETE,
			TRACK_SINGLE_PITFALL,
			TRACK_SINGLE_UP_GENTLE,
			TRACK_SINGLE_UP_STEEP_MUD,
			TRACK_SINGLE_RIGHT_UP,
			TRACK_SINGLE_LEFT_DOWN,
			TRACK_SINGLE_LEFT_DOWN,
			TRACK_SLIDE_JUMP,
			TRACK_SINGLE_UP_GENTLE,
			TRACK_SINGLE_MUDSLIDE_COMPLETE,
			TRACK_SINGLE_FINISH,
			TRACK_SINGLE_UP_GENTLE,
			TRACK_SINGLE_MUDSLIDE_COMPLETE,
			TRACK_SINGLE_LEFT_DOWN,
			TRACK_SINGLE_UP_GENTLE
		};

		// This route has 51 pieces with time 200. It is the only route with BEEHIVE, used seven
		// times, and with QUEEN_BEE_CUT_SCENE. That cutscene sits at index 34, straight after
		// LOG_TUNNEL_BIG. The lanes run fills indexes 23 to 28.
		trackRouteTile09 = new int[] {						
			TRACK_SINGLE_START,
			TRACK_SINGLE_UP_GENTLE,
			TRACK_SINGLE_RIGHT_DOWN,
			TRACK_SINGLE_UP_STEEP_STEPS,
			TRACK_SINGLE_LEFT_UP,
			TRACK_SINGLE_BEEHIVE,
			TRACK_LOG_TUNNEL_BROKEN,
			TRACK_SINGLE_UP_GENTLE,
			TRACK_JUMP_JUMP,
			TRACK_SINGLE_STRAIGHT,
			TRACK_SINGLE_DOWN_TREE_ROOT,
			TRACK_SINGLE_BEEHIVE,
			TRACK_SINGLE_LEFT_UP,
			TRACK_JUMP_JUMP,
			TRACK_SINGLE_BEEHIVE,
			TRACK_SINGLE_LEFT_DOWN,
			TRACK_SINGLE_DOWN_GENTLE,
			TRACK_SINGLE_STRAIGHT,
			TRACK_RAVINE_JUMP,
			TRACK_SINGLE_BEEHIVE,
			TRACK_SINGLE_STRAIGHT,
			TRACK_SINGLE_BEEHIVE,
			TRACK_SINGLE_STRAIGHT,
			TRACK_SINGLE_LANES_OPENING,
			TRACK_SINGLE_LANES_1,
			TRACK_SINGLE_LANES_2,
			TRACK_SINGLE_LANES_3,
			TRACK_SINGLE_LANES_2,
			TRACK_SINGLE_LANES_CLOSING,
			TRACK_SINGLE_BEEHIVE,
			TRACK_SINGLE_RIGHT_UP,
			TRACK_SINGLE_MUDSLIDE_COMPLETE,
			TRACK_SINGLE_UP_GENTLE,
			TRACK_LOG_TUNNEL_BIG,
			TRACK_QUEEN_BEE_CUT_SCENE,
			TRACK_SINGLE_STRAIGHT,
			TRACK_SINGLE_DOWN_TREE_ROOT,
			TRACK_SINGLE_RIGHT_DOWN,
			TRACK_SINGLE_DOWN_GENTLE,
			TRACK_SINGLE_DOWN_TREE_ROOT,
			TRACK_RAVINE_JUMP,
			TRACK_SINGLE_LEFT_DOWN,
			TRACK_SINGLE_RIGHT_DOWN,
			TRACK_LOG_TUNNEL_BROKEN,
			TRACK_SINGLE_LEFT_DOWN,
			TRACK_SINGLE_BEEHIVE,
			TRACK_SINGLE_FINISH,
			TRACK_SINGLE_RIGHT_UP,
			TRACK_SINGLE_RIGHT_UP,
			TRACK_SINGLE_STRAIGHT,
			TRACK_SINGLE_STRAIGHT
		};

		// Every temple interior stretch starts with a TEMPLE_ENTRANCE piece and ends with an
		// EXIT_TRANSITON or EXIT_FINISH piece. Each SPIKE_TRAP_IN is followed by a hopscotch piece
		// and then SPIKE_TRAP_OUT.
		trackRouteTile10 = new int[] {						
			TRACK_SINGLE_START,
			TRACK_SINGLE_TEMPLE_ENTRANCE_NO_DOORS,
			TRACK_SINGLE_TEMPLE_EXIT_TRANSITON,
			TRACK_SINGLE_RIGHT_UP,
			TRACK_SLIDE_SINGLE,
			TRACK_SINGLE_TEMPLE_TOP,
			TRACK_SLIDE_JUMP,
			TRACK_SINGLE_UP_GENTLE,
			TRACK_SINGLE_TEMPLE_ENTRANCE_NO_DOORS,
			TRACK_TEMPLE_INT_LEFT_SML_A,
			TRACK_TEMPLE_INT_STRAIGHT_A6,
			TRACK_TEMPLE_INT_RIGHT_SML_A,
			TRACK_TEMPLE_INT_STRAIGHT_A6,
			TRACK_SINGLE_TEMPLE_EXIT_TRANSITON,
			TRACK_SINGLE_RIGHT_UP,
			TRACK_SINGLE_UP_STEEP_STEPS,
			TRACK_SINGLE_TEMPLE_TOP,
			TRACK_SLIDE_SINGLE,
			TRACK_JUMP_SLIDE,
			TRACK_SINGLE_RIGHT_DOWN,
			TRACK_SINGLE_UP_STEEP_STEPS,
			TRACK_SINGLE_UP_GENTLE,
			TRACK_SINGLE_TEMPLE_ENTRANCE_NO_DOORS,
			TRACK_TEMPLE_INT_LEFT_SML_AB,
			TRACK_TEMPLE_INT_STRAIGHT_B3,
			TRACK_TEMPLE_INT_STRAIGHT_B6,
			TRACK_TEMPLE_INT_RIGHT_SML_B,
			TRACK_TEMPLE_INT_STRAIGHT_A11,
			TRACK_SINGLE_TEMPLE_EXIT_TRANSITON,
			TRACK_SINGLE_RIGHT_UP,
			TRACK_SLIDE_JUMP,
			TRACK_SINGLE_UP_GENTLE,
			TRACK_SINGLE_TEMPLE_ENTRANCE_NO_DOORS,
			TRACK_TEMPLE_INT_STRAIGHT_B5,
			TRACK_TEMPLE_INT_SPIKE_TRAP_IN,
			TRACK_TEMPLE_INT_CHAMBER_HOPSCOTCH,
			TRACK_TEMPLE_INT_SPIKE_TRAP_OUT,
			TRACK_TEMPLE_INT_STRAIGHT_B12,
			TRACK_TEMPLE_INT_STRAIGHT_A3,
			TRACK_TEMPLE_INT_LEFT_SML_A,
			TRACK_TEMPLE_INT_STRAIGHT_A1,
			TRACK_TEMPLE_INT_RIGHT_SML_A,
			TRACK_TEMPLE_INT_STRAIGHT_A6,
			TRACK_TEMPLE_INT_LEFT_SML_A,
			TRACK_SINGLE_TEMPLE_EXIT_FINISH,
			TRACK_SINGLE_LEFT_UP,
			TRACK_SINGLE_RIGHT_UP,
			TRACK_SINGLE_LEFT_UP,
			TRACK_SINGLE_STRAIGHT
		};
		
		// This route has 54 pieces with time 330. A single interior runs from TEMPLE_ENTRANCE at
		// index 10 to TEMPLE_EXIT_FINISH at index 49. It holds two spike-trap sets, and it is the
		// only route that uses HOPSCOTCH_MEDIUM; every other spike-trap set uses
		// CHAMBER_HOPSCOTCH.
		trackRouteTile11 = new int[] {						
			TRACK_SINGLE_START,
			TRACK_SINGLE_LEFT_UP,
			TRACK_SLIDE_JUMP,
			TRACK_SINGLE_LEFT_DOWN,
			TRACK_JUMP_SLIDE,
			TRACK_SINGLE_RIGHT_UP,
			TRACK_SLIDE_JUMP,
			TRACK_SINGLE_RIGHT_UP,
			TRACK_LOG_BALANCE_SHORT,
			TRACK_SINGLE_UP_GENTLE,
			TRACK_SINGLE_TEMPLE_ENTRANCE,
			TRACK_TEMPLE_INT_LEFT_SML_A,
			TRACK_TEMPLE_INT_STRAIGHT_A6,
			TRACK_TEMPLE_INT_RIGHT_SML_A,
			TRACK_TEMPLE_INT_STRAIGHT_A7,
			TRACK_TEMPLE_INT_STRAIGHT_B5,
			TRACK_TEMPLE_INT_LEFT_WEB_B,
			TRACK_TEMPLE_INT_LEFT_SML_B,
			TRACK_TEMPLE_INT_STRAIGHT_B2,
			TRACK_TEMPLE_INT_RIGHT_WEB_B,
			TRACK_TEMPLE_INT_LEFT_SML_B,
			TRACK_TEMPLE_INT_STRAIGHT_B3,
			TRACK_TEMPLE_INT_LEFT_SML_B,
			TRACK_TEMPLE_INT_RIGHT_WEB_B,
			TRACK_TEMPLE_INT_STRAIGHT_B7,
			TRACK_TEMPLE_INT_STRAIGHT_B2,
			TRACK_TEMPLE_INT_SPIKE_TRAP_IN,
			TRACK_TEMPLE_INT_SPIKE_TRAP_HOPSCOTCH_MEDIUM,
			TRACK_TEMPLE_INT_SPIKE_TRAP_OUT,
			TRACK_TEMPLE_INT_STRAIGHT_B3,
			TRACK_TEMPLE_INT_STRAIGHT_B3,
			TRACK_TEMPLE_INT_LEFT_SML_B,
			TRACK_TEMPLE_INT_LEFT_SML_B,
			TRACK_TEMPLE_INT_RIGHT_SML_B,
			TRACK_TEMPLE_INT_STRAIGHT_B6,
			TRACK_TEMPLE_INT_LEFT_WEB_B,
			TRACK_TEMPLE_INT_STRAIGHT_B1,
			TRACK_TEMPLE_INT_STRAIGHT_B2,
			TRACK_TEMPLE_INT_SPIKE_TRAP_IN,
			TRACK_TEMPLE_INT_CHAMBER_HOPSCOTCH,
			TRACK_TEMPLE_INT_SPIKE_TRAP_OUT,
			TRACK_TEMPLE_INT_STRAIGHT_B3,
			TRACK_TEMPLE_INT_STRAIGHT_B3,
			TRACK_TEMPLE_INT_STRAIGHT_B8,
			TRACK_TEMPLE_INT_STRAIGHT_C5,
			TRACK_TEMPLE_INT_STRAIGHT_C4,
			TRACK_TEMPLE_INT_RIGHT_SML_B,
			TRACK_TEMPLE_INT_STRAIGHT_B3,
			TRACK_TEMPLE_INT_STRAIGHT_B4,
			TRACK_SINGLE_TEMPLE_EXIT_FINISH,
			TRACK_SINGLE_LEFT_UP,
			TRACK_SINGLE_RIGHT_UP,
			TRACK_SINGLE_LEFT_UP,
			TRACK_SINGLE_STRAIGHT
		};

		// This route uses the RAIN variants of the temple entrance and exit. Routes 12 and 16 are
		// the only ones that do.
		trackRouteTile12 = new int[] {
			TRACK_SINGLE_START,
			TRACK_SINGLE_LEFT_UP,
			TRACK_SLIDE_JUMP,
			TRACK_SINGLE_RIGHT_DOWN,
			TRACK_JUMP_JUMP,
			TRACK_SINGLE_UP_GENTLE,
			TRACK_SINGLE_TEMPLE_ENTRANCE_RAIN,
			TRACK_TEMPLE_INT_LEFT_SML_A,
			TRACK_TEMPLE_INT_STRAIGHT_A2,
			TRACK_TEMPLE_INT_LEFT_SML_A,
			TRACK_TEMPLE_INT_STRAIGHT_A6,
			TRACK_TEMPLE_INT_STAIRS_DOWN,
			TRACK_TEMPLE_INT_STRAIGHT_B5,
			TRACK_TEMPLE_INT_STRAIGHT_B10,
			TRACK_TEMPLE_INT_STRAIGHT_B10,
			TRACK_TEMPLE_INT_LEFT_SML_BA,
			TRACK_TEMPLE_INT_SLIDING_DOORS,
			TRACK_SINGLE_TEMPLE_EXIT_TRANSITON_RAIN,
			TRACK_SINGLE_LEFT_UP,
			TRACK_SINGLE_DOWN_GENTLE,
			TRACK_JUMP_SLIDE,
			TRACK_SINGLE_LEFT_DOWN,
			TRACK_POLE_TO_POLE,
			TRACK_SINGLE_TEMPLE_ENTRANCE_NO_DOORS_RAIN,
			TRACK_TEMPLE_INT_RIGHT_SML_A,
			TRACK_TEMPLE_INT_STRAIGHT_A8,
			TRACK_TEMPLE_INT_STRAIGHT_B2,
			TRACK_TEMPLE_INT_STRAIGHT_B10,
			TRACK_TEMPLE_INT_LEFT_SML_B,
			TRACK_TEMPLE_INT_STRAIGHT_B4,
			TRACK_TEMPLE_INT_LEFT_SML_AB,
			TRACK_TEMPLE_INT_SPIKE_TRAP_IN,
			TRACK_TEMPLE_INT_CHAMBER_HOPSCOTCH,
			TRACK_TEMPLE_INT_SPIKE_TRAP_OUT,
			TRACK_TEMPLE_INT_STRAIGHT_B3,
			TRACK_TEMPLE_INT_LEFT_SML_B,
			TRACK_TEMPLE_INT_STRAIGHT_B1,
			TRACK_TEMPLE_INT_STRAIGHT_B6,
			TRACK_TEMPLE_INT_STRAIGHT_B4,
			TRACK_TEMPLE_INT_LEFT_SML_A,
			TRACK_TEMPLE_INT_STRAIGHT_A2,
			TRACK_TEMPLE_INT_LEFT_SML_A,
			TRACK_TEMPLE_INT_STRAIGHT_A2,
			TRACK_TEMPLE_INT_STRAIGHT_A2,
			TRACK_TEMPLE_INT_LEFT_SML_A,
			TRACK_TEMPLE_INT_STAIRS_UP,
			TRACK_SINGLE_TEMPLE_EXIT_FINISH_RAIN,
			TRACK_SINGLE_LEFT_UP,
			TRACK_SINGLE_RIGHT_UP,
			TRACK_SINGLE_LEFT_UP,
			TRACK_SINGLE_STRAIGHT
		};

		// This route has 51 pieces with time 230. It is the only route with FOOTPRINT_CUT_SCENE,
		// at index 35. UP_STEEP_STEPS appears six times, and the lanes run at indexes 19 to 25
		// uses the same order as route 06.
		trackRouteTile13 = new int[] {
			TRACK_SINGLE_START,
			TRACK_SINGLE_LEFT_UP,
			TRACK_JUMP_JUMP,
			TRACK_SINGLE_UP_GENTLE,
			TRACK_SINGLE_UP_STEEP_STEPS,
			TRACK_SINGLE_UP_STEEP_STEPS,
			TRACK_SINGLE_UP_GENTLE,
			TRACK_SLIDE_JUMP,
			TRACK_SLIDE_SINGLE,
			TRACK_SINGLE_UP_GENTLE,
			TRACK_SINGLE_UP_STEEP_STEPS,
			TRACK_SINGLE_RIGHT_DOWN,
			TRACK_JUMP_SLIDE,
			TRACK_SINGLE_RIGHT_DOWN,
			TRACK_JUMP_JUMP,
			TRACK_SINGLE_UP_GENTLE,
			TRACK_SINGLE_UP_STEEP_STEPS,
			TRACK_SINGLE_LEFT_DOWN,
			TRACK_JUMP_SLIDE,
			TRACK_SINGLE_LANES_OPENING,
			TRACK_SINGLE_LANES_2,
			TRACK_SINGLE_LANES_3,
			TRACK_SINGLE_LANES_2,
			TRACK_SINGLE_LANES_1,
			TRACK_SINGLE_LANES_2,
			TRACK_SINGLE_LANES_CLOSING,
			TRACK_JUMP_JUMP,
			TRACK_SINGLE_UP_GENTLE,
			TRACK_SINGLE_UP_STEEP_STEPS,
			TRACK_SINGLE_UP_STEEP_STEPS,
			TRACK_SINGLE_RIGHT_DOWN,
			TRACK_JUMP_SLIDE,
			TRACK_SLIDE_JUMP,
			TRACK_SINGLE_LEFT_UP,
			TRACK_SLIDE_JUMP,
			TRACK_FOOTPRINT_CUT_SCENE,
			TRACK_SINGLE_DOWN_GENTLE,
			TRACK_SINGLE_DOWN_GENTLE,
			TRACK_SINGLE_RIGHT_DOWN,
			TRACK_SINGLE_DOWN_GENTLE,
			TRACK_SINGLE_LEFT_DOWN,
			TRACK_SINGLE_RIGHT_DOWN,
			TRACK_SINGLE_LEFT_DOWN,
			TRACK_SINGLE_LEFT_DOWN,
			TRACK_SINGLE_RIGHT_DOWN,
			TRACK_RAVINE_JUMP,
			TRACK_SINGLE_FINISH,
			TRACK_SINGLE_RIGHT_UP,
			TRACK_SINGLE_RIGHT_UP,
			TRACK_SINGLE_DOWN_GENTLE,
			TRACK_SINGLE_DOWN_GENTLE
		};

		// This route has 50 pieces with time 180. It holds no TRACK_SINGLE_STRAIGHT at all and is
		// built mostly from the four turn pieces, with jump, slide and tunnel pieces between them.
		// Its finish is at index 45.
		trackRouteTile14 = new int[] {
			TRACK_SINGLE_START,
			TRACK_SINGLE_RIGHT_UP,
			TRACK_SINGLE_LEFT_DOWN,
			TRACK_SINGLE_DOWN_TREE_ROOT,
			TRACK_SINGLE_RIGHT_DOWN,
			TRACK_SINGLE_LEFT_DOWN,
			TRACK_JUMP_SLIDE,
			TRACK_SINGLE_LEFT_UP,
			TRACK_SINGLE_RIGHT_UP,
			TRACK_SLIDE_JUMP,
			TRACK_SINGLE_LEFT_DOWN,
			TRACK_SINGLE_RIGHT_DOWN,
			TRACK_SINGLE_PITFALL,
			TRACK_SINGLE_LEFT_UP,
			TRACK_SLIDE_JUMP,
			TRACK_LOG_TUNNEL_BROKEN,
			TRACK_SINGLE_RIGHT_DOWN,
			TRACK_SINGLE_RIGHT_UP,
			TRACK_SINGLE_LEFT_DOWN,
			TRACK_JUMP_JUMP,
			TRACK_SINGLE_LEFT_UP,
			TRACK_SINGLE_RIGHT_UP,
			TRACK_SINGLE_RIGHT_DOWN,
			TRACK_LOG_TUNNEL_BROKEN,
			TRACK_SINGLE_LEFT_DOWN,
			TRACK_JUMP_JUMP,
			TRACK_SINGLE_RIGHT_UP,
			TRACK_SINGLE_LEFT_UP,
			TRACK_SINGLE_RIGHT_UP,
			TRACK_SINGLE_LEFT_UP,
			TRACK_JUMP_SLIDE,
			TRACK_SINGLE_LEFT_UP,
			TRACK_SINGLE_RIGHT_UP,
			TRACK_SINGLE_RIGHT_UP,
			TRACK_SINGLE_LEFT_UP,
			TRACK_SINGLE_DOWN_TREE_ROOT,
			TRACK_SINGLE_RIGHT_DOWN,
			TRACK_SINGLE_LEFT_DOWN,
			TRACK_JUMP_SLIDE,
			TRACK_SINGLE_LEFT_DOWN,
			TRACK_SINGLE_LEFT_DOWN,
			TRACK_JUMP_SLIDE,
			TRACK_SINGLE_LEFT_DOWN,
			TRACK_SINGLE_RIGHT_DOWN,
			TRACK_SINGLE_RIGHT_UP,
			TRACK_SINGLE_FINISH,
			TRACK_SINGLE_RIGHT_UP,
			TRACK_SINGLE_RIGHT_UP,
			TRACK_SINGLE_DOWN_GENTLE,
			TRACK_SINGLE_DOWN_GENTLE
		};
		
		// This route has 46 pieces with time 240. It has two temple interiors of one piece each
		// (A7 at index 15 and A6 at index 26), and each EXIT_TRANSITON there is followed directly
		// by POLE_TO_POLE. TEMPLE_TOP appears twice.
		trackRouteTile15 = new int[] {
			TRACK_SINGLE_START,
			TRACK_JUMP_SLIDE,
			TRACK_JUMP_SLIDE,
			TRACK_SINGLE_RIGHT_UP,
			TRACK_SINGLE_PITFALL,
			TRACK_SINGLE_LEFT_UP,
			TRACK_SINGLE_LEFT_UP,
			TRACK_SINGLE_TEMPLE_TOP,
			TRACK_SINGLE_UP_GENTLE,
			TRACK_SINGLE_PITFALL,
			TRACK_LOG_BALANCE_SHORT,
			TRACK_SINGLE_STRAIGHT,
			TRACK_JUMP_SLIDE,
			TRACK_SINGLE_UP_GENTLE,
			TRACK_SINGLE_TEMPLE_ENTRANCE_NO_DOORS,
			TRACK_TEMPLE_INT_STRAIGHT_A7,
			TRACK_SINGLE_TEMPLE_EXIT_TRANSITON,
			TRACK_POLE_TO_POLE,
			TRACK_SINGLE_RIGHT_UP,
			TRACK_JUMP_JUMP,
			TRACK_SLIDE_JUMP,
			TRACK_LOG_TUNNEL_BIG,
			TRACK_SLIDE_SINGLE,
			TRACK_SLIDE_JUMP,
			TRACK_SINGLE_UP_GENTLE,
			TRACK_SINGLE_TEMPLE_ENTRANCE_NO_DOORS,
			TRACK_TEMPLE_INT_STRAIGHT_A6,
			TRACK_SINGLE_TEMPLE_EXIT_TRANSITON,
			TRACK_POLE_TO_POLE,
			TRACK_JUMP_SLIDE,
			TRACK_JUMP_SLIDE,
			TRACK_SINGLE_RIGHT_UP,
			TRACK_SINGLE_PITFALL,
			TRACK_LOG_BALANCE_SHORT,
			TRACK_SINGLE_TEMPLE_TOP,
			TRACK_SINGLE_LEFT_DOWN,
			TRACK_SINGLE_LEFT_DOWN,
			TRACK_POLE_TO_POLE,
			TRACK_SINGLE_RIGHT_UP,
			TRACK_SINGLE_DOWN_GENTLE,
			TRACK_SINGLE_PITFALL,
			TRACK_SINGLE_FINISH,
			TRACK_SINGLE_RIGHT_UP,
			TRACK_SINGLE_RIGHT_UP,
			TRACK_SINGLE_DOWN_GENTLE,
			TRACK_SINGLE_DOWN_GENTLE
		};

		// At 55 pieces this is the longest jungle route, and its time is 300. Both interiors are
		// entered through ENTRANCE_NO_DOORS_RAIN. The first closes with EXIT_TRANSITON_RAIN at
		// index 26 and the second with EXIT_FINISH_RAIN at index 50. The four pieces after that
		// finish begin with EXTENDED_WATERFALL_LEFT.
		trackRouteTile16 = new int[] {
			TRACK_SINGLE_START,
			TRACK_SINGLE_RIGHT_UP,
			TRACK_SLIDE_SINGLE,
			TRACK_SINGLE_PITFALL,
			TRACK_SINGLE_DOWN_GENTLE,
			TRACK_SLIDE_SINGLE,
			TRACK_LOG_TUNNEL_BROKEN,
			TRACK_SINGLE_UP_GENTLE,
			TRACK_SINGLE_TEMPLE_ENTRANCE_NO_DOORS_RAIN,
			TRACK_TEMPLE_INT_STRAIGHT_A2,
			TRACK_TEMPLE_INT_SLIDING_DOORS,
			TRACK_TEMPLE_INT_RIGHT_SML_A,
			TRACK_TEMPLE_INT_STRAIGHT_B5,
			TRACK_TEMPLE_INT_STRAIGHT_B10,
			TRACK_TEMPLE_INT_LEFT_SML_B,
			TRACK_TEMPLE_INT_STRAIGHT_C5,
			TRACK_TEMPLE_INT_LEFT_SML_C,
			TRACK_TEMPLE_INT_RIGHT_SML_C,
			TRACK_TEMPLE_INT_LEFT_WEB_C,
			TRACK_TEMPLE_INT_STRAIGHT_C1,
			TRACK_TEMPLE_INT_STRAIGHT_C7,
			TRACK_TEMPLE_INT_RIGHT_WEB_C,
			TRACK_TEMPLE_INT_STRAIGHT_C4,
			TRACK_TEMPLE_INT_STRAIGHT_B10,
			TRACK_TEMPLE_INT_STRAIGHT_A11,
			TRACK_TEMPLE_INT_RIGHT_SML_A,
			TRACK_SINGLE_TEMPLE_EXIT_TRANSITON_RAIN,
			TRACK_POLE_TO_POLE,
			TRACK_SINGLE_LEFT_UP,
			TRACK_SINGLE_UP_GENTLE,
			TRACK_SINGLE_TEMPLE_ENTRANCE_NO_DOORS_RAIN,
			TRACK_TEMPLE_INT_STRAIGHT_A6,
			TRACK_TEMPLE_INT_RIGHT_SML_A,
			TRACK_TEMPLE_INT_STRAIGHT_A9,
			TRACK_TEMPLE_INT_SPIKE_TRAP_IN,
			TRACK_TEMPLE_INT_CHAMBER_HOPSCOTCH,
			TRACK_TEMPLE_INT_SPIKE_TRAP_OUT,
			TRACK_TEMPLE_INT_STRAIGHT_B3,
			TRACK_TEMPLE_INT_STRAIGHT_C5,
			TRACK_TEMPLE_INT_LEFT_SML_C,
			TRACK_TEMPLE_INT_LEFT_SML_C,
			TRACK_TEMPLE_INT_STRAIGHT_C7,
			TRACK_TEMPLE_INT_LEFT_SML_C,
			TRACK_TEMPLE_INT_RIGHT_SML_C,
			TRACK_TEMPLE_INT_STRAIGHT_C4,
			TRACK_TEMPLE_INT_STRAIGHT_B2,
			TRACK_TEMPLE_INT_RIGHT_SML_B,
			TRACK_TEMPLE_INT_STRAIGHT_B4,
			TRACK_TEMPLE_INT_STRAIGHT_A1,
			TRACK_TEMPLE_INT_STRAIGHT_A6,
			TRACK_SINGLE_TEMPLE_EXIT_FINISH_RAIN,
			TRACK_EXTENDED_WATERFALL_LEFT,
			TRACK_SINGLE_RIGHT_UP,
			TRACK_SINGLE_RIGHT_UP,
			TRACK_SINGLE_DOWN_GENTLE
		};
	}

}
