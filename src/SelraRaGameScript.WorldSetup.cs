/*
 * Sets up the Amazon course world and hands control back to the race after cutscenes. Each
 * cutscene ending enables exactly one chaser (queen bee, boulder or falling debris), sets the
 * matching isUsing flag and switches to the backward-facing camera. InitWorldALL builds the whole
 * route by walking a shared placement cursor (currentTilePos, currentAltitude,
 * currentCompassDirection) through courseData.course.trackRouteTile, with one tile per entry. For
 * each tile, AdjustCurrentTilePosition first nudges the cursor, the prefab is placed, and then
 * AddToCurrentTilePosition, the altitude table and CalculateDirection advance the cursor for the
 * next tile. Headings are 0 to 3 (N, E, S, W) and become a yaw of heading times 90 degrees.
 */
using UnityEngine;

public partial class SelraRaGameScript : MonoBehaviour
{
    ///////////////////////////////////
    // AUTOMATIC Methods
    ///////////////////////////////////

    private void EndOfCutSceneGoQueenBee()
    {
        // Clearing isCutScene and setting isAutoTrigger first hands control back to the race, and
        // the pause button is shown again. The rest of the method repeats the boulder ending with
        // the queen bee as the chaser.
        gameData.isCutScene = false;
        isAutoTrigger = true;
        uiAmazon.pauseButtonGO.SetActive(true);
        // ready to play again after cutscene
        playerRMC.airborneState.isObstacleUnder = false;
        // All three airborne obstacle flags are cleared, so the chase starts with no under, over
        // or jump state carried over from before the cutscene.
        playerRMC.airborneState.isObstacleOver = false;
        playerRMC.airborneState.isObstacleJump = false;
        // The course level is reapplied from gameData.currentCourseLevel, the same value
        // InitWorldALL uses.
        courseData.course.SetLevel(gameData.currentCourseLevel);
        athleteAnim.athleteAnim.Play("Pre Start Loop");
        uiAmazon.BringOnFeet();
        uiAmazon.BringOnLR();
        uiAmazon.BringOffClapperboard();
        ToggleRaceUI(true);
        athleteAnim.isBeingChased = true;
        // Random.Range with int arguments excludes the upper bound, so chaseAnimCount is 1, 2 or
        // 3.
        athleteAnim.chaseAnimCount = Random.Range(1, 4);
        // Only the queen bee is enabled here. The boulder and debris objects are left as they are,
        // and InitWorldALL is what disables all three.
        queenBeeGO.SetActive(true);
        amazonRaceStatus = 1;                       // 1 = chamberZiggyBoulder
        isUsingBoulder = false;
        isUsingFallingDebris = false;
        // Exactly one of the three isUsing flags is true after any of the chase-start endings.
        isUsingQueenBee = true;
        cameraCutScene.SetActive(false);
        cameraLookForward.SetActive(false);
        // The look-forward camera is turned off and the look-back camera on, so the player sees
        // the chaser behind.
        cameraLookBack.SetActive(true);
    }

    /// <summary>
    /// Boulder variant of the cutscene ending: identical steps to the queen-bee ending, except that
    /// the boulder becomes the chaser.
    /// </summary>
    private void EndOfCutSceneGo()
    {
        gameData.isCutScene = false;
        isAutoTrigger = true;
        uiAmazon.pauseButtonGO.SetActive(true);
        // ready to play again after cutscene
        playerRMC.airborneState.isObstacleUnder = false;
        playerRMC.airborneState.isObstacleOver = false;
        playerRMC.airborneState.isObstacleJump = false;
        courseData.course.SetLevel(gameData.currentCourseLevel);
        athleteAnim.athleteAnim.Play("Pre Start Loop");
        uiAmazon.BringOnFeet();
        uiAmazon.BringOnLR();
        uiAmazon.BringOffClapperboard();
        ToggleRaceUI(true);
        athleteAnim.isBeingChased = true;
        athleteAnim.chaseAnimCount = Random.Range(1, 4);
        // The rolling sound is stopped before the boulder object is enabled.
        sFX.StopBoulderRolling();
        boulderGO.SetActive(true);
        amazonRaceStatus = 1;                       // 1 = chamberZiggyBoulder
        isUsingBoulder = true;
        isUsingFallingDebris = false;
        isUsingQueenBee = false;
        cameraCutScene.SetActive(false);
        cameraLookForward.SetActive(false);
        cameraLookBack.SetActive(true);
    }

