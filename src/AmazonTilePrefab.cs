/*
 * Maps integer tile ids to prefab names. InitTilePrefabNames replaces tilePrefabName with a fresh
 * 130-slot array and fills chosen slots by hand, which discards any values held before the call,
 * including inspector ones. Ids run from 0 to 129. Unfilled slots keep the default null, so
 * reading a gap returns null, and reading id 130 or higher throws IndexOutOfRangeException.
 */
using UnityEngine;

public class AmazonTilePrefab : MonoBehaviour {

	public string[] tilePrefabName;

	public void InitTilePrefabNames () {
		print ("=>InitTilePrefabNames START");
		// A size of 130 makes 129 the highest usable id; a tile added beyond it needs this size
		// raised as well.
		tilePrefabName = new string[130];
		// Slots 1 to 9, 12 to 15, 20, 21 and 34 are never assigned and stay null. For example, id
		// 23 gives One Pitfall but id 34 gives null.
		tilePrefabName[0] = "One S";
		tilePrefabName[10] = "One Start";
		tilePrefabName[11] = "One Finish";

		tilePrefabName[16] = "One L U";
		tilePrefabName[17] = "One R U";
		tilePrefabName[18] = "One L D";
		tilePrefabName[19] = "One R D";

		tilePrefabName[22] = "Log Balance Small";
		tilePrefabName[23] = "One Pitfall";
		tilePrefabName[24] = "One Jump Slide";
		tilePrefabName[25] = "One River Stones";
		tilePrefabName[26] = "One S U Gentle";
		tilePrefabName[27] = "One S D Gentle";
		tilePrefabName[28] = "One U Steps";
		tilePrefabName[29] = "One D Mud Slide Single";
		tilePrefabName[30] = "Log Balance Long";
		tilePrefabName[31] = "One Ravine Jump";
		tilePrefabName[32] = "Waterfall Short";
		tilePrefabName[33] = "One U Mud";

		tilePrefabName[35] = "Waterfall Long";
		tilePrefabName[36] = "Waterfall Hippo";

		tilePrefabName[37] = "One Footprint";

		tilePrefabName[38] = "One S Root";
		tilePrefabName[39] = "One Temple Top";

		tilePrefabName[40] = "Log Tunnel Big";
		tilePrefabName[41] = "Log Tunnel Broken";
		tilePrefabName[42] = "One S Bees";
		tilePrefabName[43] = "Pole-to-Pole";

		tilePrefabName[44] = "One Lanes Wide 1";
		tilePrefabName[45] = "One Lanes Wide 2";
		tilePrefabName[46] = "One Lanes Wide 3";
		tilePrefabName[47] = "One Lanes Opening";
		tilePrefabName[48] = "One Lanes Closing";

		// Temple Int S A1-A6 sit at 49-54, B1-B8 at 55-62 and C1-C6 at 63-68. Later members of the
		// same sets are appended out of order, such as C7 at 105, A7 at 115, B9 at 116 and A10 at
		// 124. So an id cannot be computed from a set letter and number.
		tilePrefabName[49] = "Temple Int S A1";
		tilePrefabName[50] = "Temple Int S A2";
		tilePrefabName[51] = "Temple Int S A3";
		tilePrefabName[52] = "Temple Int S A4";
		tilePrefabName[53] = "Temple Int S A5";
		tilePrefabName[54] = "Temple Int S A6";
		tilePrefabName[55] = "Temple Int S B1";
		tilePrefabName[56] = "Temple Int S B2";
		tilePrefabName[57] = "Temple Int S B3";
		tilePrefabName[58] = "Temple Int S B4";
		tilePrefabName[59] = "Temple Int S B5";
		tilePrefabName[60] = "Temple Int S B6";
		tilePrefabName[61] = "Temple Int S B7";
		tilePrefabName[62] = "Temple Int S B8";
		tilePrefabName[63] = "Temple Int S C1";
		tilePrefabName[64] = "Temple Int S C2";
		tilePrefabName[65] = "Temple Int S C3";
		tilePrefabName[66] = "Temple Int S C4";
		tilePrefabName[67] = "Temple Int S C5";
		tilePrefabName[68] = "Temple Int S C6";

		tilePrefabName[69] = "Int Temple L";
		tilePrefabName[70] = "Int Temple L B";
		tilePrefabName[71] = "Int Temple L B Web";
		tilePrefabName[72] = "Int Temple R";
		tilePrefabName[73] = "Int Temple R B";
		tilePrefabName[74] = "Int Temple R B Web";

		tilePrefabName[75] = "Temple Int S Pitfall B";

		tilePrefabName[76] = "One Temple Entrance";

		tilePrefabName[77] = "One River Start";
		tilePrefabName[78] = "One River Left";
		tilePrefabName[79] = "One River Middle";
		tilePrefabName[80] = "One River Right";
		tilePrefabName[81] = "One River End";

		tilePrefabName[82] = "One Temple Exit";

		tilePrefabName[83] = "Waterfall Short Left";
		tilePrefabName[84] = "Waterfall Long Left";
		tilePrefabName[85] = "Waterfall Hippo Left";

		tilePrefabName[86] = "One D Mud Start";
		tilePrefabName[87] = "One D Mud Loop";
		tilePrefabName[88] = "One D Mud End";
		tilePrefabName[89] = "One D Mud Loop 2";

		tilePrefabName[90] = "Temple Int S Spike Trap Main";
		tilePrefabName[91] = "Temple Int S Spike Trap Doorway";
		tilePrefabName[92] = "Temple Int S Spike Trap Doorway EXIT";
		tilePrefabName[93] = "Temple Int S Sliding Doors";

		tilePrefabName[94] = "Temple Int S Stairs Up";
		tilePrefabName[95] = "Temple Int S Stairs Down";

		tilePrefabName[96] = "Temple Int S Spike Trap EASY";
		tilePrefabName[97] = "Temple Int S Spike Trap MEDIUM";
		tilePrefabName[98] = "Temple Int S Spike Trap HARD";

		tilePrefabName[99] = "Temple Int S Antechamber";

		// Root variants of B1-B3 sit at 100-102, far from B1-B3 themselves at 55-57.
		tilePrefabName[100] = "Temple Int S B1 Root";
		tilePrefabName[101] = "Temple Int S B2 Root";
		tilePrefabName[102] = "Temple Int S B3 Root";

		tilePrefabName[103] = "One Temple Exit Finish";

		tilePrefabName[104] = "One Queen Bee";
		tilePrefabName[105] = "Temple Int S C7";
		tilePrefabName[106] = "One S Darts Column";
		tilePrefabName[107] = "One S Darts Single";
		tilePrefabName[108] = "One S Root Column";
		tilePrefabName[109] = "One Temple Entrance No Door";

		tilePrefabName[110] = "One Temple Exit Transition";

		// The C corner pieces at 111-114 repeat the L, L Web, R, R Web order of the B pieces at
		// 70, 71, 73 and 74.
		tilePrefabName[111] = "Int Temple L C";
		tilePrefabName[112] = "Int Temple L C Web";
		tilePrefabName[113] = "Int Temple R C";
		tilePrefabName[114] = "Int Temple R C Web";
		tilePrefabName[115] = "Temple Int S A7";
		tilePrefabName[116] = "Temple Int S B9";

		tilePrefabName[117] = "Temple Int S B10";
		tilePrefabName[118] = "Int Temple L BA";
		tilePrefabName[119] = "Int Temple L AB";

		tilePrefabName[120] = "Temple Int S B11";
		tilePrefabName[121] = "Temple Int S B12";
		tilePrefabName[122] = "Temple Int S A8";
		tilePrefabName[123] = "Temple Int S A9";

		tilePrefabName[124] = "Temple Int S A10";
		tilePrefabName[125] = "Temple Int S A11";

		// Rain variants sit at the end, at 126-129, rather than beside their dry counterparts at
		// 76, 109, 110 and 103.
		tilePrefabName[126] = "One Temple Entrance Rain";
		tilePrefabName[127] = "One Temple Entrance No Door Rain";

		tilePrefabName[128] = "One Temple Exit Transition Rain";
		tilePrefabName[129] = "One Temple Exit Finish Rain";
	}

	void Update () {
	
	}
}
