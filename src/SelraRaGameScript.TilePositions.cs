/*
 * Advances a running tile position one step along a course route, choosing the step from the id of
 * the tile at route index i and from the current compass direction. The method reads
 * courseData.course.trackRouteTile[i], currentCompassDirection and the track sizes, which are
 * state shared with the rest of the partial class. It writes the result straight into
 * currentTilePos and returns nothing. For most tiles, directions 0 and 2 move along y (plus and
 * minus) and directions 1 and 3 move along x (plus and minus), while two groups of tiles shift
 * along the other axis instead. Tiles with their own factor move by trackSizeY times that factor
 * on either axis, and the long plain lists move by exactly trackSizeX on x or trackSizeY on y. A
 * caller must set currentCompassDirection for the step before calling, since every offset is
 * picked from it.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class SelraRaGameScript : MonoBehaviour {

	/// <summary>
	/// Adds one step's offset to currentTilePos in place for the tile at route index i, so i must
	/// be a valid index into trackRouteTile. The checks run from top to bottom, and most matches
	/// return at once, so the first group that covers both the tile id and the direction decides
	/// the step. A tile id found in no list, or a direction outside 0 to 3, fails every test and
	/// leaves currentTilePos unchanged.
	/// </summary>
	void AddToCurrentTilePosition(int i)
	{

		// Tile 43 moves 1.4633 times trackSizeY on whichever axis the direction picks; with
		// trackSizeY of 10, facing 0 adds 14.633 to y. This chain has no return, but 43 appears in
		// no later check, so only this one offset applies. Adding 43 to a later list would add a
		// second offset in the same call.
		if(courseData.course.trackRouteTile[i]==43 && currentCompassDirection==0) {currentTilePos.y += (courseData.trackSizeY*1.4633f);}
		
		else if(courseData.course.trackRouteTile[i]==43 && currentCompassDirection==3) {currentTilePos.x -= (courseData.trackSizeY*1.4633f);}
		
		else if(courseData.course.trackRouteTile[i]==43 && currentCompassDirection==2) {currentTilePos.y -= (courseData.trackSizeY*1.4633f);}
		
		else if(courseData.course.trackRouteTile[i]==43 && currentCompassDirection==1) {currentTilePos.x += (courseData.trackSizeY*1.4633f);}


		// Tiles 35, 36, 84 and 85 share one tile test, repeated in four blocks with one block for
		// each direction, and each block returns after moving. That return keeps the broader lists
		// further down from adding a second offset to the same step.
		if(courseData.course.trackRouteTile[i]==35 || courseData.course.trackRouteTile[i]==36 || courseData.course.trackRouteTile[i]==84 || courseData.course.trackRouteTile[i]==85)
		{
			// Direction 0 adds to y. For example, trackSizeY of 8 gives y += 9.04.
			if(currentCompassDirection==0) {currentTilePos.y += (courseData.trackSizeY*1.13f); return;}
		}
		
		// The same tile test is repeated, so for a matching tile only the block whose direction
		// also matches changes the position. The others fall through without effect.
		if(courseData.course.trackRouteTile[i]==35 || courseData.course.trackRouteTile[i]==36 || courseData.course.trackRouteTile[i]==84 || courseData.course.trackRouteTile[i]==85)
		{
			// Direction 3 subtracts from x but still scales trackSizeY rather than trackSizeX, as
			// every factor-scaled tile here does.
			if(currentCompassDirection==3) {currentTilePos.x -= (courseData.trackSizeY*1.13f); return;}
		}
		
		if(courseData.course.trackRouteTile[i]==35 || courseData.course.trackRouteTile[i]==36 || courseData.course.trackRouteTile[i]==84 || courseData.course.trackRouteTile[i]==85)
		{
			// Direction 2 subtracts 1.13 times trackSizeY from y, mirroring the direction 0 case.
			if(currentCompassDirection==2) {currentTilePos.y -= (courseData.trackSizeY*1.13f); return;}
		}
		
		if(courseData.course.trackRouteTile[i]==35 || courseData.course.trackRouteTile[i]==36 || courseData.course.trackRouteTile[i]==84 || courseData.course.trackRouteTile[i]==85)
		{
			// Direction 1 uses 1.25001 rather than the 1.13 of the other three directions. With
			// trackSizeY of 8, x grows by 10.00008 here, whereas facing 3 would take away only
			// 9.04.
			if(currentCompassDirection==1) {currentTilePos.x += (courseData.trackSizeY*1.25001f); return;}
		}

		// Tile 41 scales trackSizeY by 1.34183 in all four directions. As with tile 43, this chain
		// does not return, and 41 is in no later list, so exactly one offset is added. With
		// trackSizeY of 10, facing 2 takes 13.4183 from y.
		if(courseData.course.trackRouteTile[i]==41 && currentCompassDirection==0) {currentTilePos.y += (courseData.trackSizeY*1.34183f);}
		
		else if(courseData.course.trackRouteTile[i]==41 && currentCompassDirection==3) {currentTilePos.x -= (courseData.trackSizeY*1.34183f);}
			
		
		else if(courseData.course.trackRouteTile[i]==41 && currentCompassDirection==2) {currentTilePos.y -= (courseData.trackSizeY*1.34183f);}
		
		else if(courseData.course.trackRouteTile[i]==41 && currentCompassDirection==1) {currentTilePos.x += (courseData.trackSizeY*1.34183f);}
			

//30-40
		if(courseData.course.trackRouteTile[i]==30 || courseData.course.trackRouteTile[i]==40)
		{
			// Tiles 30 and 40 step 1.13 times trackSizeY and return at once. Facing 0 with
			// trackSizeY of 8 adds 9.04 to y.
			if(currentCompassDirection==0) {currentTilePos.y += (courseData.trackSizeY*1.13f); return;}
		}

		if(courseData.course.trackRouteTile[i]==30 || courseData.course.trackRouteTile[i]==40)
		{
			// Direction 3 subtracts the same 1.13 multiple from x.
			if(currentCompassDirection==3) {currentTilePos.x -= (courseData.trackSizeY*1.13f); return;}
		}

		if(courseData.course.trackRouteTile[i]==30 || courseData.course.trackRouteTile[i]==40)
		{
			// Direction 2 subtracts it from y.
			if(currentCompassDirection==2) {currentTilePos.y -= (courseData.trackSizeY*1.13f); return;}
		}

		if(courseData.course.trackRouteTile[i]==30 || courseData.course.trackRouteTile[i]==40)
		{
			// Unlike the 35, 36, 84, 85 group, direction 1 here keeps the same 1.13 factor as the
			// other directions.
			if(currentCompassDirection==1) {currentTilePos.x += (courseData.trackSizeY*1.13f); return;}
		}



		// One if/else-if chain covers tiles 39, 77 and 81, so at most one of its twelve branches
		// runs. None of them returns, and none of these ids is in a later list, so the single
		// offset stands. Tile 39 uses 0.933, except for direction 1, which uses 0.893. Tile 77
		// uses 1.376 and tile 81 uses 1.305. With trackSizeY of 10, tile 39 facing 1 adds 8.93 to
		// x, while facing 3 takes 9.33 from x.
		if(courseData.course.trackRouteTile[i]==39 && currentCompassDirection==0) {currentTilePos.y += (courseData.trackSizeY*0.933f);}
	
		else if(courseData.course.trackRouteTile[i]==39 && currentCompassDirection==3) {currentTilePos.x -= (courseData.trackSizeY*0.933f);}
		
		else if(courseData.course.trackRouteTile[i]==39 && currentCompassDirection==2) {currentTilePos.y -= (courseData.trackSizeY*0.933f);}
		
		else if(courseData.course.trackRouteTile[i]==39 && currentCompassDirection==1) {currentTilePos.x += (courseData.trackSizeY*0.893f);}
		
		
		else if(courseData.course.trackRouteTile[i]==77 && currentCompassDirection==0) {currentTilePos.y += (courseData.trackSizeY*1.376f);}
		
		else if(courseData.course.trackRouteTile[i]==77 && currentCompassDirection==3) {currentTilePos.x -= (courseData.trackSizeY*1.376f);}
		
		else if(courseData.course.trackRouteTile[i]==77 && currentCompassDirection==2) {currentTilePos.y -= (courseData.trackSizeY*1.376f);}
		
		else if(courseData.course.trackRouteTile[i]==77 && currentCompassDirection==1) {currentTilePos.x += (courseData.trackSizeY*1.376f);}
		
		
		
		else if(courseData.course.trackRouteTile[i]==81 && currentCompassDirection==0) {currentTilePos.y += (courseData.trackSizeY*1.305f);}
		
		else if(courseData.course.trackRouteTile[i]==81 && currentCompassDirection==3) {currentTilePos.x -= (courseData.trackSizeY*1.305f);}
		
		else if(courseData.course.trackRouteTile[i]==81 && currentCompassDirection==2) {currentTilePos.y -= (courseData.trackSizeY*1.305f);}
			
		else if(courseData.course.trackRouteTile[i]==81 && currentCompassDirection==1) {currentTilePos.x += (courseData.trackSizeY*1.305f);}


		// Tiles 78, 79 and 80 step 1.25 times trackSizeY and return. With trackSizeY of 4, facing
		// 0 adds exactly 5 to y.
		if(courseData.course.trackRouteTile[i]==78 || courseData.course.trackRouteTile[i]==79 || courseData.course.trackRouteTile[i]==80)
		{
			if(currentCompassDirection==0) {currentTilePos.y += (courseData.trackSizeY*1.25f); return;}
		}
		
		// Direction 3 for the same three tiles subtracts the 1.25 multiple from x.
		if(courseData.course.trackRouteTile[i]==78 || courseData.course.trackRouteTile[i]==79 || courseData.course.trackRouteTile[i]==80)
		{
			if(currentCompassDirection==3) {currentTilePos.x -= (courseData.trackSizeY*1.25f); return;}

		}
		
		// Direction 2 subtracts the 1.25 multiple from y.
		if(courseData.course.trackRouteTile[i]==78 || courseData.course.trackRouteTile[i]==79 || courseData.course.trackRouteTile[i]==80)
		{
			if(currentCompassDirection==2) {currentTilePos.y -= (courseData.trackSizeY*1.25f); return;}

		}

		// Direction 1 adds the 1.25 multiple to x, the same factor used for every direction of
		// this group.
		if(courseData.course.trackRouteTile[i]==78 || courseData.course.trackRouteTile[i]==79 || courseData.course.trackRouteTile[i]==80)
		{
			if(currentCompassDirection==1) {currentTilePos.x += (courseData.trackSizeY*1.25f); return;}

		}


		// Tiles 82, 103 and 129 step 1.38 times trackSizeY and return. With trackSizeY of 10,
		// facing 1 adds 13.8 to x.
		if(courseData.course.trackRouteTile[i]==82 || courseData.course.trackRouteTile[i]==103 || courseData.course.trackRouteTile[i]==129)
		{
			if(currentCompassDirection==0) {currentTilePos.y += (courseData.trackSizeY*1.38f); return;}
		}
		
		// Direction 3 subtracts the 1.38 multiple from x.
		if(courseData.course.trackRouteTile[i]==82 || courseData.course.trackRouteTile[i]==103 || courseData.course.trackRouteTile[i]==129)
		{
			if(currentCompassDirection==3) {currentTilePos.x -= (courseData.trackSizeY*1.38f); return;}
		}
		
		// Direction 2 subtracts it from y.
		if(courseData.course.trackRouteTile[i]==82 || courseData.course.trackRouteTile[i]==103 || courseData.course.trackRouteTile[i]==129)
		{
			if(currentCompassDirection==2) {currentTilePos.y -= (courseData.trackSizeY*1.38f); return;}
		}
		
		// Direction 1 adds it to x.
		if(courseData.course.trackRouteTile[i]==82 || courseData.course.trackRouteTile[i]==103 || courseData.course.trackRouteTile[i]==129)
		{
			if(currentCompassDirection==1) {currentTilePos.x += (courseData.trackSizeY*1.38f); return;}
		}


		// Tiles 110 and 128 take the largest multiple in this method, 2.3 times trackSizeY, and
		// return. With trackSizeY of 10, facing 3 takes 23 from x.
		if(courseData.course.trackRouteTile[i]==110 || courseData.course.trackRouteTile[i]==128)
		{
			if(currentCompassDirection==0) {currentTilePos.y += (courseData.trackSizeY*2.3f); return;}
		}
		
		// Direction 3 subtracts the 2.3 multiple from x.
		if(courseData.course.trackRouteTile[i]==110 || courseData.course.trackRouteTile[i]==128)
		{
			if(currentCompassDirection==3) {currentTilePos.x -= (courseData.trackSizeY*2.3f); return;}
		}
		
		// Direction 2 subtracts it from y.
		if(courseData.course.trackRouteTile[i]==110 || courseData.course.trackRouteTile[i]==128)
		{
			if(currentCompassDirection==2) {currentTilePos.y -= (courseData.trackSizeY*2.3f); return;}
		}
		
		// Direction 1 adds it to x.
		if(courseData.course.trackRouteTile[i]==110 || courseData.course.trackRouteTile[i]==128)
		{
			if(currentCompassDirection==1) {currentTilePos.x += (courseData.trackSizeY*2.3f); return;}
		}



		// Tiles 76, 109, 126 and 127 step 1.5011 times trackSizeY and return in each of the four
		// directions. With trackSizeY of 10, facing 0 adds 15.011 to y.
		if(courseData.course.trackRouteTile[i]==76 || courseData.course.trackRouteTile[i]==109 || courseData.course.trackRouteTile[i]==126 || courseData.course.trackRouteTile[i]==127)
		{
			if(currentCompassDirection==0) {currentTilePos.y += (courseData.trackSizeY*1.5011f); return;}
		}
		
		// Direction 3 subtracts the 1.5011 multiple from x.
		if(courseData.course.trackRouteTile[i]==76 || courseData.course.trackRouteTile[i]==109 || courseData.course.trackRouteTile[i]==126 || courseData.course.trackRouteTile[i]==127)
		{
			if(currentCompassDirection==3) {currentTilePos.x -= (courseData.trackSizeY*1.5011f); return;}
		}
		
		// Direction 2 subtracts it from y.
		if(courseData.course.trackRouteTile[i]==76 || courseData.course.trackRouteTile[i]==109 || courseData.course.trackRouteTile[i]==126 || courseData.course.trackRouteTile[i]==127)
		{
			if(currentCompassDirection==2) {currentTilePos.y -= (courseData.trackSizeY*1.5011f); return;}
		}
		
		// Direction 1 adds it to x.
		if(courseData.course.trackRouteTile[i]==76 || courseData.course.trackRouteTile[i]==109 || courseData.course.trackRouteTile[i]==126 || courseData.course.trackRouteTile[i]==127)
		{
			if(currentCompassDirection==1) {currentTilePos.x += (courseData.trackSizeY*1.5011f); return;}
		}







		// Plain tiles move exactly one tile size with no factor, and this list acts only when the
		// direction is 1. This list and the next three hold nearly the same ids, one list per
		// direction, so a new plain tile must be added to all four lists to move in every
		// direction. The direction 1 list also holds tile 10, which the other three lists do not,
		// so tile 10 moves only when the direction is 1.
		if(courseData.course.trackRouteTile[i]==0
		   || courseData.course.trackRouteTile[i]==76
		   || courseData.course.trackRouteTile[i]==109
		   || courseData.course.trackRouteTile[i]==126
		   || courseData.course.trackRouteTile[i]==127
		   || courseData.course.trackRouteTile[i]==99
		   || courseData.course.trackRouteTile[i]==96
		   || courseData.course.trackRouteTile[i]==97
		   || courseData.course.trackRouteTile[i]==98
		   || courseData.course.trackRouteTile[i]==90
		   || courseData.course.trackRouteTile[i]==91
		   || courseData.course.trackRouteTile[i]==92
		   || courseData.course.trackRouteTile[i]==93
		   || courseData.course.trackRouteTile[i]==94
		   || courseData.course.trackRouteTile[i]==95
		   || courseData.course.trackRouteTile[i]==49
		   || courseData.course.trackRouteTile[i]==50
		   || courseData.course.trackRouteTile[i]==51
		   || courseData.course.trackRouteTile[i]==52
		   || courseData.course.trackRouteTile[i]==53
		   || courseData.course.trackRouteTile[i]==54
		   || courseData.course.trackRouteTile[i]==115
		   || courseData.course.trackRouteTile[i]==122
		   || courseData.course.trackRouteTile[i]==123
		   || courseData.course.trackRouteTile[i]==124
		   || courseData.course.trackRouteTile[i]==125
		   || courseData.course.trackRouteTile[i]==55
		   || courseData.course.trackRouteTile[i]==100
		   || courseData.course.trackRouteTile[i]==56
		   || courseData.course.trackRouteTile[i]==101
		   || courseData.course.trackRouteTile[i]==57
		   || courseData.course.trackRouteTile[i]==102
		   || courseData.course.trackRouteTile[i]==58
		   || courseData.course.trackRouteTile[i]==59
		   || courseData.course.trackRouteTile[i]==60
		   || courseData.course.trackRouteTile[i]==61
		   || courseData.course.trackRouteTile[i]==62
		   || courseData.course.trackRouteTile[i]==116
		   || courseData.course.trackRouteTile[i]==117
		   || courseData.course.trackRouteTile[i]==120
		   || courseData.course.trackRouteTile[i]==121
		   || courseData.course.trackRouteTile[i]==63
		   || courseData.course.trackRouteTile[i]==64
		   || courseData.course.trackRouteTile[i]==65
		   || courseData.course.trackRouteTile[i]==66
		   || courseData.course.trackRouteTile[i]==67
		   || courseData.course.trackRouteTile[i]==68
		   || courseData.course.trackRouteTile[i]==105
		   || courseData.course.trackRouteTile[i]==44
		   || courseData.course.trackRouteTile[i]==45
		   || courseData.course.trackRouteTile[i]==46
		   || courseData.course.trackRouteTile[i]==47
		   || courseData.course.trackRouteTile[i]==48
		   || courseData.course.trackRouteTile[i]==32
		   || courseData.course.trackRouteTile[i]==83
		   || courseData.course.trackRouteTile[i]==37
		   || courseData.course.trackRouteTile[i]==104
		   || courseData.course.trackRouteTile[i]==26
		   || courseData.course.trackRouteTile[i]==42
		   || courseData.course.trackRouteTile[i]==27
		   || courseData.course.trackRouteTile[i]==38
		   || courseData.course.trackRouteTile[i]==28
		   || courseData.course.trackRouteTile[i]==33
		   || courseData.course.trackRouteTile[i]==29
		   || courseData.course.trackRouteTile[i]==86
		   || courseData.course.trackRouteTile[i]==87
		   || courseData.course.trackRouteTile[i]==89
		   || courseData.course.trackRouteTile[i]==88
		   || courseData.course.trackRouteTile[i]==22
		   || courseData.course.trackRouteTile[i]==25
		   || courseData.course.trackRouteTile[i]==23
		   || courseData.course.trackRouteTile[i]==75
		   || courseData.course.trackRouteTile[i]==31
		   || courseData.course.trackRouteTile[i]==24
		   || courseData.course.trackRouteTile[i]==108
		   || courseData.course.trackRouteTile[i]==106
		   || courseData.course.trackRouteTile[i]==107
		   || courseData.course.trackRouteTile[i]==10
		   || courseData.course.trackRouteTile[i]==11)
		{
			// Steps along x use trackSizeX, while the y steps further down use trackSizeY, so
			// tiles that are not square still advance by their own width or height. With
			// trackSizeX of 6, x grows by 6.
			if(currentCompassDirection==1) {currentTilePos.x += (courseData.trackSizeX); return;}
		}

		// The direction 3 list carries the same ids as the direction 1 list, apart from tile 10.
		if(courseData.course.trackRouteTile[i]==0
		        || courseData.course.trackRouteTile[i]==99
		        || courseData.course.trackRouteTile[i]==96
		        || courseData.course.trackRouteTile[i]==97
		        || courseData.course.trackRouteTile[i]==98
		        || courseData.course.trackRouteTile[i]==90
		        || courseData.course.trackRouteTile[i]==91
		        || courseData.course.trackRouteTile[i]==92
		        || courseData.course.trackRouteTile[i]==93
		        || courseData.course.trackRouteTile[i]==94
		        || courseData.course.trackRouteTile[i]==95
		        || courseData.course.trackRouteTile[i]==49
		        || courseData.course.trackRouteTile[i]==50
		        || courseData.course.trackRouteTile[i]==51
		        || courseData.course.trackRouteTile[i]==52
		        || courseData.course.trackRouteTile[i]==53
		        || courseData.course.trackRouteTile[i]==54
		        || courseData.course.trackRouteTile[i]==115
		        || courseData.course.trackRouteTile[i]==122
		        || courseData.course.trackRouteTile[i]==123
		        || courseData.course.trackRouteTile[i]==124
		        || courseData.course.trackRouteTile[i]==125
		        || courseData.course.trackRouteTile[i]==55
		        || courseData.course.trackRouteTile[i]==100
		        || courseData.course.trackRouteTile[i]==56
		        || courseData.course.trackRouteTile[i]==101
		        || courseData.course.trackRouteTile[i]==57
		        || courseData.course.trackRouteTile[i]==102
		        || courseData.course.trackRouteTile[i]==58
		        || courseData.course.trackRouteTile[i]==59
		        || courseData.course.trackRouteTile[i]==60
		        || courseData.course.trackRouteTile[i]==61
		        || courseData.course.trackRouteTile[i]==62
		        || courseData.course.trackRouteTile[i]==116
		        || courseData.course.trackRouteTile[i]==117
		        || courseData.course.trackRouteTile[i]==120
		        || courseData.course.trackRouteTile[i]==121
		        || courseData.course.trackRouteTile[i]==63
		        || courseData.course.trackRouteTile[i]==64
		        || courseData.course.trackRouteTile[i]==65
		        || courseData.course.trackRouteTile[i]==66
		        || courseData.course.trackRouteTile[i]==67
		        || courseData.course.trackRouteTile[i]==68
		        || courseData.course.trackRouteTile[i]==105
		        || courseData.course.trackRouteTile[i]==44
		        || courseData.course.trackRouteTile[i]==45
		        || courseData.course.trackRouteTile[i]==46
		        || courseData.course.trackRouteTile[i]==47
		        || courseData.course.trackRouteTile[i]==48
		        || courseData.course.trackRouteTile[i]==32
		        || courseData.course.trackRouteTile[i]==83
		        || courseData.course.trackRouteTile[i]==37
		        || courseData.course.trackRouteTile[i]==104
		        || courseData.course.trackRouteTile[i]==26
		        || courseData.course.trackRouteTile[i]==42
		        || courseData.course.trackRouteTile[i]==27
		        || courseData.course.trackRouteTile[i]==38
		        || courseData.course.trackRouteTile[i]==28
		        || courseData.course.trackRouteTile[i]==33
		        || courseData.course.trackRouteTile[i]==29
		        || courseData.course.trackRouteTile[i]==86
		        || courseData.course.trackRouteTile[i]==87
		        || courseData.course.trackRouteTile[i]==89
		        || courseData.course.trackRouteTile[i]==88
		        || courseData.course.trackRouteTile[i]==22
		        || courseData.course.trackRouteTile[i]==25
		        || courseData.course.trackRouteTile[i]==23
		        || courseData.course.trackRouteTile[i]==75
		        || courseData.course.trackRouteTile[i]==31
		        || courseData.course.trackRouteTile[i]==24
		        || courseData.course.trackRouteTile[i]==108
		        || courseData.course.trackRouteTile[i]==106
		        || courseData.course.trackRouteTile[i]==107
		        || courseData.course.trackRouteTile[i]==11)
		{
			// Direction 3 subtracts one trackSizeX from x. With trackSizeX of 6, x falls by 6.
			if(currentCompassDirection==3) {currentTilePos.x -= (courseData.trackSizeX); return;}
		}
		
		// The direction 0 list has the same ids as the direction 3 list in a slightly different
		// order. Order inside an or-chain has no effect on the result.
		if(courseData.course.trackRouteTile[i]==0
		        || courseData.course.trackRouteTile[i]==99
		        || courseData.course.trackRouteTile[i]==96
		        || courseData.course.trackRouteTile[i]==97
		        || courseData.course.trackRouteTile[i]==98
		        || courseData.course.trackRouteTile[i]==90
		        || courseData.course.trackRouteTile[i]==91
		        || courseData.course.trackRouteTile[i]==92
		        || courseData.course.trackRouteTile[i]==93
		        || courseData.course.trackRouteTile[i]==94
		        || courseData.course.trackRouteTile[i]==95
		        || courseData.course.trackRouteTile[i]==49
		        || courseData.course.trackRouteTile[i]==50
		        || courseData.course.trackRouteTile[i]==51
		        || courseData.course.trackRouteTile[i]==52
		        || courseData.course.trackRouteTile[i]==53
		        || courseData.course.trackRouteTile[i]==54
		        || courseData.course.trackRouteTile[i]==115
		        || courseData.course.trackRouteTile[i]==122
		        || courseData.course.trackRouteTile[i]==123
		        || courseData.course.trackRouteTile[i]==124
		        || courseData.course.trackRouteTile[i]==125
		        || courseData.course.trackRouteTile[i]==55
		        || courseData.course.trackRouteTile[i]==100
		        || courseData.course.trackRouteTile[i]==56
		        || courseData.course.trackRouteTile[i]==101
		        || courseData.course.trackRouteTile[i]==57
		        || courseData.course.trackRouteTile[i]==102
		        || courseData.course.trackRouteTile[i]==58
		        || courseData.course.trackRouteTile[i]==59
		        || courseData.course.trackRouteTile[i]==60
		        || courseData.course.trackRouteTile[i]==61
		        || courseData.course.trackRouteTile[i]==62
		        || courseData.course.trackRouteTile[i]==116
		        || courseData.course.trackRouteTile[i]==117
		        || courseData.course.trackRouteTile[i]==120
		        || courseData.course.trackRouteTile[i]==121
		        || courseData.course.trackRouteTile[i]==63
		        || courseData.course.trackRouteTile[i]==64
		        || courseData.course.trackRouteTile[i]==65
		        || courseData.course.trackRouteTile[i]==66
		        || courseData.course.trackRouteTile[i]==67
		        || courseData.course.trackRouteTile[i]==68
		        || courseData.course.trackRouteTile[i]==105
		        || courseData.course.trackRouteTile[i]==44
		        || courseData.course.trackRouteTile[i]==45
		        || courseData.course.trackRouteTile[i]==46
		        || courseData.course.trackRouteTile[i]==47
		        || courseData.course.trackRouteTile[i]==48
		        || courseData.course.trackRouteTile[i]==32
		        || courseData.course.trackRouteTile[i]==83
		        || courseData.course.trackRouteTile[i]==37
		        || courseData.course.trackRouteTile[i]==104
		        || courseData.course.trackRouteTile[i]==26
		        || courseData.course.trackRouteTile[i]==42
		        || courseData.course.trackRouteTile[i]==27
		        || courseData.course.trackRouteTile[i]==38
		        || courseData.course.trackRouteTile[i]==28
		        || courseData.course.trackRouteTile[i]==33
		        || courseData.course.trackRouteTile[i]==86
		        || courseData.course.trackRouteTile[i]==87
		        || courseData.course.trackRouteTile[i]==89
		        || courseData.course.trackRouteTile[i]==88
		        || courseData.course.trackRouteTile[i]==22
		        || courseData.course.trackRouteTile[i]==25
		        || courseData.course.trackRouteTile[i]==23
		        || courseData.course.trackRouteTile[i]==75
		        || courseData.course.trackRouteTile[i]==29
		        || courseData.course.trackRouteTile[i]==31
		        || courseData.course.trackRouteTile[i]==11
		        || courseData.course.trackRouteTile[i]==24
		        || courseData.course.trackRouteTile[i]==108
		        || courseData.course.trackRouteTile[i]==106
		        || courseData.course.trackRouteTile[i]==107)
		{
			// Direction 0 adds one trackSizeY to y and returns.
			if(currentCompassDirection==0) {currentTilePos.y += (courseData.trackSizeY); return;}
		}
		
		// The direction 2 list again carries the same ids as the direction 0 and direction 3
		// lists.
		if(courseData.course.trackRouteTile[i]==0
		        || courseData.course.trackRouteTile[i]==99
		        || courseData.course.trackRouteTile[i]==96
		        || courseData.course.trackRouteTile[i]==97
		        || courseData.course.trackRouteTile[i]==98
		        || courseData.course.trackRouteTile[i]==90
		        || courseData.course.trackRouteTile[i]==91
		        || courseData.course.trackRouteTile[i]==92
		        || courseData.course.trackRouteTile[i]==93
		        || courseData.course.trackRouteTile[i]==94
		        || courseData.course.trackRouteTile[i]==95
		        || courseData.course.trackRouteTile[i]==49
		        || courseData.course.trackRouteTile[i]==50
		        || courseData.course.trackRouteTile[i]==51
		        || courseData.course.trackRouteTile[i]==52
		        || courseData.course.trackRouteTile[i]==53
		        || courseData.course.trackRouteTile[i]==54
		        || courseData.course.trackRouteTile[i]==115
		        || courseData.course.trackRouteTile[i]==122
		        || courseData.course.trackRouteTile[i]==123
		        || courseData.course.trackRouteTile[i]==124
		        || courseData.course.trackRouteTile[i]==125
		        || courseData.course.trackRouteTile[i]==55
		        || courseData.course.trackRouteTile[i]==100
		        || courseData.course.trackRouteTile[i]==56
		        || courseData.course.trackRouteTile[i]==101
		        || courseData.course.trackRouteTile[i]==57
		        || courseData.course.trackRouteTile[i]==102
		        || courseData.course.trackRouteTile[i]==58
		        || courseData.course.trackRouteTile[i]==59
		        || courseData.course.trackRouteTile[i]==60
		        || courseData.course.trackRouteTile[i]==61
		        || courseData.course.trackRouteTile[i]==62
		        || courseData.course.trackRouteTile[i]==116
		        || courseData.course.trackRouteTile[i]==117
		        || courseData.course.trackRouteTile[i]==120
		        || courseData.course.trackRouteTile[i]==121
		        || courseData.course.trackRouteTile[i]==63
		        || courseData.course.trackRouteTile[i]==64
		        || courseData.course.trackRouteTile[i]==65
		        || courseData.course.trackRouteTile[i]==66
		        || courseData.course.trackRouteTile[i]==67
		        || courseData.course.trackRouteTile[i]==68
		        || courseData.course.trackRouteTile[i]==105
		        || courseData.course.trackRouteTile[i]==44
		        || courseData.course.trackRouteTile[i]==45
		        || courseData.course.trackRouteTile[i]==46
		        || courseData.course.trackRouteTile[i]==47
		        || courseData.course.trackRouteTile[i]==48
		        || courseData.course.trackRouteTile[i]==32
		        || courseData.course.trackRouteTile[i]==83
		        || courseData.course.trackRouteTile[i]==37
		        || courseData.course.trackRouteTile[i]==104
		        || courseData.course.trackRouteTile[i]==26
		        || courseData.course.trackRouteTile[i]==42
		        || courseData.course.trackRouteTile[i]==27
		        || courseData.course.trackRouteTile[i]==38
		        || courseData.course.trackRouteTile[i]==28
		        || courseData.course.trackRouteTile[i]==33
		        || courseData.course.trackRouteTile[i]==29
		        || courseData.course.trackRouteTile[i]==86
		        || courseData.course.trackRouteTile[i]==87
		        || courseData.course.trackRouteTile[i]==89
		        || courseData.course.trackRouteTile[i]==88
		        || courseData.course.trackRouteTile[i]==22
		        || courseData.course.trackRouteTile[i]==25
		        || courseData.course.trackRouteTile[i]==23
		        || courseData.course.trackRouteTile[i]==11
		        || courseData.course.trackRouteTile[i]==75
		        || courseData.course.trackRouteTile[i]==31
		        || courseData.course.trackRouteTile[i]==24
		        || courseData.course.trackRouteTile[i]==108
		        || courseData.course.trackRouteTile[i]==106
		        || courseData.course.trackRouteTile[i]==107)
		{
			// Direction 2 subtracts one trackSizeY from y and returns.
			if(currentCompassDirection==2) {currentTilePos.y -= (courseData.trackSizeY); return;}
		}

		// Tiles 16, 18, 69, 70, 71, 111, 112, 118 and 119 move on the axis turned a quarter from
		// the plain tiles. Direction 1 moves +y rather than +x, 3 moves -y, 2 moves +x and 0 moves
		// -x. None of these ids is in an earlier list, so these blocks are reached for them.
		if(courseData.course.trackRouteTile[i]==16
		        || courseData.course.trackRouteTile[i]==18
		        || courseData.course.trackRouteTile[i]==69
		        || courseData.course.trackRouteTile[i]==70
		        || courseData.course.trackRouteTile[i]==119
		        || courseData.course.trackRouteTile[i]==118
		        || courseData.course.trackRouteTile[i]==111
		        || courseData.course.trackRouteTile[i]==71
		        || courseData.course.trackRouteTile[i]==112)
		{
			// The y steps in this group use trackSizeY and the x steps use trackSizeX, with no
			// factor. With trackSizeY of 8, facing 1 adds 8 to y.
			if(currentCompassDirection==1) {currentTilePos.y += (courseData.trackSizeY); return;}
		}
		
		if(courseData.course.trackRouteTile[i]==16
		        || courseData.course.trackRouteTile[i]==18
		        || courseData.course.trackRouteTile[i]==69
		        || courseData.course.trackRouteTile[i]==70
		        || courseData.course.trackRouteTile[i]==119
		        || courseData.course.trackRouteTile[i]==118
		        || courseData.course.trackRouteTile[i]==111
		        || courseData.course.trackRouteTile[i]==71
		        || courseData.course.trackRouteTile[i]==112)
		{
			// Direction 3 subtracts one trackSizeY from y for this group.
			if(currentCompassDirection==3) {currentTilePos.y -= (courseData.trackSizeY); return;}
		}
		
		if(courseData.course.trackRouteTile[i]==16
		        || courseData.course.trackRouteTile[i]==18
		        || courseData.course.trackRouteTile[i]==69
		        || courseData.course.trackRouteTile[i]==70
		        || courseData.course.trackRouteTile[i]==119
		        || courseData.course.trackRouteTile[i]==118
		        || courseData.course.trackRouteTile[i]==111
		        || courseData.course.trackRouteTile[i]==71
		        || courseData.course.trackRouteTile[i]==112)
		{
			// Direction 2 adds one trackSizeX to x, where a plain tile facing 2 would take
			// trackSizeY from y.
			if(currentCompassDirection==2) {currentTilePos.x += (courseData.trackSizeX); return;}
		}
		
		if(courseData.course.trackRouteTile[i]==16
		        || courseData.course.trackRouteTile[i]==18
		        || courseData.course.trackRouteTile[i]==69
		        || courseData.course.trackRouteTile[i]==70
		        || courseData.course.trackRouteTile[i]==119
		        || courseData.course.trackRouteTile[i]==118
		        || courseData.course.trackRouteTile[i]==111
		        || courseData.course.trackRouteTile[i]==71
		        || courseData.course.trackRouteTile[i]==112)
		{
			// Direction 0 subtracts one trackSizeX from x.
			if(currentCompassDirection==0) {currentTilePos.x -= (courseData.trackSizeX); return;}
		}
		
		// Tiles 17, 19, 72, 73, 74, 113 and 114 turn the other way from the previous group.
		// Direction 1 moves -y, 3 moves +y, 0 moves +x and 2 moves -x.
		if(courseData.course.trackRouteTile[i]==17
		        || courseData.course.trackRouteTile[i]==19
		        || courseData.course.trackRouteTile[i]==72
		        || courseData.course.trackRouteTile[i]==73
		        || courseData.course.trackRouteTile[i]==113
		        || courseData.course.trackRouteTile[i]==74
		        || courseData.course.trackRouteTile[i]==114)
		{
			// Facing 1, y falls by trackSizeY. With trackSizeY of 8, y drops by 8.
			if(currentCompassDirection==1) {currentTilePos.y -= (courseData.trackSizeY); return;}
		}
		
		if(courseData.course.trackRouteTile[i]==17
		        || courseData.course.trackRouteTile[i]==19
		        || courseData.course.trackRouteTile[i]==72
		        || courseData.course.trackRouteTile[i]==73
		        || courseData.course.trackRouteTile[i]==113
		        || courseData.course.trackRouteTile[i]==74
		        || courseData.course.trackRouteTile[i]==114)
		{
			// Facing 3, y grows by one trackSizeY.
			if(currentCompassDirection==3) {currentTilePos.y += (courseData.trackSizeY); return;}
		}
		
		if(courseData.course.trackRouteTile[i]==17
		        || courseData.course.trackRouteTile[i]==19
		        || courseData.course.trackRouteTile[i]==72
		        || courseData.course.trackRouteTile[i]==73
		        || courseData.course.trackRouteTile[i]==113
		        || courseData.course.trackRouteTile[i]==74
		        || courseData.course.trackRouteTile[i]==114)
		{
			// Facing 0, x grows by trackSizeX. With trackSizeX of 6, x rises by 6, where a plain
			// tile facing 0 would add trackSizeY to y instead.
			if(currentCompassDirection==0) {currentTilePos.x += (courseData.trackSizeX); return;}
		}
		
		if(courseData.course.trackRouteTile[i]==17
		        || courseData.course.trackRouteTile[i]==19
		        || courseData.course.trackRouteTile[i]==72
		        || courseData.course.trackRouteTile[i]==73
		        || courseData.course.trackRouteTile[i]==113
		        || courseData.course.trackRouteTile[i]==74
		        || courseData.course.trackRouteTile[i]==114)
		{
			// No return is needed because this is the last check. Any tile id or direction still
			// unmatched here leaves currentTilePos as it was.
			if(currentCompassDirection==2) {currentTilePos.x -= (courseData.trackSizeX);}
		}
		
	}


}