    /// <summary>
    /// Falling-debris variant of the cutscene ending. It enables fallingDebrisGO, sets
    /// isUsingFallingDebris, and also stops the boulder rolling sound.
    /// </summary>
    private void EndOfCutSceneGoChamber()
    {
        gameData.isCutScene = false;
        isAutoTrigger = true;
        uiAmazon.pauseButtonGO.SetActive(true);
        // ready to play again after cutscene
        courseData.course.SetLevel(gameData.currentCourseLevel);
        uiAmazon.BringOnFeet();
        uiAmazon.BringOnLR();
        uiAmazon.BringOffClapperboard();
        ToggleRaceUI(true);
        athleteAnim.isBeingChased = true;
        athleteAnim.chaseAnimCount = Random.Range(1, 4);
        // StopBoulderRolling runs here as well, even though the boulder is not the chaser in this
        // ending.
        sFX.StopBoulderRolling();
        fallingDebrisGO.SetActive(true);
        // The chamber ending skips the airborne reset and the Pre Start Loop animation that the
        // other endings run.
        amazonRaceStatus = 1;
        isUsingBoulder = false;
        isUsingFallingDebris = true;
        isUsingQueenBee = false;
        cameraCutScene.SetActive(false);
        cameraLookForward.SetActive(false);
        cameraLookBack.SetActive(true);
    }

    /// <summary>
    /// Ends the totem-collection cutscene without starting a chase. isAutoTrigger and the pause
    /// button are left untouched, and the clapperboard and letterbox bars are hidden directly
    /// instead of through BringOffClapperboard.
    /// </summary>
    private void EndOfCutSceneCollectTotem()
    {
        gameData.isCutScene = false;
        uiAmazon.clapperboardGO.SetActive(false);
        uiAmazon.letterboxTopGO.SetActive(false);
        uiAmazon.letterboxBotGO.SetActive(false);
        // Setting fadeOutShamenState to 1 starts the next step of the totem sequence, which is
        // read elsewhere by gameData users.
        gameData.fadeOutShamenState = 1;
    }

