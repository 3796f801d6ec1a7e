/*
 * Advances a running tile position, currentTilePos, by the footprint of one track route tile. It
 * looks up the tile code at a route index, finds which group of codes it belongs to, and shifts x,
 * y or both by a multiple of courseData.trackSizeX or trackSizeY chosen by
 * currentCompassDirection. Direction and position are shared fields of the partial class. The
 * method reads currentCompassDirection but never changes it, and it adds to currentTilePos rather
 * than setting it. Callers must therefore set the direction first, and each call builds on the
 * result of the previous one.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class SelraRaZombieIsland : MonoBehaviour
{
	/// <summary>
	/// Each code value in trackRouteTile[i] belongs to at most one of the groups below. Within a
	/// group, the first block handles directions 1 and 3 and the second handles 0 and 2, so a call
	/// applies at most one shift. i must be a valid index into trackRouteTile. A direction outside
	/// 0 to 3 leaves currentTilePos untouched without any error. So does a code in none of the
	/// lists, for example 29, 39, 86, 87, a negative value or anything above 132.
	/// </summary>
	void AddToCurrentTilePosition(int i){
		//Straight horizontal-8-bits
		if (courseData.course.trackRouteTile [i] == 0 ||
			courseData.course.trackRouteTile [i] == 1 ||
			courseData.course.trackRouteTile [i] == 2 ||
			courseData.course.trackRouteTile [i] == 3 ||
			courseData.course.trackRouteTile [i] == 4 ||
			courseData.course.trackRouteTile [i] == 124 ||
			courseData.course.trackRouteTile [i] == 54 ||
			courseData.course.trackRouteTile [i] == 5 ||
			courseData.course.trackRouteTile [i] == 123 ||
			courseData.course.trackRouteTile [i] == 6 ||
			courseData.course.trackRouteTile [i] == 11 ||
			courseData.course.trackRouteTile [i] == 12 ||
			courseData.course.trackRouteTile [i] == 13 ||
			courseData.course.trackRouteTile [i] == 14 ||
			courseData.course.trackRouteTile [i] == 15 ||
			courseData.course.trackRouteTile [i] == 59 ||
			courseData.course.trackRouteTile [i] == 16 ||
			courseData.course.trackRouteTile [i] == 30 ||
			courseData.course.trackRouteTile [i] == 31 ||
			courseData.course.trackRouteTile [i] == 32 ||
			courseData.course.trackRouteTile [i] == 88 ||
			courseData.course.trackRouteTile [i] == 89 ||
			courseData.course.trackRouteTile [i] == 126 ||
			courseData.course.trackRouteTile [i] == 127 ||
			courseData.course.trackRouteTile [i] == 128 ||
			courseData.course.trackRouteTile [i] == 129 ||
			courseData.course.trackRouteTile [i] == 130 ||
			courseData.course.trackRouteTile [i] == 33 ||
			courseData.course.trackRouteTile [i] == 34 ||
			courseData.course.trackRouteTile [i] == 35 ||
			courseData.course.trackRouteTile [i] == 83 ||
			courseData.course.trackRouteTile [i] == 38 ||
			courseData.course.trackRouteTile [i] == 131 ||
			courseData.course.trackRouteTile [i] == 132 ||
			courseData.course.trackRouteTile [i] == 40 ||
			courseData.course.trackRouteTile [i] == 41 ||
			courseData.course.trackRouteTile [i] == 49 ||
			courseData.course.trackRouteTile [i] == 44 ||
			courseData.course.trackRouteTile [i] == 47 ||
			courseData.course.trackRouteTile [i] == 48 ||
			courseData.course.trackRouteTile [i] == 50 ||
			courseData.course.trackRouteTile [i] == 51 ||
			courseData.course.trackRouteTile [i] == 57 ||
			courseData.course.trackRouteTile [i] == 28 ||
			courseData.course.trackRouteTile [i] == 17 ||
			courseData.course.trackRouteTile [i] == 18 ||
			courseData.course.trackRouteTile [i] == 19 ||
			courseData.course.trackRouteTile [i] == 20 ||
			courseData.course.trackRouteTile [i] == 25 ||
			courseData.course.trackRouteTile [i] == 26 ||
			courseData.course.trackRouteTile [i] == 27 ||
			courseData.course.trackRouteTile [i] == 23 ||
			courseData.course.trackRouteTile [i] == 24 ||
			courseData.course.trackRouteTile [i] == 62 ||
			courseData.course.trackRouteTile [i] == 85 ||
			courseData.course.trackRouteTile [i] == 81 ||
			courseData.course.trackRouteTile [i] == 82 ||
			courseData.course.trackRouteTile [i] == 65 ||
			courseData.course.trackRouteTile [i] == 66 ||
			courseData.course.trackRouteTile [i] == 67 ||
			courseData.course.trackRouteTile [i] == 68 ||
			courseData.course.trackRouteTile [i] == 60 ||
			courseData.course.trackRouteTile [i] == 61 ||
			courseData.course.trackRouteTile [i] == 69 ||
			courseData.course.trackRouteTile [i] == 70 ||
			courseData.course.trackRouteTile [i] == 71 ||
			courseData.course.trackRouteTile [i] == 72 ||
			courseData.course.trackRouteTile [i] == 73 ||
			courseData.course.trackRouteTile [i] == 74 ||
			courseData.course.trackRouteTile [i] == 75 ||
			courseData.course.trackRouteTile [i] == 76 ||
			courseData.course.trackRouteTile [i] == 77 ||
			courseData.course.trackRouteTile [i] == 78 ||
			courseData.course.trackRouteTile [i] == 84 ||
			courseData.course.trackRouteTile [i] == 92 ||
			courseData.course.trackRouteTile [i] == 93 ||
			courseData.course.trackRouteTile [i] == 116 ||
			courseData.course.trackRouteTile [i] == 117 ||
			courseData.course.trackRouteTile [i] == 94 ||
			courseData.course.trackRouteTile [i] == 95 ||
			courseData.course.trackRouteTile [i] == 122 ||
			courseData.course.trackRouteTile [i] == 125 ||
			courseData.course.trackRouteTile [i] == 96 ||
			courseData.course.trackRouteTile [i] == 97 ||
			courseData.course.trackRouteTile [i] == 120 ||
			courseData.course.trackRouteTile [i] == 121 ||
			courseData.course.trackRouteTile [i] == 98 ||
			courseData.course.trackRouteTile [i] == 99 ||
			courseData.course.trackRouteTile [i] == 109 ||
			courseData.course.trackRouteTile [i] == 108 ||
			courseData.course.trackRouteTile [i] == 106 ||
			courseData.course.trackRouteTile [i] == 107 ||
			courseData.course.trackRouteTile [i] == 110 ||
			courseData.course.trackRouteTile [i] == 111 ||
			courseData.course.trackRouteTile [i] == 112 ||
			courseData.course.trackRouteTile [i] == 113 ||
			courseData.course.trackRouteTile [i] == 114 ||
			courseData.course.trackRouteTile [i] == 115 ||
			courseData.course.trackRouteTile [i] == 90 ||
			courseData.course.trackRouteTile [i] == 91 ||
			courseData.course.trackRouteTile [i] == 118){
			// The next block repeats this list unchanged, so these codes move the position one
			// whole tile straight along the compass direction. Here 1 is +x and 3 is -x; the next
			// block maps 0 to +y and 2 to -y.
			if(currentCompassDirection == 1){
				currentTilePos.x += courseData.trackSizeX;
			}else if(currentCompassDirection == 3){
				// Example: with trackSizeX 10 and currentTilePos.x 40, direction 3 leaves x at 30.
				// The vertical block below does nothing for directions 1 and 3, so y stays where
				// it was.
				currentTilePos.x -= courseData.trackSizeX;
			}
		}
		//Straight vertical-8-bits
		if (courseData.course.trackRouteTile [i] == 0 ||
			courseData.course.trackRouteTile [i] == 1 ||
			courseData.course.trackRouteTile [i] == 2 ||
			courseData.course.trackRouteTile [i] == 3 ||
			courseData.course.trackRouteTile [i] == 4 ||
			courseData.course.trackRouteTile [i] == 124 ||
			courseData.course.trackRouteTile [i] == 54 ||
			courseData.course.trackRouteTile [i] == 5 ||
			courseData.course.trackRouteTile [i] == 123 ||
			courseData.course.trackRouteTile [i] == 6 ||
			courseData.course.trackRouteTile [i] == 11 ||
			courseData.course.trackRouteTile [i] == 12 ||
			courseData.course.trackRouteTile [i] == 13 ||
			courseData.course.trackRouteTile [i] == 14 ||
			courseData.course.trackRouteTile [i] == 15 ||
			courseData.course.trackRouteTile [i] == 59 ||
			courseData.course.trackRouteTile [i] == 16 ||
			courseData.course.trackRouteTile [i] == 30 ||
			courseData.course.trackRouteTile [i] == 31 ||
			courseData.course.trackRouteTile [i] == 32 ||
			courseData.course.trackRouteTile [i] == 88 ||
			courseData.course.trackRouteTile [i] == 89 ||
			courseData.course.trackRouteTile [i] == 126 ||
			courseData.course.trackRouteTile [i] == 127 ||
			courseData.course.trackRouteTile [i] == 128 ||
			courseData.course.trackRouteTile [i] == 129 ||
			courseData.course.trackRouteTile [i] == 130 ||
			courseData.course.trackRouteTile [i] == 33 ||
			courseData.course.trackRouteTile [i] == 34 ||
			courseData.course.trackRouteTile [i] == 35 ||
			courseData.course.trackRouteTile [i] == 83 ||
			courseData.course.trackRouteTile [i] == 38 ||
			courseData.course.trackRouteTile [i] == 131 ||
			courseData.course.trackRouteTile [i] == 132 ||
			courseData.course.trackRouteTile [i] == 40 ||
			courseData.course.trackRouteTile [i] == 41 ||
			courseData.course.trackRouteTile [i] == 49 ||
			courseData.course.trackRouteTile [i] == 44 ||
			courseData.course.trackRouteTile [i] == 47 ||
			courseData.course.trackRouteTile [i] == 48 ||
			courseData.course.trackRouteTile [i] == 50 ||
			courseData.course.trackRouteTile [i] == 51 ||
			courseData.course.trackRouteTile [i] == 57 ||
			courseData.course.trackRouteTile [i] == 28 ||
			courseData.course.trackRouteTile [i] == 17 ||
			courseData.course.trackRouteTile [i] == 18 ||
			courseData.course.trackRouteTile [i] == 19 ||
			courseData.course.trackRouteTile [i] == 20 ||
			courseData.course.trackRouteTile [i] == 25 ||
			courseData.course.trackRouteTile [i] == 26 ||
			courseData.course.trackRouteTile [i] == 27 ||
			courseData.course.trackRouteTile [i] == 23 ||
			courseData.course.trackRouteTile [i] == 24 ||
			courseData.course.trackRouteTile [i] == 62 ||
			courseData.course.trackRouteTile [i] == 85 ||
			courseData.course.trackRouteTile [i] == 81 ||
			courseData.course.trackRouteTile [i] == 82 ||
			courseData.course.trackRouteTile [i] == 65 ||
			courseData.course.trackRouteTile [i] == 66 ||
			courseData.course.trackRouteTile [i] == 67 ||
			courseData.course.trackRouteTile [i] == 68 ||
			courseData.course.trackRouteTile [i] == 60 ||
			courseData.course.trackRouteTile [i] == 61 ||
			courseData.course.trackRouteTile [i] == 69 ||
			courseData.course.trackRouteTile [i] == 70 ||
			courseData.course.trackRouteTile [i] == 71 ||
			courseData.course.trackRouteTile [i] == 72 ||
			courseData.course.trackRouteTile [i] == 73 ||
			courseData.course.trackRouteTile [i] == 74 ||
			courseData.course.trackRouteTile [i] == 75 ||
			courseData.course.trackRouteTile [i] == 76 ||
			courseData.course.trackRouteTile [i] == 77 ||
			courseData.course.trackRouteTile [i] == 78 ||
			courseData.course.trackRouteTile [i] == 84 ||
			courseData.course.trackRouteTile [i] == 92 ||
			courseData.course.trackRouteTile [i] == 93 ||
			courseData.course.trackRouteTile [i] == 116 ||
			courseData.course.trackRouteTile [i] == 117 ||
			courseData.course.trackRouteTile [i] == 94 ||
			courseData.course.trackRouteTile [i] == 95 ||
			courseData.course.trackRouteTile [i] == 122 ||
			courseData.course.trackRouteTile [i] == 125 ||
			courseData.course.trackRouteTile [i] == 96 ||
			courseData.course.trackRouteTile [i] == 97 ||
			courseData.course.trackRouteTile [i] == 120 ||
			courseData.course.trackRouteTile [i] == 121 ||
			courseData.course.trackRouteTile [i] == 98 ||
			courseData.course.trackRouteTile [i] == 99 ||
			courseData.course.trackRouteTile [i] == 109 ||
			courseData.course.trackRouteTile [i] == 108 ||
			courseData.course.trackRouteTile [i] == 106 ||
			courseData.course.trackRouteTile [i] == 107 ||
			courseData.course.trackRouteTile [i] == 110 ||
			courseData.course.trackRouteTile [i] == 111 ||
			courseData.course.trackRouteTile [i] == 112 ||
			courseData.course.trackRouteTile [i] == 113 ||
			courseData.course.trackRouteTile [i] == 114 ||
			courseData.course.trackRouteTile [i] == 115 ||
			courseData.course.trackRouteTile [i] == 90 ||
			courseData.course.trackRouteTile [i] == 91 ||
			courseData.course.trackRouteTile [i] == 118){
			// Handles the two directions the horizontal block ignores: a straight code heading 0
			// with trackSizeY 8 moves y from 16 to 24. If a code were added to only one of the two
			// lists, that tile would advance for two headings and stand still for the other two.
			if(currentCompassDirection == 0){
				currentTilePos.y += courseData.trackSizeY;
			}else if(currentCompassDirection == 2){
				currentTilePos.y -= courseData.trackSizeY;
			}
		}

		//Triangle-4-bits
		if (courseData.course.trackRouteTile [i] == 52 ||
			courseData.course.trackRouteTile [i] == 53 ||
			courseData.course.trackRouteTile [i] == 22 ||
			courseData.course.trackRouteTile [i] == 119){
			// These four codes advance one and a half tiles instead of one, along the same axis
			// and with the same sign as the straight codes. Heading 1 with trackSizeX 10 adds 15
			// to x.
			if(currentCompassDirection == 1){
				currentTilePos.x += courseData.trackSizeX * 1.5f;
			}else if(currentCompassDirection == 3){
				currentTilePos.x -= courseData.trackSizeX * 1.5f;
			}
		}
		// Same four codes for headings 0 and 2. With trackSizeY 8, heading 2 subtracts 12 from y
		// and heading 0 adds 12.
		if (courseData.course.trackRouteTile [i] == 52 ||
			courseData.course.trackRouteTile [i] == 53 ||
			courseData.course.trackRouteTile [i] == 22 ||
			courseData.course.trackRouteTile [i] == 119){
			if(currentCompassDirection == 0){
				currentTilePos.y += courseData.trackSizeY * 1.5f;
			}else if(currentCompassDirection == 2){
				currentTilePos.y -= courseData.trackSizeY * 1.5f;
			}
		}
		
		//Diagonals-30-bits
		if (courseData.course.trackRouteTile [i] == 7 ||
			courseData.course.trackRouteTile [i] == 9 ||
			courseData.course.trackRouteTile [i] == 36 ||
			courseData.course.trackRouteTile [i] == 42 ||
			courseData.course.trackRouteTile [i] == 45 ||
			courseData.course.trackRouteTile [i] == 55 ||
			courseData.course.trackRouteTile [i] == 104 ||
			courseData.course.trackRouteTile [i] == 105 ||
			courseData.course.trackRouteTile [i] == 103){
			// For these codes the shift is perpendicular to the heading. Heading 1 raises y by one
			// tile and heading 3 lowers it, and x does not change.
			if(currentCompassDirection == 1){
				currentTilePos.y += courseData.trackSizeY;
			}else if(currentCompassDirection == 3){
				currentTilePos.y -= courseData.trackSizeY;
			}
		}
		//Diagonals-30-bits
		if (courseData.course.trackRouteTile [i] == 7 ||
			courseData.course.trackRouteTile [i] == 9 ||
			courseData.course.trackRouteTile [i] == 36 ||
			courseData.course.trackRouteTile [i] == 42 ||
			courseData.course.trackRouteTile [i] == 45 ||
			courseData.course.trackRouteTile [i] == 55 ||
			courseData.course.trackRouteTile [i] == 104 ||
			courseData.course.trackRouteTile [i] == 105 ||
			courseData.course.trackRouteTile [i] == 103){
			// Same codes, other pair of headings: heading 2 adds trackSizeX to x and heading 0
			// subtracts it. Taken together, this group maps 0 to -x, 1 to +y, 2 to +x and 3 to -y.
			if(currentCompassDirection == 2){
				currentTilePos.x += courseData.trackSizeX;
			}else if(currentCompassDirection == 0){
				currentTilePos.x -= courseData.trackSizeX;
			}
		}
		//Diagonals-30-bits
		if (courseData.course.trackRouteTile [i] == 8 ||
			courseData.course.trackRouteTile [i] == 10 ||
			courseData.course.trackRouteTile [i] == 37 ||
			courseData.course.trackRouteTile [i] == 43 ||
			courseData.course.trackRouteTile [i] == 46 ||
			courseData.course.trackRouteTile [i] == 56 ||
			courseData.course.trackRouteTile [i] == 101 ||
			courseData.course.trackRouteTile [i] == 102 ||
			courseData.course.trackRouteTile [i] == 100){
			// The mirror group: for every heading, each sign is the opposite of the previous pair
			// of blocks. Heading 1 lowers y by trackSizeY and heading 3 raises it.
			if(currentCompassDirection == 1){
				currentTilePos.y -= courseData.trackSizeY;
			}else if(currentCompassDirection == 3){
				currentTilePos.y += courseData.trackSizeY;
			}
		}
		//Diagonals-30-bits
		if (courseData.course.trackRouteTile [i] == 8 ||
			courseData.course.trackRouteTile [i] == 10 ||
			courseData.course.trackRouteTile [i] == 37 ||
			courseData.course.trackRouteTile [i] == 43 ||
			courseData.course.trackRouteTile [i] == 46 ||
			courseData.course.trackRouteTile [i] == 56 ||
			courseData.course.trackRouteTile [i] == 101 ||
			courseData.course.trackRouteTile [i] == 102 ||
			courseData.course.trackRouteTile [i] == 100){
			// Heading 0 adds trackSizeX to x and heading 2 subtracts it. For this group that gives
			// 0 to +x, 1 to -y, 2 to -x and 3 to +y.
			if(currentCompassDirection == 0){
				currentTilePos.x += courseData.trackSizeX;
			}else if(currentCompassDirection == 2){
				currentTilePos.x -= courseData.trackSizeX;
			}
		}

		//Circular-2-bits
		if (courseData.course.trackRouteTile [i] == 21 ||
			courseData.course.trackRouteTile [i] == 58){
			// These two codes change both axes in one step: a full tile across the heading and
			// half a tile back along it. With trackSizeX 10 and trackSizeY 8, heading 1 moves the
			// position by (-5, -8).
			if(currentCompassDirection == 1){
				currentTilePos.y -= courseData.trackSizeY;
				currentTilePos.x -= courseData.trackSizeX * 0.5f;
			}else if(currentCompassDirection == 3){
				// Heading 3 is the exact reverse of heading 1, giving (+5, +8) with the same
				// sizes.
				currentTilePos.y += courseData.trackSizeY;
				currentTilePos.x += courseData.trackSizeX * 0.5f;
			}
		}
		//Circular-2-bits
		if (courseData.course.trackRouteTile [i] == 21 ||
			courseData.course.trackRouteTile [i] == 58){
			// For headings 0 and 2 the roles swap, with the full tile on x and the half tile on y.
			// With the same sizes, heading 0 gives (+10, -4) and heading 2 gives (-10, +4).
			if(currentCompassDirection == 0){
				currentTilePos.x += courseData.trackSizeX;
				currentTilePos.y -= courseData.trackSizeY * 0.5f;
			}else if(currentCompassDirection == 2){
				currentTilePos.x -= courseData.trackSizeX;
				currentTilePos.y += courseData.trackSizeY * 0.5f;
			}
		}

		//Diag-2-bits
		if (courseData.course.trackRouteTile [i] == 63 ||
			courseData.course.trackRouteTile [i] == 79){
			// These codes move one and a half tiles along a single axis, but for headings 0 and 2
			// that axis is x rather than y. Heading 2 adds 1.5 * trackSizeX and heading 0
			// subtracts it, the reverse of how the straight codes treat x for headings 1 and 3.
			if(currentCompassDirection == 2){
				currentTilePos.x += courseData.trackSizeX * 1.5f;
				// The y term is multiplied by zero, so y keeps its value for this code pair and
				// heading.
				currentTilePos.y -= courseData.trackSizeY * 0.0f;
				
			}else if(currentCompassDirection == 0){
				currentTilePos.x -= courseData.trackSizeX * 1.5f;
				currentTilePos.y += courseData.trackSizeY * 0.0f;
			}
		}

		//Diag-2-bits
		if (courseData.course.trackRouteTile [i] == 63 ||
			courseData.course.trackRouteTile [i] == 79){
			// For headings 1 and 3, the same codes act on y. Heading 1 adds 1.5 * trackSizeY,
			// which is 12 when the size is 8, and heading 3 subtracts it. The x terms add zero.
			if(currentCompassDirection == 1){
				currentTilePos.x += courseData.trackSizeX * 0.0f;
				currentTilePos.y += courseData.trackSizeY * 1.5f;
				
			}else if(currentCompassDirection == 3){
				currentTilePos.x -= courseData.trackSizeX * 0.0f;
				currentTilePos.y -= courseData.trackSizeY * 1.5f;
			}
		}

		//Diag-2-bits
		if (courseData.course.trackRouteTile [i] == 64 ||
			courseData.course.trackRouteTile [i] == 80){
			// The partner pair uses the opposite signs for headings 1 and 3: heading 1 lowers y by
			// 1.5 * trackSizeY and heading 3 raises it. x changes by zero.
			if(currentCompassDirection == 1){
				currentTilePos.x += courseData.trackSizeX * 0.0f;
				currentTilePos.y -= courseData.trackSizeY * 1.5f;
				
			}else if(currentCompassDirection == 3){
				currentTilePos.x -= courseData.trackSizeX * 0.0f;
				currentTilePos.y += courseData.trackSizeY * 1.5f;
			}
		}

		//Diag-2-bits
		if (courseData.course.trackRouteTile [i] == 64 ||
			courseData.course.trackRouteTile [i] == 80){
			// Heading 0 adds 1.5 * trackSizeX to x and heading 2 subtracts it, the reverse of
			// codes 63 and 79 for the same headings. With trackSizeX 10 that is +15 or -15, and y
			// changes by zero.
			if(currentCompassDirection == 0){
				currentTilePos.x += courseData.trackSizeX * 1.5f;
				currentTilePos.y += courseData.trackSizeY * 0.0f;
				
			}else if(currentCompassDirection == 2){
				currentTilePos.x -= courseData.trackSizeX * 1.5f;
				currentTilePos.y -= courseData.trackSizeY * 0.0f;
			}
		}

	}
}
