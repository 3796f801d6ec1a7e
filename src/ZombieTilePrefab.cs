/*
 * Builds a lookup of prefab names indexed by tile number. InitTilePrefabNames must run before any
 * read, because it replaces tilePrefabName with a fresh 133-entry array. Some slots hold
 * string.Empty, and several indices share one name, so a name does not map back to a unique index.
 * The numbering groups names by prefix: ZC up to 59, ZF from 60 to 85, and ZS from 90 to 122,
 * followed by later giant and snow entries.
 */
using UnityEngine;

public class ZombieTilePrefab: MonoBehaviour {
		
	public string[] tilePrefabName;

	
	public void InitTilePrefabNames()
	{
		// Valid indices are 0 to 132. Writing index 133 would throw IndexOutOfRangeException, so
		// the size must grow with any new entry.
		tilePrefabName = new string[133];
		
		tilePrefabName[0] 		= "ZC START"; 
		tilePrefabName[1] 		= "ZC FINISH"; 
		tilePrefabName[2] 		= "ZC UP"; 
		tilePrefabName[3] 		= "ZC DOWN"; 
		tilePrefabName[4] 		= "ZC FOGGY"; 
		tilePrefabName[5] 		= "ZC START FOREST"; 
		tilePrefabName[6] 		= "ZC END FOREST"; 
		tilePrefabName[7] 		= "ZC UP LEFT"; // old style tunnel tile
		tilePrefabName[8] 		= "ZC UP RIGHT"; // old style tunnel tile
		tilePrefabName[9] 		= "ZC DOWN LEFT"; // old style tunnel tile
		tilePrefabName[10] 		= "ZC DOWN RIGHT"; // old style tunnel tile
		tilePrefabName[11] 		= "ZC HAY BALES"; 
		tilePrefabName[12] 		= "ZC CROSSROADS GRASS"; 
		tilePrefabName[13] 		= "ZC CORN FIELD STRAIGHT";
		tilePrefabName[14] 		= "ZC CROSSROAD FIELD"; 
		tilePrefabName[15] 		= "ZC FARM GATE"; 
		tilePrefabName[16] 		= "ZC FIELDS"; 
		tilePrefabName[17] 		= "ZC FOGGY BALANCE JUMP"; 
		// Indices 18, 29, 33, 34, 39, 86 and 87 hold string.Empty rather than a prefab name.
		tilePrefabName[18] 		= string.Empty; 
		tilePrefabName[19] 		= "ZC FIELD HAYBALE A"; 
		tilePrefabName[20] 		= "ZC SLIDE JUMP GIANT"; 
		tilePrefabName[21] 		= "ZC FARM FINISH"; 
		tilePrefabName[22] 		= "ZC DOUBLE SILO";
		tilePrefabName[23] 		= "ZC T-JUNCTION FIELD";
		tilePrefabName[24] 		= "ZC T-JUNCTION GRASS";
		tilePrefabName[25] 		= "ZC FIELDS PUDDLE 1"; 
		tilePrefabName[26] 		= "ZC FIELDS PUDDLE 2"; 
		tilePrefabName[27] 		= "ZC CORN FIELD TYRE";
		tilePrefabName[28] 		= "ZC COMBINE FINISH FLIPPED"; // tile for zombie combine harvester section
		tilePrefabName[29] 		= string.Empty; 
		tilePrefabName[30] 		= "ZC DOWN BOXCART DODGE"; 
		// Indices 30, 31 and 32 all name the same prefab, so distinct tile numbers can load one
		// prefab.
		tilePrefabName[31] 		= "ZC DOWN BOXCART DODGE"; 
		tilePrefabName[32] 		= "ZC DOWN BOXCART DODGE"; 
		tilePrefabName[33] 		= string.Empty; 
		tilePrefabName[34] 		= string.Empty; 
		tilePrefabName[35] 		= "ZC DOWN START RACING KART"; 
		tilePrefabName[36] 		= "ZC DOWN BOXCART LEFT"; 
		tilePrefabName[37] 		= "ZC DOWN BOXCART RIGHT"; 
		tilePrefabName[38] 		= "ZC DOWN BOXCART CLOSING"; 
		tilePrefabName[39] 		= string.Empty; 
		tilePrefabName[40] 		= "ZC COMBINE ENTRANCE";
		tilePrefabName[41] 		= "ZC COMBINE STRAIGHT WIDE";
		tilePrefabName[42] 		= "ZC COMBINE LEFT WIDE";
		tilePrefabName[43] 		= "ZC COMBINE RIGHT WIDE";
		tilePrefabName[44] 		= "ZC COMBINE CROSSROADS WIDE";
		tilePrefabName[45] 		= "ZC COMBINE T-JUNCTION LEFT WIDE";
		tilePrefabName[46] 		= "ZC COMBINE T-JUNCTION RIGHT WIDE";
		tilePrefabName[47] 		= "ZC COMBINE WEAVING WIDE TO THIN";
		tilePrefabName[48] 		= "ZC COMBINE WEAVING THIN";
		tilePrefabName[49] 		= "ZC COMBINE STRAIGHT THIN";
		tilePrefabName[50] 		= "ZC COMBINE WEAVING THIN TO WIDE";
		tilePrefabName[51] 		= "ZC COMBINE EXIT";		
		tilePrefabName[52] 		= "ZC HAYBALE HAVOC"; 
		tilePrefabName[53] 		= "ZC SINGLE SILOS"; 
		tilePrefabName[54] 		= "ZC FREEWAY"; 
		tilePrefabName[55] 		= "ZC T-JUNCTION GRASS LEFT"; 
		tilePrefabName[56] 		= "ZC T-JUNCTION GRASS RIGHT"; 
		tilePrefabName[57] 		= "ZC COMBINE FINISH";
		tilePrefabName[58] 		= "ZC FARM FINISH 2";
		tilePrefabName[59] 		= "ZC FARM GATE EXIT";
		
		
		// ZF tiles start at 60, straight after the last ZC entry at 59.
		tilePrefabName[60] 		= "ZF START";
		tilePrefabName[61] 		= "ZF FINISH";
		tilePrefabName[62] 		= "ZF STRAIGHT";
		tilePrefabName[63] 		= "ZF LEFT";
		tilePrefabName[64] 		= "ZF RIGHT";
		tilePrefabName[65] 		= "ZF SNEAK";
		tilePrefabName[66] 		= "ZF CRASH";
		tilePrefabName[67] 		= "ZF ROADBLOCK";
		tilePrefabName[68] 		= "ZF POWERLINE";
		tilePrefabName[69] 		= "ZF BIKING STRAIGHT 1";	
		tilePrefabName[70] 		= "ZF BIKING STRAIGHT 2";	
		tilePrefabName[71] 		= "ZF BIKING STRAIGHT 3";	
		tilePrefabName[72] 		= "ZF BIKING STRAIGHT 4";	
		tilePrefabName[73] 		= "ZF BIKING STRAIGHT 5";	
		tilePrefabName[74] 		= "ZF BIKING STRAIGHT 6";	
		tilePrefabName[75] 		= "ZF BIKING STRAIGHT 7";	
		tilePrefabName[76] 		= "ZF BIKING STRAIGHT 8";	
		tilePrefabName[77] 		= "ZF BIKING STRAIGHT 9";	
		tilePrefabName[78] 		= "ZF BIKING STRAIGHT 10";
		tilePrefabName[79] 		= "ZF BIKING LEFT";
		tilePrefabName[80] 		= "ZF BIKING RIGHT";
		tilePrefabName[81] 		= "ZF STRAIGHT CUT SCENE";
		tilePrefabName[82] 		= "ZF BLOCK GIANT"; // giant zombie
		tilePrefabName[83] 		= "ZF BIKING STRAIGHT START";
		tilePrefabName[84] 		= "ZF BIKING STRAIGHT EXIT";
		tilePrefabName[85] 		= "ZF GIANT TEASER";
		tilePrefabName[86] 		= string.Empty; 
		tilePrefabName[87] 		= string.Empty; 
		
		
		// 88 and 89 reuse the name found at 30 to 32.
		tilePrefabName[88] 		= "ZC DOWN BOXCART DODGE"; // snowman
		tilePrefabName[89] 		= "ZC DOWN BOXCART DODGE"; // snowman
		
		
		// ZS tiles run from 90 to 122. Read against this table, tile IDs 96 to 98 and 108 to 110,
		// which ZombieInit tests when choosing move status, fall in this range.
		tilePrefabName[90] 		= "ZS START";
		tilePrefabName[91] 		= "ZS FINISH";
		tilePrefabName[92] 		= "ZS NORMAL POWER LINES";
		tilePrefabName[93] 		= "ZS NORMAL STREET LIGHTS";
		tilePrefabName[94] 		= "ZS WEAVE";
		tilePrefabName[95] 		= "ZS WEAVE 2"; // cut scene icon graphic
		tilePrefabName[96] 		= "ZS HURDLE 1";
		tilePrefabName[97] 		= "ZS HURDLE 2";
		tilePrefabName[98] 		= "ZS PUDDLES";
		tilePrefabName[99] 		= "ZS SNEAK"; // electrified zombie - tile 5 in 2.0
		tilePrefabName[100] 	= "ZS RIGHT PARK";
		tilePrefabName[101] 	= "ZS RIGHT POLICE";
		tilePrefabName[102] 	= "ZS RIGHT POLICE 2";
		tilePrefabName[103] 	= "ZS LEFT PARK";
		tilePrefabName[104] 	= "ZS LEFT POLICE";
		tilePrefabName[105] 	= "ZS LEFT POLICE 2";
		tilePrefabName[106] 	= "ZS TREE LINED 1";
		tilePrefabName[107] 	= "ZS TREE LINED 2";
		tilePrefabName[108] 	= "ZS HYDRANT SINGLE"; // fire hydrant
		tilePrefabName[109] 	= "ZS HYDRANT DOUBLE";
		tilePrefabName[110] 	= "ZS SLIDE JUMP LEAP";	
		tilePrefabName[111] 	= "ZS_LANE_CHANGING_1";	
		tilePrefabName[112] 	= "ZS_LANE_A";	
		tilePrefabName[113] 	= "ZS_LANE_B";	
		tilePrefabName[114] 	= "ZS_LANE_C";	
		tilePrefabName[115] 	= "ZS_LANE_CHANGING_2";	
		tilePrefabName[116] 	= "ZS TYRE DIVE";	
		tilePrefabName[117] 	= "ZS TYRE DIVE 02";	
		tilePrefabName[118] 	= "ZS SCHOOL ENTRANCE";
		tilePrefabName[119] 	= "ZS SLIDE JUMP SLIDE DIVE";	
		tilePrefabName[120] 	= "ZS HORDE START";	
		tilePrefabName[121] 	= "ZS HORDE END";	
		tilePrefabName[122] 	= "ZS SCHOOL"; // zombie school entrance
		// 123 and 124 use the ZC prefix and 125 uses ZS, even though they follow the ZS block.
		tilePrefabName[123] 	= "ZC GIANT ZOMBIE TEASER";
		tilePrefabName[124]		= "ZC GIANT ZOMBIE"; // old tile
		tilePrefabName[125]		= "ZS GIANT ZOMBIE"; // old tile
		
		// Indices 126 to 130 all share one prefab name.
		tilePrefabName[126] 	= "ZC DOWN BOXCART DODGE SNOWMAN"; 
		tilePrefabName[127] 	= "ZC DOWN BOXCART DODGE SNOWMAN"; 
		tilePrefabName[128] 	= "ZC DOWN BOXCART DODGE SNOWMAN"; 
		tilePrefabName[129] 	= "ZC DOWN BOXCART DODGE SNOWMAN"; 
		tilePrefabName[130] 	= "ZC DOWN BOXCART DODGE SNOWMAN"; 
		
		// 131 and 132 are the last slots the 133-entry array can hold.
		tilePrefabName[131] 	= "ZC DOWN START RACING SNOWBOARD"; 
		tilePrefabName[132] 	= "ZC DOWN SNOWBOARD CLOSING"; 
	}

}