    /// <summary>
    /// Membership test over a fixed set of tile ids. The set is 49 to 76, 90 to 102, 105, 109 and
    /// 111 to 127; any other id returns false, for example 103 is false and 105 is true.
    /// InitWorldALL uses it to keep rain off these tiles.
    /// </summary>
    bool IsTempleTileType(int tileType)
    {
        if (tileType == 49 || tileType == 50 ||
                 tileType == 51 || tileType == 52 ||
                 tileType == 53 || tileType == 54 ||
                 tileType == 115 || tileType == 122 ||
                 tileType == 123 || tileType == 124 ||
                 tileType == 125 || tileType == 55 ||
                 tileType == 56 || tileType == 57 ||
                 tileType == 58 || tileType == 59 ||
                 tileType == 60 || tileType == 61 ||
                 tileType == 62 || tileType == 116 ||
                 tileType == 117 || tileType == 120 ||
                 tileType == 121 || tileType == 63 ||
                 tileType == 64 || tileType == 65 ||
                 tileType == 66 || tileType == 67 ||
                 tileType == 68 || tileType == 105 ||
                 tileType == 69 || tileType == 70 ||
                 tileType == 119 || tileType == 118 ||
                 tileType == 111 || tileType == 71 ||
                 tileType == 112 || tileType == 72 ||
                 tileType == 73 || tileType == 113 ||
                 tileType == 74 || tileType == 114 ||
                 tileType == 75 || tileType == 90 ||
                 tileType == 91 || tileType == 92 ||
                 tileType == 93 || tileType == 94 ||
                 tileType == 95 || tileType == 96 ||
                 tileType == 97 || tileType == 98 ||
                 tileType == 99 || tileType == 100 ||
                 tileType == 101 || tileType == 102 ||
                 tileType == 76 || tileType == 109 ||
                 tileType == 126 || tileType == 127)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Turns currentRaceCompassDirection by one quarter step for turn tiles. Ids in the first list
    /// decrement it (N to W, counter-clockwise) and ids in the second list increment it (N to E,
    /// clockwise). Any other id leaves it unchanged. The wrap only handles one step, so the value
    /// must already be in 0 to 3: 0 becomes 3, and 3 becomes 4, which is then reset to 0.
    /// </summary>
    private void CalculateCurrentDirection(int tileId)
    {
        if (tileId == 16 || tileId == 18 || tileId == 69 || tileId == 70 || tileId == 119 || tileId == 118 || tileId == 111 || tileId == 71 || tileId == 112)     // 0 = N, 1 = E, 2 = S, 3 = W
        {
            currentRaceCompassDirection -= 1;

            if (currentRaceCompassDirection < 0)
            {
                currentRaceCompassDirection = 3;
            }
        }
        else if (tileId == 17 || tileId == 19 || tileId == 72 || tileId == 73 || tileId == 113 || tileId == 74 || tileId == 114)                               // 0 = N, 1 = E, 2 = S, 3 = W
        {
            currentRaceCompassDirection += 1;

            if (currentRaceCompassDirection == 4)
            {
                currentRaceCompassDirection = 0;
            }
        }
    }

    /// <summary>
    /// Same tile lists and wrap rule as CalculateCurrentDirection, but applied to
    /// currentCompassDirection, the heading that InitWorldALL and AdjustCurrentTilePosition use to
    /// place tiles.
    /// </summary>
    private void CalculateDirection(int tileId)
    {
        // directional CW/CCW array testing
        if (tileId == 16 || tileId == 18 || tileId == 69 || tileId == 70 || tileId == 119 || tileId == 118 || tileId == 111 || tileId == 71 || tileId == 112)     // 0 = N, 1 = E, 2 = S, 3 = W
        {
            currentCompassDirection -= 1;

            if (currentCompassDirection < 0)
            {
                currentCompassDirection = 3;
            }
        }
        else if (tileId == 17 || tileId == 19 || tileId == 72 || tileId == 73 || tileId == 113 || tileId == 74 || tileId == 114)                               // 0 = N, 1 = E, 2 = S, 3 = W
        {
            currentCompassDirection += 1;

            if (currentCompassDirection == 4)
            {
                currentCompassDirection = 0;
            }
        }
    }

    /// <summary>
    /// Resets race state and rebuilds every tile of the current course. The method must run before
    /// play, because it fills trackLoopsALL and trackCurrent and sets the track counters that the
    /// race code reads.
    /// </summary>
    private void InitWorldALL()
    {
        // isAutoTrigger and isCutScene are both cleared, unlike in the cutscene endings, which set
        // isAutoTrigger back to true.
        isAutoTrigger = false;
        gameData.isCutScene = false;
        courseData.course.SetLevel(gameData.currentCourseLevel);
        print("=>InitWorld: gameData.currentCourseLevel = " + gameData.currentCourseLevel);
        athleteAnim.athleteAnim.Play("Pre Start Loop");
        athleteAnim.isBeingChased = false;
        uiAmazon.BringOnFeet();
        uiAmazon.BringOnLR();
        // All three chasers and their six dedicated cameras are disabled, so no chaser is active
        // until a cutscene ending enables one.
        queenBeeGO.SetActive(false);
        fallingDebrisGO.SetActive(false);
        boulderGO.SetActive(false);
        fallingDebrisCameraLookBack.SetActive(false);
        fallingDebrisCameraLookForward.SetActive(false);
        boulderCameraLookBack.SetActive(false);
        boulderCameraLookForward.SetActive(false);
        queenBeeCameraLookBack.SetActive(false);
        queenBeeCameraLookForward.SetActive(false);
        isUsingBoulder = false;
        isUsingFallingDebris = false;
        isUsingQueenBee = false;
        cameraCutScene.SetActive(false);
        cameraLookForward.SetActive(true);
        cameraLookBack.SetActive(false);
        // Both headings start at 1 (east), so the first tile is placed with a yaw of 90 degrees.
        currentCompassDirection = 1;

        currentRaceCompassDirection = 1;

        // trackLoopsALL has one slot per route entry and is replaced on every call. An empty route
        // gives an empty array, and the indexing after the loop then fails.
        trackLoopsALL = new GameObject[courseData.course.trackRouteTile.Length];

        for (int i = 0; i < courseData.course.trackRouteTile.Length; ++i)
        {
            // All four counters track i during the build, because the altitude lookup below
            // indexes the route with currentRaceTrackNum.
            currentTrackNum = i;
            currentRaceTrackNum = i;            // weirdo problem
            boulderCurrentTrackNum = i;
            boulderCurrentRaceTrackNum = i;     // weirdo problem
            // The cursor is nudged before the tile is instantiated, so size-specific offsets apply
            // on the tile's entry side.
            AdjustCurrentTilePosition(currentTrackNum);

            // The prefab name comes from tilePrefab.tilePrefabName indexed by tile id. The
            // cursor's y becomes world z, altitude becomes world y, and yaw is heading times 90,
            // so heading 2 gives a yaw of 180.
            trackLoopsALL[i] = Instantiate(Resources.Load("Prefabs/Amazon Tiles/" + tilePrefab.tilePrefabName[courseData.course.trackRouteTile[i]]),
                new Vector3(currentTilePos.x, currentAltitude, currentTilePos.y), Quaternion.Euler(0, currentCompassDirection * 90, 0)) as GameObject;
            // The flag is tested before this tile can set it, so the finish tile keeps its coins
            // and every later tile has its coins hidden. The flag is not reset in this method.
            if (finishLineTileReached)
            {
                GameObject[] tileCoins = trackLoopsALL[i].GetComponent<CoinTileStore>().coinTileGO;

                foreach (GameObject go in tileCoins)
                {
                    go.SetActive(false);
                }
            }

            // Ids 11, 103 and 129 are treated as finish tiles.
            if (courseData.course.trackRouteTile[i] == 11 || courseData.course.trackRouteTile[i] == 103 || courseData.course.trackRouteTile[i] == 129)          // finish line illegal spot
            {
                finishLineTileReached = true;
            }
            // Only the first five tiles (0 to 4) start active and are copied into trackCurrent;
            // every later tile is created inactive.
            if (i >= 0 && i <= 4)
            {
                trackLoopsALL[i].SetActive(true);
                trackCurrent[i] = trackLoopsALL[i];
            }
            else
            {
                trackLoopsALL[i].SetActive(false);
            }
            // A tile with id 99 supplies the trophy parent, player reposition point and plinth
            // animator through its TrophyCollectChaber component. If the route holds several such
            // tiles, the last one wins.
            if (courseData.course.trackRouteTile[i] == 99)
            {
                totemTileParentGO = trackLoopsALL[i].GetComponent<TrophyCollectChaber>().trophyTileParent;
                chamberPlayerReposGO = trackLoopsALL[i].GetComponent<TrophyCollectChaber>().playerPosTrophyRun;
                plinthAnim = trackLoopsALL[i].GetComponent<TrophyCollectChaber>().plinthAnim;
                totemID = GetProperTotemId();
                // The totem is spawned at the parent's world position, then parented and scaled by
                // 50 in local space. SetItemVisible then shows the item chosen by
                // GetProperTotemId.
                totemTileCurrentGO = Instantiate(totemsGO, new Vector3(totemTileParentGO.transform.position.x,
                                 totemTileParentGO.transform.position.y, totemTileParentGO.transform.position.z), Quaternion.Euler(0, 0, 0));
                totemTileCurrentGO.transform.parent = totemTileParentGO.transform;
                totemTileCurrentGO.transform.localScale = new Vector3(50, 50, 50);
                SetCollectable itemVisibilityScript = totemTileCurrentGO.GetComponent<SetCollectable>();
                itemVisibilityScript.SetItemVisible(totemID);
            }

            // CheckIfIsRain is called once per tile, so isRaining is re-evaluated for each one.
            CheckIfIsRain();
            // Rain is added only to tiles outside the IsTempleTileType set.
            if (isRaining && !IsTempleTileType(courseData.course.trackRouteTile[i]))
            {
                GameObject rainGO = Instantiate(rainParentPrefab,
                                    new Vector3(0, 0, 0),
                                    Quaternion.Euler(0f, 0f, 0f)) as GameObject;
                // After parenting, the local position and rotation are zeroed, so the rain sits at
                // the tile origin and turns with the tile.
                rainGO.transform.parent = trackLoopsALL[i].transform;
                rainGO.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
                rainGO.transform.localRotation = new Quaternion();
            }
            // The cursor advances only after the tile is placed, ready for the next entry.
            AddToCurrentTilePosition(currentTrackNum);
            // The altitude change is looked up by this tile's id in courseData.trackPosY, so a
            // tile's height offset first affects the following tile.
            currentAltitude += courseData.trackPosY[courseData.course.trackRouteTile[currentRaceTrackNum]];
            // The heading changes after placement, so a turn tile uses the incoming heading and
            // the tile after it uses the new one.
            CalculateDirection(courseData.course.trackRouteTile[i]);
        }

        // The counters end at 4, the index of the last tile made active above.
        currentTrackNum = 4;
        currentRaceTrackNum = 4;            // weirdo problem
        boulderCurrentTrackNum = 4;
        boulderCurrentRaceTrackNum = 4;     // weirdo problem
        // The starting tile ids are read through currentRaceTrackIndex and
        // boulderCurrentRaceTrackIndex rather than the counters just set.
        gameData.currentRaceTrackOn = courseData.course.trackRouteTile[currentRaceTrackIndex];
        boulderCurrentRaceTrackOn = courseData.course.trackRouteTile[boulderCurrentRaceTrackIndex];
    }

    /// <summary>
    /// Pushes the cursor along the current heading by a tile-specific fraction of
    /// courseData.trackSizeY. Heading 0 adds to y, 1 adds to x, 2 subtracts from y and 3 subtracts
    /// from x. The id groups below do not overlap, so at most one shift applies, and any unlisted
    /// id leaves the cursor unchanged. Example: with trackSizeY 10, tile 43 facing north moves y up
    /// by 4.633.
    /// </summary>
    private void AdjustCurrentTilePosition(int i)
    {
        if (courseData.course.trackRouteTile[i] == 43 && currentCompassDirection == 0)
        {
            currentTilePos.y += courseData.trackSizeY * .4633f;
        }
        else if (courseData.course.trackRouteTile[i] == 43 && currentCompassDirection == 3)
        {
            currentTilePos.x -= courseData.trackSizeY * .4633f;
        }
        else if (courseData.course.trackRouteTile[i] == 43 && currentCompassDirection == 2)
        {
            currentTilePos.y -= courseData.trackSizeY * .4633f;
        }
        else if (courseData.course.trackRouteTile[i] == 43 && currentCompassDirection == 1)
        {
            currentTilePos.x += courseData.trackSizeY * .4633f;
        }
        // Ids 35, 36, 84 and 85 share a factor of 0.25001.
        if (courseData.course.trackRouteTile[i] == 35 || courseData.course.trackRouteTile[i] == 36 ||
            courseData.course.trackRouteTile[i] == 84 || courseData.course.trackRouteTile[i] == 85)
        {
            if (currentCompassDirection == 0)
            {
                currentTilePos.y += courseData.trackSizeY * .25001f;
            }
            else if (currentCompassDirection == 3)
            {
                currentTilePos.x -= courseData.trackSizeY * .25001f;
            }
            else if (currentCompassDirection == 2)
            {
                currentTilePos.y -= courseData.trackSizeY * .25001f;
            }
            else if (currentCompassDirection == 1)
            {
                currentTilePos.x += courseData.trackSizeY * .25001f;
            }
        }
        // Tile 77 shifts by 0.36 of trackSizeY.
        if (courseData.course.trackRouteTile[i] == 77 && currentCompassDirection == 0)
        {
            currentTilePos.y += courseData.trackSizeY * .360f;
        }
        else if (courseData.course.trackRouteTile[i] == 77 && currentCompassDirection == 3)
        {
            currentTilePos.x -= courseData.trackSizeY * .360f;
        }
        else if (courseData.course.trackRouteTile[i] == 77 && currentCompassDirection == 2)
        {
            currentTilePos.y -= courseData.trackSizeY * .360f;
        }
        else if (courseData.course.trackRouteTile[i] == 77 && currentCompassDirection == 1)
        {
            currentTilePos.x += courseData.trackSizeY * .360f;
        }
        // Tile 81 shifts by 0.30 of trackSizeY.
        if (courseData.course.trackRouteTile[i] == 81 && currentCompassDirection == 0)
        {
            currentTilePos.y += courseData.trackSizeY * .300f;
        }
        else if (courseData.course.trackRouteTile[i] == 81 && currentCompassDirection == 3)
        {
            currentTilePos.x -= courseData.trackSizeY * .300f;
        }
        else if (courseData.course.trackRouteTile[i] == 81 && currentCompassDirection == 2)
        {
            currentTilePos.y -= courseData.trackSizeY * .300f;
        }
        else if (courseData.course.trackRouteTile[i] == 81 && currentCompassDirection == 1)
        {
            currentTilePos.x += courseData.trackSizeY * .300f;
        }
        // Ids 78, 79 and 80 share a factor of 0.23.
        if (courseData.course.trackRouteTile[i] == 78 || courseData.course.trackRouteTile[i] == 79 ||
            courseData.course.trackRouteTile[i] == 80)
        {
            if (currentCompassDirection == 0)
            {
                currentTilePos.y += courseData.trackSizeY * .230f;
            }
            else if (currentCompassDirection == 3)
            {
                currentTilePos.x -= courseData.trackSizeY * .230f;
            }
            else if (currentCompassDirection == 2)
            {
                currentTilePos.y -= courseData.trackSizeY * .230f;
            }
            else if (currentCompassDirection == 1)
            {
                currentTilePos.x += courseData.trackSizeY * .230f;
            }
        }
        // Ids 30 and 40 share a factor of 0.13.
        if (courseData.course.trackRouteTile[i] == 30 || courseData.course.trackRouteTile[i] == 40)
        {
            if (currentCompassDirection == 0)
            {
                currentTilePos.y += courseData.trackSizeY * .130f;
            }
            else if (currentCompassDirection == 3)
            {
                currentTilePos.x -= courseData.trackSizeY * .130f;
            }
            else if (currentCompassDirection == 2)
            {
                currentTilePos.y -= courseData.trackSizeY * .130f;
            }
            else if (currentCompassDirection == 1)
            {
                currentTilePos.x += courseData.trackSizeY * .130f;
            }
        }
        // Tile 41 shifts by 0.34183 of trackSizeY.
        if (courseData.course.trackRouteTile[i] == 41 && currentCompassDirection == 0)
        {
            currentTilePos.y += courseData.trackSizeY * .34183f;
        }
        else if (courseData.course.trackRouteTile[i] == 41 && currentCompassDirection == 3)
        {
            currentTilePos.x -= courseData.trackSizeY * .34183f;
        }
        else if (courseData.course.trackRouteTile[i] == 41 && currentCompassDirection == 2)
        {
            currentTilePos.y -= courseData.trackSizeY * .34183f;
        }
        else if (courseData.course.trackRouteTile[i] == 41 && currentCompassDirection == 1)
        {
            currentTilePos.x += courseData.trackSizeY * .34183f;
        }
        // The negative factor moves the cursor backwards against the heading. With trackSizeY 10
        // and heading 1, x decreases by 1.1.
        if (courseData.course.trackRouteTile[i] == 39 && currentCompassDirection == 0)
        {
            currentTilePos.y += courseData.trackSizeY * -.110f;
        }
        else if (courseData.course.trackRouteTile[i] == 39 && currentCompassDirection == 3)
        {
            currentTilePos.x -= courseData.trackSizeY * -.110f;
        }
        else if (courseData.course.trackRouteTile[i] == 39 && currentCompassDirection == 2)
        {
            currentTilePos.y -= courseData.trackSizeY * -.110f;
        }
        else if (courseData.course.trackRouteTile[i] == 39 && currentCompassDirection == 1)
        {
            currentTilePos.x += courseData.trackSizeY * -.110f;
        }
        // Ids 76, 109, 126 and 127 share a factor of 0.312.
        if (courseData.course.trackRouteTile[i] == 76 || courseData.course.trackRouteTile[i] == 109 ||
            courseData.course.trackRouteTile[i] == 126 || courseData.course.trackRouteTile[i] == 127)
        {
            if (currentCompassDirection == 0)
            {
                currentTilePos.y += courseData.trackSizeY * .312f;
            }
            else if (currentCompassDirection == 3)
            {
                currentTilePos.x -= courseData.trackSizeY * .312f;
            }
            else if (currentCompassDirection == 2)
            {
                currentTilePos.y -= courseData.trackSizeY * .312f;
            }
            else if (currentCompassDirection == 1)
            {
                currentTilePos.x += courseData.trackSizeY * .312f;
            }
        }
        // Ids 82, 103 and 129 shift by 0.41 of trackSizeY.
        if (courseData.course.trackRouteTile[i] == 82 || courseData.course.trackRouteTile[i] == 103 ||
            courseData.course.trackRouteTile[i] == 129 || courseData.course.trackRouteTile[i] == 129)
        {
            if (currentCompassDirection == 0)
            {
                currentTilePos.y += courseData.trackSizeY * .410f;
            }
            else if (currentCompassDirection == 3)
            {
                currentTilePos.x -= courseData.trackSizeY * .410f;
            }
            else if (currentCompassDirection == 2)
            {
                currentTilePos.y -= courseData.trackSizeY * .410f;
            }
            else if (currentCompassDirection == 1)
            {
                currentTilePos.x += courseData.trackSizeY * .410f;
            }
        }
        // Ids 110 and 128 use the same 0.41 factor as the group above.
        if (courseData.course.trackRouteTile[i] == 110 || courseData.course.trackRouteTile[i] == 128)
        {
            if (currentCompassDirection == 0)
            {
                currentTilePos.y += courseData.trackSizeY * .410f;
            }
            else if (currentCompassDirection == 3)
            {
                currentTilePos.x -= courseData.trackSizeY * .410f;
            }
            else if (currentCompassDirection == 2)
            {
                currentTilePos.y -= courseData.trackSizeY * .410f;
            }
            else if (currentCompassDirection == 1)
            {
                currentTilePos.x += courseData.trackSizeY * .410f;
            }
        }
    }
}
