/*
 * Sets per-tile race behaviour and end-of-race achievement rewards for SelraRaGameScript. Most
 * methods read a tile id and test it against fixed id sets. The id comes from
 * gameData.currentRaceTrackOn, or for the boulder from courseData.course.trackRouteTile. From that
 * they decide whether the boulder takes a new waypoint path, which fog and skybox colours apply,
 * which music type and ambient flag are set, and which encouragement popups cycle.
 * CheckEncouragementPopup times the popups, ShowEncouragementPopup picks a group and a sequence,
 * and SetEncouragement cycles through it using state kept in uiAmazon between calls. After a race,
 * the achievement checks act only when raceSuccess is set: they increment AchievementData entries
 * by fixed index and write clothing unlocks to PlayerPrefs under per-player keys.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class SelraRaGameScript : MonoBehaviour {

    /// <summary>
    /// Moves the boulder onto the next route tile. The three counters always advance together, and
    /// boulderCurrentRaceTrackNum and boulderCurrentRaceTrackIndex wrap to 0 when they reach the
    /// route length. For example, with 12 route tiles, they go from 11 back to 0 while
    /// boulderCurrentTrackNum goes on to 12.
    /// </summary>
    void BoulderSwitchLoop() {
        boulderCurrentTrackNum++;
        boulderCurrentRaceTrackIndex++;
        boulderCurrentRaceTrackNum++;
        // Each wrap is tested on its own, so the two route counters stay equal only if they were
        // equal before the call. The index counter is the one used to read the tile id below, so
        // it must begin in range for the wrap to keep it valid.
        if (boulderCurrentRaceTrackNum >= courseData.course.trackRouteTile.Length) {
            boulderCurrentRaceTrackNum = 0;
        }
        if (boulderCurrentRaceTrackIndex >= courseData.course.trackRouteTile.Length) {
            boulderCurrentRaceTrackIndex = 0;
        }

        boulderCurrentRaceTrackOn = courseData.course.trackRouteTile [boulderCurrentRaceTrackIndex];

        // Tiles in this set give the boulder a fresh waypoint path. On any other tile the boulder
        // keeps following the waypoints it already had. An id listed more than once makes no
        // difference, since the tests are joined by ||.
        if (boulderCurrentRaceTrackOn == 23 ||
            boulderCurrentRaceTrackOn == 75 ||
            boulderCurrentRaceTrackOn == 31 ||
            boulderCurrentRaceTrackOn == 40 ||
            boulderCurrentRaceTrackOn == 41 ||
            boulderCurrentRaceTrackOn == 25 ||
            boulderCurrentRaceTrackOn == 36 ||
            boulderCurrentRaceTrackOn == 35 ||
            boulderCurrentRaceTrackOn == 85 ||
            boulderCurrentRaceTrackOn == 84 ||
            boulderCurrentRaceTrackOn == 43 ||
            boulderCurrentRaceTrackOn == 24 ||
            boulderCurrentRaceTrackOn == 108 ||
            boulderCurrentRaceTrackOn == 106 ||
            boulderCurrentRaceTrackOn == 107 ||
            boulderCurrentRaceTrackOn == 11 ||
            boulderCurrentRaceTrackOn == 0 ||

            boulderCurrentRaceTrackOn == 44 ||
            boulderCurrentRaceTrackOn == 45 ||
            boulderCurrentRaceTrackOn == 46 ||
            boulderCurrentRaceTrackOn == 47 ||
            boulderCurrentRaceTrackOn == 48 ||
            boulderCurrentRaceTrackOn == 78 ||
            boulderCurrentRaceTrackOn == 79 ||
            boulderCurrentRaceTrackOn == 80 ||
            boulderCurrentRaceTrackOn == 77 ||
            boulderCurrentRaceTrackOn == 81 ||
            boulderCurrentRaceTrackOn == 39 ||

            boulderCurrentRaceTrackOn == 76 ||
            boulderCurrentRaceTrackOn == 109 ||
            boulderCurrentRaceTrackOn == 126 ||
            boulderCurrentRaceTrackOn == 127 ||
            boulderCurrentRaceTrackOn == 82 ||
            boulderCurrentRaceTrackOn == 110 ||
            boulderCurrentRaceTrackOn == 128 ||
            boulderCurrentRaceTrackOn == 103 ||
            boulderCurrentRaceTrackOn == 129 ||

            boulderCurrentRaceTrackOn == 32 ||
            boulderCurrentRaceTrackOn == 83 ||
            boulderCurrentRaceTrackOn == 37 ||
            boulderCurrentRaceTrackOn == 104 ||
            boulderCurrentRaceTrackOn == 26 ||
            boulderCurrentRaceTrackOn == 42 ||
            boulderCurrentRaceTrackOn == 27 ||
            boulderCurrentRaceTrackOn == 38 ||
            boulderCurrentRaceTrackOn == 28 ||
            boulderCurrentRaceTrackOn == 33 ||
            boulderCurrentRaceTrackOn == 29 ||

            boulderCurrentRaceTrackOn == 86 ||
            boulderCurrentRaceTrackOn == 87 ||
            boulderCurrentRaceTrackOn == 89 ||
            boulderCurrentRaceTrackOn == 88 ||
            boulderCurrentRaceTrackOn == 17 ||
            boulderCurrentRaceTrackOn == 19 ||
            boulderCurrentRaceTrackOn == 16 ||
            boulderCurrentRaceTrackOn == 18 ||
            boulderCurrentRaceTrackOn == 28 ||
            boulderCurrentRaceTrackOn == 49 ||
            boulderCurrentRaceTrackOn == 50 ||
            boulderCurrentRaceTrackOn == 51 ||
            boulderCurrentRaceTrackOn == 52 ||
            boulderCurrentRaceTrackOn == 53 ||
            boulderCurrentRaceTrackOn == 54 ||
            boulderCurrentRaceTrackOn == 115 ||
            boulderCurrentRaceTrackOn == 122 ||
            boulderCurrentRaceTrackOn == 123 ||
            boulderCurrentRaceTrackOn == 124 ||
            boulderCurrentRaceTrackOn == 125 ||
            boulderCurrentRaceTrackOn == 55 ||
            boulderCurrentRaceTrackOn == 56 ||
            boulderCurrentRaceTrackOn == 57 ||
            boulderCurrentRaceTrackOn == 58 ||
            boulderCurrentRaceTrackOn == 59 ||
            boulderCurrentRaceTrackOn == 60 ||
            boulderCurrentRaceTrackOn == 61 ||
            boulderCurrentRaceTrackOn == 62 ||
            boulderCurrentRaceTrackOn == 116 ||
            boulderCurrentRaceTrackOn == 117 ||
            boulderCurrentRaceTrackOn == 120 ||
            boulderCurrentRaceTrackOn == 121 ||
            boulderCurrentRaceTrackOn == 63 ||
            boulderCurrentRaceTrackOn == 64 ||
            boulderCurrentRaceTrackOn == 65 ||
            boulderCurrentRaceTrackOn == 66 ||
            boulderCurrentRaceTrackOn == 67 ||
            boulderCurrentRaceTrackOn == 68 ||
            boulderCurrentRaceTrackOn == 105 ||
            boulderCurrentRaceTrackOn == 69 ||
            boulderCurrentRaceTrackOn == 70 ||
            boulderCurrentRaceTrackOn == 119 ||
            boulderCurrentRaceTrackOn == 118 ||
            boulderCurrentRaceTrackOn == 111 ||
            boulderCurrentRaceTrackOn == 71 ||
            boulderCurrentRaceTrackOn == 112 ||
            boulderCurrentRaceTrackOn == 72 ||
            boulderCurrentRaceTrackOn == 73 ||
            boulderCurrentRaceTrackOn == 113 ||
            boulderCurrentRaceTrackOn == 74 ||
            boulderCurrentRaceTrackOn == 114 ||
            boulderCurrentRaceTrackOn == 82 ||
            boulderCurrentRaceTrackOn == 110 ||
            boulderCurrentRaceTrackOn == 128 ||
            boulderCurrentRaceTrackOn == 90 ||
            boulderCurrentRaceTrackOn == 91 ||
            boulderCurrentRaceTrackOn == 92 ||
            boulderCurrentRaceTrackOn == 93 ||
            boulderCurrentRaceTrackOn == 94 ||
            boulderCurrentRaceTrackOn == 95 ||
            boulderCurrentRaceTrackOn == 96 ||
            boulderCurrentRaceTrackOn == 97 ||
            boulderCurrentRaceTrackOn == 98 ||
            boulderCurrentRaceTrackOn == 99 ||
            boulderCurrentRaceTrackOn == 100 ||
            boulderCurrentRaceTrackOn == 101 ||
            boulderCurrentRaceTrackOn == 102 ||
            boulderCurrentRaceTrackOn == 103 ||
            boulderCurrentRaceTrackOn == 129
        ) {
            // The path is taken from the WayPointsFollow on trackCurrent[1], not looked up by the
            // boulder's tile index, so it comes from whatever tile object fills that slot at this
            // moment. currentWp goes back to 0 so the boulder starts at the first point of the new
            // path rather than at a position carried over from the old one.
            boulderWayPoint.waypoints = trackCurrent [1].GetComponent<WayPointsFollow> ().waypoints;
            boulderWayPoint.currentWp = 0;
            // Tiles 103 and 129 also switch off fallingDebrisGO; nothing in this method switches
            // it back on.
            if (boulderCurrentRaceTrackOn == 103 || boulderCurrentRaceTrackOn == 129) {
                fallingDebrisGO.SetActive (false);
            }
        }
    }
        
	/// <summary>
	/// Chooses fog and skybox colouring from gameData.currentRaceTrackOn. The gold, blue and dark
	/// blue sets are tested in that order and share no ids, so at most one coloured branch applies.
	/// Each coloured branch sets a fog length of 30; the fallback uses 100 and a black skybox.
	/// </summary>
	void CheckFogSettings() {
        // GOLD
        if (
            gameData.currentRaceTrackOn == 90 || 
            gameData.currentRaceTrackOn == 99 || 
            gameData.currentRaceTrackOn == 96 || 
            gameData.currentRaceTrackOn == 97 || 
            gameData.currentRaceTrackOn == 98 || 
            gameData.currentRaceTrackOn == 91 ||
            gameData.currentRaceTrackOn == 92 ||
            gameData.currentRaceTrackOn == 93 ||
            gameData.currentRaceTrackOn == 94 ||
            gameData.currentRaceTrackOn == 95 ||
            gameData.currentRaceTrackOn == 49 || 
            gameData.currentRaceTrackOn == 50 || 
            gameData.currentRaceTrackOn == 51 || 
            gameData.currentRaceTrackOn == 52 || 
            gameData.currentRaceTrackOn == 53 || 
            gameData.currentRaceTrackOn == 54 || 
            gameData.currentRaceTrackOn == 115 || 
            gameData.currentRaceTrackOn == 122 ||
            gameData.currentRaceTrackOn == 123 ||
            gameData.currentRaceTrackOn == 124 ||
            gameData.currentRaceTrackOn == 125 ||
            gameData.currentRaceTrackOn == 69 ||
            gameData.currentRaceTrackOn == 72
        
        ) {
            // The gold fog colour and the skybox colour are the same four components in this
            // branch.
            fogTween.ChangeFogSettingTo (0.4549f, 0.219f, 0f, 1F);
            fogTween.ChangeFogLength (30f);   
            skyBoxBlack.color = new Color (0.4549f, 0.219f, 0f, 1F);
        }

        // BLUE
        else if (
            gameData.currentRaceTrackOn == 55 ||
            gameData.currentRaceTrackOn == 100 ||
            gameData.currentRaceTrackOn == 56 ||
            gameData.currentRaceTrackOn == 101 ||
            gameData.currentRaceTrackOn == 57 ||
            gameData.currentRaceTrackOn == 102 ||
            gameData.currentRaceTrackOn == 58 ||
            gameData.currentRaceTrackOn == 59 ||
            gameData.currentRaceTrackOn == 60 ||
            gameData.currentRaceTrackOn == 61 ||
            gameData.currentRaceTrackOn == 62 ||
            gameData.currentRaceTrackOn == 116 ||
            gameData.currentRaceTrackOn == 117 ||
            gameData.currentRaceTrackOn == 120 ||
            gameData.currentRaceTrackOn == 121 ||
            gameData.currentRaceTrackOn == 75 ||
            gameData.currentRaceTrackOn == 70 ||
            gameData.currentRaceTrackOn == 119 ||
            gameData.currentRaceTrackOn == 118 ||
            gameData.currentRaceTrackOn == 73 ||
            gameData.currentRaceTrackOn == 71 ||
            gameData.currentRaceTrackOn == 74
        ) {
            fogTween.ChangeFogSettingTo (0.011f, 0.247058f, 0.47058f, 1F);
            fogTween.ChangeFogLength (30f);   
            // In this branch and in the dark blue one, skyBoxBlack receives the gold colour
            // (0.4549, 0.219, 0), not the fog colour passed just above.
            skyBoxBlack.color = new Color (0.4549f, 0.219f, 0f, 1F);
        }

        // DARK BLUE
        else if (
            gameData.currentRaceTrackOn == 63 ||
            gameData.currentRaceTrackOn == 64 ||
            gameData.currentRaceTrackOn == 65 ||
            gameData.currentRaceTrackOn == 66 ||
            gameData.currentRaceTrackOn == 67 ||
            gameData.currentRaceTrackOn == 68 ||
            gameData.currentRaceTrackOn == 105 ||
            gameData.currentRaceTrackOn == 111 ||
            gameData.currentRaceTrackOn == 113 ||
            gameData.currentRaceTrackOn == 112 ||
            gameData.currentRaceTrackOn == 114
        ) {
            fogTween.ChangeFogSettingTo (0f, 0.0588f, 0.1176f, 1F);
            fogTween.ChangeFogLength (30f);   
            skyBoxBlack.color = new Color (0.4549f, 0.219f, 0f, 1F);
        }

        else {
            // Tiles 76, 109, 126 and 127 skip the fog change, so they keep whatever fog the
            // previous tile left. The skybox below is still set to black for them.
            if (
                gameData.currentRaceTrackOn != 76 &&
                gameData.currentRaceTrackOn != 109 &&
                gameData.currentRaceTrackOn != 126 &&
                gameData.currentRaceTrackOn != 127
            ) {
                fogTween.RestoreOriginalFogSetting ();
                fogTween.ChangeFogLength (100f);
            }
            skyBoxBlack.color = new Color (0F,0F,0F , 1F);
        }

	}
    /// <summary>
    /// amazonRaceMusicType becomes 1 only for the ids in the second set. The first set and every
    /// unlisted tile both give 0, so a tile in neither set acts like one in the first. For example,
    /// tile 85 gives 1 while tiles 45 and 200 both give 0.
    /// </summary>
    void CheckMusicType() {
        if (
            gameData.currentRaceTrackOn == 44 ||
            gameData.currentRaceTrackOn == 45 ||
            gameData.currentRaceTrackOn == 46 ||
            gameData.currentRaceTrackOn == 47 ||
            gameData.currentRaceTrackOn == 48 ||
            gameData.currentRaceTrackOn == 78 ||
            gameData.currentRaceTrackOn == 79 ||
            gameData.currentRaceTrackOn == 80 ||
            gameData.currentRaceTrackOn == 77 ||
            gameData.currentRaceTrackOn == 81
        ) {
            amazonRaceMusicType = 0;
        }
        else if (
            gameData.currentRaceTrackOn == 36 ||
            gameData.currentRaceTrackOn == 85 ||
            gameData.currentRaceTrackOn == 43 ||
            gameData.currentRaceTrackOn == 25 ||
            gameData.currentRaceTrackOn == 35 ||
            gameData.currentRaceTrackOn == 84 ||
            gameData.currentRaceTrackOn == 32 ||
            gameData.currentRaceTrackOn == 83 ||
            gameData.currentRaceTrackOn == 30 ||
            gameData.currentRaceTrackOn == 22 ||
            gameData.currentRaceTrackOn == 96 ||
            gameData.currentRaceTrackOn == 97 ||
            gameData.currentRaceTrackOn == 98 ||
            gameData.currentRaceTrackOn == 99 ||
            gameData.currentRaceTrackOn == 76 ||
            gameData.currentRaceTrackOn == 109 ||
            gameData.currentRaceTrackOn == 126 ||
            gameData.currentRaceTrackOn == 127
        ) {
            amazonRaceMusicType = 1;
        }
        else {
            amazonRaceMusicType = 0;
        }
    }

    /// <summary>
    /// Adds frame time to uiAmazon.elapsedTimePopup while raceStatus is still below RACE_OVER and
    /// time has not run out. Since it adds Time.deltaTime, the timer only advances in frames where
    /// this method is called, and it stops counting once either condition fails.
    /// </summary>
    void CheckEncouragementPopup() {
        if (gameData.raceStatus < GameData.RACE_OVER && isOutOfTime == false) {
            uiAmazon.elapsedTimePopup += Time.deltaTime;
            if (uiAmazon.elapsedTimePopup >= ENCOURAGEMENT_POPUP_DELAY) {
                uiAmazon.elapsedTimePopup = 0;
                // The timer has already been reset, so when a positive crushedByBoulderState
                // suppresses the popup, the next attempt is a full ENCOURAGEMENT_POPUP_DELAY away.
                if (airborneState.crushedByBoulderState <= 0) {
                    ShowEncouragementPopup ();
                }
            }
        }

    }


    /// <summary>
    /// Chooses a popup group number and sequence for the current tile and hands them to
    /// SetEncouragement. On any tile that reaches the default branch, a chase overrides the tile
    /// and uses group 1. Otherwise most tiles map to their own group from 2 to 31, while many later
    /// tiles share group 32, each with its own two-entry sequence.
    /// </summary>
    void ShowEncouragementPopup() {
        switch (gameData.currentRaceTrackOn) {
            // AVOID
            case 66:
            case 67:
            case 69:
            case 70:
            case 72:
            case 73:
            case 52:
            case 55:
            case 57:
            case 59:
            case 10:
            case 11:
            case 18:
            case 19:
            case 40:
            case 41:
            case 87:
            case 89:
            case 100:
            case 102:
            case 111:
            case 113:
            case 118:
            case 119:
            case 27:
            case 62:
            case 81:
            case 95:
            break;
            default:
                if (athleteAnim.isBeingChased == true) {
                    // Group 1 cycles 3, 5, 3, 6 over successive calls for as long as the chase
                    // lasts. When the chase ends, the group changes and the tile's own sequence
                    // restarts at its first entry.
                    int[] myArray = new int[] { 3, 5, 3, 6 }; //4 popups
                    SetEncouragement (1, myArray);
                } else {
                    switch (gameData.currentRaceTrackOn) {
                        
                        case 0:
                            int[] myArray = new int[] { 5, 4 }; //2 popups
                            SetEncouragement (2, myArray);
                            break;
                        case 16:
                            int[] myArray2 = new int[] { 4, 1 }; //2 popups
                            SetEncouragement (3, myArray2);
                            break;
                        case 17:
                            int[] myArray3 = new int[] { 5, 7 }; //2 popups
                            SetEncouragement (4, myArray3);
                            break;
                        case 22:
                            int[] myArray4 = new int[] { 1, 7 }; //2 popups
                            SetEncouragement (5, myArray4);
                            break;
                        case 23:
                            int[] myArray5 = new int[] { 1, 1 }; //2 popups
                            SetEncouragement (6, myArray5);
                            break;
                        case 24:
                        case 106:
                        case 107:
                        case 108:
                            int[] myArray6 = new int[] { 3, 7 }; //2 popups
                            SetEncouragement (7, myArray6);
                            break;
                        case 25:
                            int[] myArray7 = new int[] { 9, 1 }; //2 popups
                            SetEncouragement (8, myArray7);
                            break;
                        case 26:
                            int[] myArray8 = new int[] { 1, 4 }; //2 popups
                            SetEncouragement (9, myArray8);
                            break;
                        case 28:
                            // Tile 28 uses a three-entry sequence, cycling 4, 1, 0 before
                            // repeating.
                            int[] myArray9 = new int[] { 4, 1, 0 }; //3 popups
                            SetEncouragement (10, myArray9);
                            break;
                        case 29:
                            int[] myArray10 = new int[] { 7, 8 }; //2 popups
                            SetEncouragement (11, myArray10);
                            break;
                        case 30:
                            int[] myArray11 = new int[] { 1, 7 }; //2 popups
                            SetEncouragement (12, myArray11);
                            break;
                        case 31:
                            int[] myArray12 = new int[] { 3, 0 }; //2 popups
                            SetEncouragement (13, myArray12);
                            break;
                        case 32:
                        case 83:
                            int[] myArray13 = new int[] { 1, 7 }; //2 popups
                            SetEncouragement (14, myArray13);
                            break;
                        case 33:
                            int[] myArray14 = new int[] { 1, 4, 7 }; //3 popups
                            SetEncouragement (15, myArray14);
                            break;
                        case 35:
                        case 84:
                            int[] myArray15 = new int[] { 1, 7 }; //2 popups
                            SetEncouragement (16, myArray15);
                            break;
                        case 36:
                        case 85:
                            int[] myArray16 = new int[] { 9, 1 }; //2 popups
                            SetEncouragement (17, myArray16);
                            break;
                        case 37:
                        case 104:
                            int[] myArray17 = new int[] { 3, 3 }; //2 popups
                            SetEncouragement (18, myArray17);
                            break;
                        case 38:
                            int[] myArray18 = new int[] { 3, 7 }; //2 popups
                            SetEncouragement (19, myArray18);
                            break;
                        case 39:
                            int[] myArray19 = new int[] { 1, 4 }; //2 popups
                            SetEncouragement (20, myArray19);
                            break;
                        case 42:
                            int[] myArray20 = new int[] { 5, 4 }; //2 popups
                            SetEncouragement (21, myArray20);
                            break;
                        case 43:
                            int[] myArray21 = new int[] { 0, 0 }; //2 popups
                            SetEncouragement (22, myArray21);
                            break;
                        case 44:
                        case 45: 
                        case 46: 
                        case 47: 
                        case 48: 
                        case 77:
                        case 78: 
                        case 79:
                        case 80:
                        case 81:
                            int[] myArray22 = new int[] { 8, 7 }; //2 popups
                            SetEncouragement (23, myArray22);
                            break;
                        case 76:
                        case 126:
                            // On these two tiles popups play only while liftingDoorState is
                            // between 1 and 11 inclusive. Outside that range nothing is shown and
                            // the rotation index is not advanced.
                            if (liftingDoorState >= 1 && liftingDoorState <= 11) {
                                int[] myArray23 = new int[] { 2, 1, 2, 7 }; //4 popups
                                SetEncouragement (24, myArray23);
                            }
                            break;
                        case 82:
                        case 103:
                        case 110:
                        case 128:
                        case 129:
                            int[] myArray24 = new int[] { 8, 8 }; //2 popups
                            SetEncouragement (25, myArray24);
                            break;
                        case 86:
                            int[] myArray25 = new int[] { 7, 8 }; //2 popups
                            SetEncouragement (26, myArray25);
                            break;
                        case 88:
                            int[] myArray26 = new int[] { 8, 8 }; //2 popups
                            SetEncouragement (27, myArray26);
                            break;
                        
                        case 90:
                            int[] myArray27 = new int[] { 5, 6 }; //2 popups
                            SetEncouragement (28, myArray27);
                            break;
                        case 91:
                        case 96:
                        case 97:
                        case 98:
                        case 99:
                            int[] myArray28 = new int[] { 3, 3 }; //2 popups
                            SetEncouragement (29, myArray28);
                            break;
                        case 92:
                            int[] myArray29 = new int[] { 5, 5 }; //2 popups
                            SetEncouragement (30, myArray29);
                            break;
                        case 93:
                            // Tile 93 plays 10, 1, 10, 4 over four successive calls and then
                            // starts again at 10.
                            int[] myArray30 = new int[] { 10, 1, 10, 4 }; //4 popups
                            SetEncouragement (31, myArray30);
                            break;
                        // Every case from here passes group 32. SetEncouragement resets its index
                        // only when the group changes, so moving between two group-32 tiles
                        // continues the count instead of restarting. After one popup on tile 50
                        // the index is 1, so the first popup on tile 63 is its second entry, 1.
                        case 50:
                        case 94:
                            int[] myArray31 = new int[] { 4,4 }; //2 popups
                            SetEncouragement (32, myArray31);
                            break;
                        case 49:
                        case 58:
                            int[] myArray32 = new int[] { 1,1 }; //2 popups
                            SetEncouragement (32, myArray32);
                            break;
                        case 51:
                            int[] myArray33 = new int[] { 5,5 }; //2 popups
                            SetEncouragement (32, myArray33);
                            break;
                        case 53:
                            int[] myArray34 = new int[] { 3,7 }; //2 popups
                            SetEncouragement (32, myArray34);
                            break;
                        case 54:
                        case 60:
                        case 115:
                        case 122:
                        case 123:
                        case 124:
                        case 125:
                            int[] myArray35 = new int[] { 3,0 }; //2 popups
                            SetEncouragement (32, myArray35);
                            break;
                        case 56:
                        case 101:
                            int[] myArray36 = new int[] { 4,4 }; //2 popups
                            SetEncouragement (32, myArray36);
                            break;
                        case 61:
                        case 62:
                        case 105:
                        case 116:
                        case 117:
                        case 120:
                        case 121:
                            int[] myArray37 = new int[] { 8,8 }; //2 popups
                            SetEncouragement (32, myArray37);
                            break;
                        case 63:
                            int[] myArray38 = new int[] { 1,1 }; //2 popups
                            SetEncouragement (32, myArray38);
                            break;
                        case 64:
                            int[] myArray39 = new int[] { 4,4 }; //2 popups
                            SetEncouragement (32, myArray39);
                            break;
                        case 65:
                            int[] myArray40 = new int[] { 5,5 }; //2 popups
                            SetEncouragement (32, myArray40);
                            break;
                        case 68:
                            int[] myArray41 = new int[] { 7,7 }; //2 popups
                            SetEncouragement (32, myArray41);
                            break;
                        case 71:
                        case 75:
                        case 112:
                            int[] myArray42 = new int[] { 3,0 }; //2 popups
                            SetEncouragement (32, myArray42);
                            break;
                        case 74:
                        case 114:
                            int[] myArray43 = new int[] { 3,7 }; //2 popups
                            SetEncouragement (32, myArray43);
                            break;
                        // A tile with no entry only logs a message and leaves the rotation state
                        // untouched.
                        default:
                            print ("No Encourage Popups for this tile");
                            break;

                    }

                }
            break;
        }
    }

    /// <summary>
    /// Plays one entry of popups per call and steps through the array in turn. A type that differs
    /// from the previous call's restarts at entry 0. Example: type 7 with {3, 7} after another
    /// group resets the index to 0, plays 3, and the index becomes 1. The next call plays 7 and the
    /// index reaches 2, which wraps to 0. The third call plays 3 again.
    /// </summary>
    void SetEncouragement(int type, int[] popups) {
        uiAmazon.groupingEncouragementPopup = type;
        if (uiAmazon.lastEncouragementPopup !=  uiAmazon.groupingEncouragementPopup) {
            uiAmazon.indexEncouragementPopup = 0;
        }
        // The loop works as a bounds-checked read: it plays popups[index] only when the index lies
        // inside the array. An empty array plays nothing, and its index still wraps back to 0
        // below.
        for (int i = 0; i < popups.Length; i++) {
            if (uiAmazon.indexEncouragementPopup == i) {
                uiAmazon.PlayEncouragementPopup (popups[i]);
            }
        }
        uiAmazon.indexEncouragementPopup++;
        if (uiAmazon.indexEncouragementPopup >= popups.Length) {
            uiAmazon.indexEncouragementPopup = 0;
        }
        // Recording the group here is what lets the next call tell whether the group has changed.
        uiAmazon.lastEncouragementPopup = uiAmazon.groupingEncouragementPopup;
    }




    /// <summary>
    /// Sets sFX.isAmbient from the current tile. It is true only for ids in the second set. The
    /// first set and every other tile give false.
    /// </summary>
    void CheckForAmbientMusic() {
        if (
            gameData.currentRaceTrackOn == 29 ||
            gameData.currentRaceTrackOn == 86 ||
            gameData.currentRaceTrackOn == 87 ||
            gameData.currentRaceTrackOn == 89 ||
            gameData.currentRaceTrackOn == 88
        ) {
            sFX.isAmbient = false;
        } else if (
            gameData.currentRaceTrackOn == 23 || 
            gameData.currentRaceTrackOn == 0 || 
            gameData.currentRaceTrackOn == 28 || 
            gameData.currentRaceTrackOn == 39 || 

            gameData.currentRaceTrackOn == 31 || 
            gameData.currentRaceTrackOn == 24 || 
            gameData.currentRaceTrackOn == 108 || 
            gameData.currentRaceTrackOn == 106 || 
            gameData.currentRaceTrackOn == 107 || 
            gameData.currentRaceTrackOn == 26 || 
            gameData.currentRaceTrackOn == 42 || 
            gameData.currentRaceTrackOn == 27 || 
            gameData.currentRaceTrackOn == 38 || 
            gameData.currentRaceTrackOn == 17 || 
            gameData.currentRaceTrackOn == 19 || 
            gameData.currentRaceTrackOn == 16 || 
            gameData.currentRaceTrackOn == 18 
        ) {
            sFX.isAmbient = true;
            // On the ambient tiles a chase overrides the flag set just above, so being chased
            // always turns ambient off here.
            if (athleteAnim.isBeingChased == true) {
                sFX.isAmbient = false;
            }
        } else {
            sFX.isAmbient = false;
        }
    }

    /// <summary>
    /// Runs the story-mode end-of-level rewards only when raceSuccess is set; a failed race changes
    /// no achievement or PlayerPrefs value.
    /// </summary>
    void StoryModeLevelEndAchievementCheck() {
        if (raceSuccess) {
            AmazonAdventureCompleteAchievement();
            UnlockCollectedTotemAchievement();
        }   
    }

    /// <summary>
    /// Acts only on course level 16. Achievements 50 to 53 are each incremented once per successful
    /// completion. The clothing unlock runs only while achievement 50 still reads 0, which makes it
    /// a first-completion reward.
    /// </summary>
    void AmazonAdventureCompleteAchievement() {
        // Add to Amazon Adventure Complete Achievements
        if (gameData.currentCourseLevel == 16) {
            AchievementData achievement50 = achievementManager.achievements[50];
            AchievementData achievement51 = achievementManager.achievements[51];
            AchievementData achievement52 = achievementManager.achievements[52];
            AchievementData achievement53 = achievementManager.achievements[53];
            // If Achievement AmazonAdventureComplete is at 0 unlock some clothing
            if(achievement50.achievementValue == 0) {
                int currentPlayer =  PlayerProfiles.GetCurrentPlayer();
                // Keys are built per player profile, so for player 2 this gives player2_SHOES_5.
                // Each of the six listed items is set to 0 for that player only.
                string playerKey = "player" + currentPlayer + "_SHOES_5";
                PlayerPrefs.SetInt(playerKey, 0); // 0 = UNLOCKED / 1 = LOCKED
                playerKey = "player" + currentPlayer + "_SHOES_6";
                PlayerPrefs.SetInt(playerKey, 0); // 0 = UNLOCKED / 1 = LOCKED
                playerKey = "player" + currentPlayer + "_BOTTOMS_6";
                PlayerPrefs.SetInt(playerKey, 0); // 0 = UNLOCKED / 1 = LOCKED
                playerKey = "player" + currentPlayer + "_TOPS_9";
                PlayerPrefs.SetInt(playerKey, 0); // 0 = UNLOCKED / 1 = LOCKED
                playerKey = "player" + currentPlayer + "_HATS_1";
                PlayerPrefs.SetInt(playerKey, 0); // 0 = UNLOCKED / 1 = LOCKED
                playerKey = "player" + currentPlayer + "_HATS_2";
                PlayerPrefs.SetInt(playerKey, 0); // 0 = UNLOCKED / 1 = LOCKED
            }
            // All four increments happen on every level-16 success, whether or not clothing was
            // unlocked on this call.
            achievement50.IncrementAchievementValue();
            achievement51.IncrementAchievementValue();
            achievement52.IncrementAchievementValue();
            achievement53.IncrementAchievementValue();
        }
    }

    /// <summary>
    /// On success, achievements 41 to 44 are incremented for course levels 9 to 13 and 16, and
    /// achievements 45 to 49 for every level. A failed race changes nothing.
    /// </summary>
    void GenericLevelEndAchievementCheck() {
        if (raceSuccess) {
            // Add to Life 4 Trees Achievements
            if (
                gameData.currentCourseLevel == 9 || 
                gameData.currentCourseLevel == 13 || 
                gameData.currentCourseLevel == 10 ||
                gameData.currentCourseLevel == 11 ||
                gameData.currentCourseLevel == 12 ||
                gameData.currentCourseLevel == 16
            ) {
                AchievementData achievement41 = achievementManager.achievements[41];
                AchievementData achievement42 = achievementManager.achievements[42];
                AchievementData achievement43 = achievementManager.achievements[43];
                AchievementData achievement44 = achievementManager.achievements[44];
                achievement41.IncrementAchievementValue();
                achievement42.IncrementAchievementValue();
                achievement43.IncrementAchievementValue();
                achievement44.IncrementAchievementValue();
            }
            // Add to All Tile Set Achievements
            AchievementData achievement45 = achievementManager.achievements[45];
            AchievementData achievement46 = achievementManager.achievements[46];
            AchievementData achievement47 = achievementManager.achievements[47];
            AchievementData achievement48 = achievementManager.achievements[48];
            AchievementData achievement49 = achievementManager.achievements[49];
            achievement45.IncrementAchievementValue();
            achievement46.IncrementAchievementValue();
            achievement47.IncrementAchievementValue();
            achievement48.IncrementAchievementValue();
            achievement49.IncrementAchievementValue();
        }
    }

    /// <summary>
    /// Rewards the current level's totem once. GetProperTotemId turns the level into a totem id,
    /// and achievementManager maps that id to an achievement index, where -1 means there is none
    /// and nothing happens.
    /// </summary>
    void UnlockCollectedTotemAchievement() {
        int achievementIndex = achievementManager.GetCollectedTotemAchievementIndex(GetProperTotemId());
        if (achievementIndex != -1) {
            AchievementData totemAchievement = achievementManager.achievements[achievementIndex];
            // Only while the totem achievement still reads 0 is it incremented, together with
            // achievement 94. Replaying a won level therefore adds nothing to either.
            if (totemAchievement.achievementValue == 0) {
                totemAchievement.IncrementAchievementValue();
                achievementManager.achievements[94].IncrementAchievementValue(); // Increment 'Collect all the Finalist trophies' Achievement
                // Levels 10, 11 and 12 each unlock one clothing item for the current player, tied
                // to that first collection; other levels unlock nothing here.
                if (gameData.currentCourseLevel == 10) {
                    int currentPlayer =  PlayerProfiles.GetCurrentPlayer();
                    string playerKey = "player" + currentPlayer + "_SHOES_7";
                    PlayerPrefs.SetInt(playerKey, 0); // 0 = UNLOCKED / 1 = LOCKED
                } else if (gameData.currentCourseLevel == 11) {
                    int currentPlayer =  PlayerProfiles.GetCurrentPlayer();
                    string playerKey = "player" + currentPlayer + "_HATS_3";
                    PlayerPrefs.SetInt(playerKey, 0); // 0 = UNLOCKED / 1 = LOCKED
                } else if (gameData.currentCourseLevel == 12) {
                    int currentPlayer =  PlayerProfiles.GetCurrentPlayer();
                    string playerKey = "player" + currentPlayer + "_BOTTOMS_7";
                    PlayerPrefs.SetInt(playerKey, 0); // 0 = UNLOCKED / 1 = LOCKED
                }
            }
        }
    }

    /// <summary>
    /// Maps course level to totem id. Levels 1 to 9 give 0 to 8, levels 13 to 15 give 9 to 11,
    /// levels 10 to 12 give 12 to 14, and level 16 gives 15. For example, level 13 returns 9 and
    /// level 10 returns 12. Any other level falls through with id 0, the same value as level 1.
    /// </summary>
    int GetProperTotemId() {
        int id = 0;
        switch (gameData.currentCourseLevel) {
        case 1:
            id = 0;
            break;
        case 2:
            id = 1;
            break;
        case 3:
            id = 2;
            break;
        case 4:
            id = 3;
            break;
        case 5:
            id = 4;
            break;
        case 6:
            id = 5;
            break;
        case 7:
            id = 6;
            break;
        case 8:
            id = 7;
            break;
        case 9:
            id = 8;
            break;
        case 13:
            id = 9;
            break;
        case 14:
            id = 10;
            break;
        case 15:
            id = 11;
            break;
        case 10:
            id = 12;
            break;
        case 11:
            id = 13;
            break;
        case 12:
            id = 14;
            break;
        case 16:
            id = 15;
            break;
        default:
            break;
        }
        return id;
    }

}
