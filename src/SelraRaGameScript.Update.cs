/*
 * Runs the race scene one frame at a time. The single Update method advances many integer state
 * machines kept in fields of this class and in the shared gameData, airborneState and playerRMC
 * objects. gameData.fadeOutShamenState gates most of the work: values 0 to 2 and 10 let the racing
 * logic run, while 1 to 6, 20, 30, 100 and 999 step through the end-of-race circle wipe, teardown,
 * cut-scene and scene change. While racing it runs the countdown and false starts, waypoint
 * steering for the runner and any chaser, the obstacle mini-games, foot and keyboard input and the
 * speed bar. Most mini-game states move on only when a clip ends or a timer passes, so a state is
 * re-checked over many frames.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class SelraRaGameScript : MonoBehaviour
{
    /// <summary>
    /// Called by Unity once per rendered frame. Block order matters because later blocks read state
    /// written earlier in the same frame. For example, when the state 10 hold below sets the fade
    /// state to 1, the circle-close block further down starts in that same frame.
    /// </summary>
    private void Update() {
        // Accumulates scaled frame time. Nothing else in this method reads it.
        updateTime += Time.deltaTime;

        // Applies only while the race is still live. Once raceOver or raceCompleted is set, a
        // vault or jump that finishes is not followed by a relaunch.
        if (!playerRMC.airborneState.raceOver && !gameData.raceCompleted)
        {
            // isVault is set by the both-feet jump check near the end of this method when the
            // runner is in a jump-over zone. The relaunch waits until the vault clip stops
            // playing. At the call sites in this method, the last argument to LaunchPlayerIntoRun
            // is maxSpeed scaled by 1, 0.75, 0.55 or 0.35.
            if (isVault && !athleteAnim.athleteAnim.IsPlaying("Vault Over Obstacle"))
            {
                gameData.LaunchPlayerIntoRun(4, 5, 5, playerRMC.maxSpeed);
                // Clearing the flag makes the relaunch happen once per vault. If it stayed set,
                // every later frame without the clip would call LaunchPlayerIntoRun again.
                isVault = false;
            }
            // isJump is set by the jump-zone branch of the same both-feet check. It relaunches at
            // full maxSpeed once the jump clip has ended.
            if (isJump && !athleteAnim.athleteAnim.IsPlaying("Jump Amazon"))
            {
                gameData.LaunchPlayerIntoRun(4, 5, 5, playerRMC.maxSpeed);
                isJump = false;
            }
        }

        // State 10 is a timed hold. Frame time is summed until it reaches 3 seconds. Then either
        // the circle close starts directly (state 1) or the totem cut-scene starts (state 999).
        if (gameData.fadeOutShamenState == 10) 
        {
            elapsedTimeFadeOutShamen += Time.deltaTime;
            int thisLevelID = gameData.currentCourseLevel;
            if(elapsedTimeFadeOutShamen >= 3f)
            {
                // Course levels 10, 11, 12 and 16 skip the totem cut-scene and close the circle
                // straight away.
                if (thisLevelID == 10 || thisLevelID == 11 || thisLevelID == 12 || thisLevelID == 16)
                {
                    gameData.fadeOutShamenState = 1;
                }
                else
                {
                    // cutSceneState goes back to 0 so the state 999 sequence starts from its first
                    // step, not from wherever an earlier cut-scene left it.
                    cutSceneState = 0;
                    gameData.fadeOutShamenState = 999;
                }
                // Resetting the shared timer lets the next hold, in state 10 or 20, count from
                // zero.
                elapsedTimeFadeOutShamen = 0f;
            }
        } 

        // State 20 is a shorter hold. After 1 second it hands over to the circle close, with no
        // level check.
        if (gameData.fadeOutShamenState == 20) 
        {
            elapsedTimeFadeOutShamen += Time.deltaTime;
            if(elapsedTimeFadeOutShamen >= 1f)
            {
                gameData.fadeOutShamenState = 1;
                elapsedTimeFadeOutShamen = 0f;
                MonoBehaviour.print("=>CIRCLE CLOSED");
            }
        }

        // State 999 prepares the totem cut-scene over two frames. The first frame only marks the
        // athlete as standing. The second frame stops the athlete clips, starts the cut-scene
        // camera clip, hides the race UI, the pause button and any chaser, and parks cutSceneState
        // at 2.
        if (gameData.fadeOutShamenState == 999)
        {
            if (cutSceneState == 0)
            {
                cutSceneState = 1;
                athleteAnim.isStanding = true;
            }
            else if (cutSceneState == 1)
            {
                athleteAnim.getSet = 4;
                athleteAnim.athleteAnim.Stop();
                // This status is set to 1 here. CutSceneCollectTotem is called further down on
                // every frame while the fade state is 999.
                cutSceneStatusCollectTotem = 1;
                cutSceneState = 2;
                // With isCutScene set, the race clock stops, the countdown is held and waypoint
                // steering is skipped, as the checks further down show.
                gameData.isCutScene = true;
                uiAmazon.pauseButtonGO.SetActive(false);
                athleteAnim.athleteAnim.Play("Cut Scene Cam - 2");
                athleteAnim.isStanding = true;
                
                uiAmazon.BringOnClapperboard();
                ToggleRaceUI(false);

                // Only the cut-scene camera is left on. The forward and backward race cameras are
                // switched off until something turns them back on.
                cameraCutScene.SetActive(true);
                cameraLookForward.SetActive(false);
                cameraLookBack.SetActive(false);
                this.cutSceneElapsedTime = 0f;

                // Each chaser object is hidden only if this race uses it. Races without a boulder
                // or bee leave those objects untouched.
                if (isUsingBoulder)
                {
                    boulderGO.SetActive(false);
                }
                if (isUsingQueenBee)
                {
                    queenBeeGO.SetActive(false);
                }
            }
        }

        // Close Circle
        if (gameData.fadeOutShamenState == 1) 
        {
            MonoBehaviour.print("=>PLAY CLOSE");
            loadingCircleGO.SetActive(true);
            loadingCircleAnim.Play("Close");
            gameData.fadeOutShamenState = 2;

            uiAmazon.speedBar.gameObject.SetActive(false);
            timeData.gameObject.SetActive(false);
            // The coin display is hidden through its parent object, so everything grouped with it
            // under that parent is hidden too.
            coinData.transform.parent.gameObject.SetActive(false);
        }  
        // Wait for Circle to Close
        else if (gameData.fadeOutShamenState == 2) 
        {
            // State 2 polls the Close clip. When IsPlaying turns false the circle is fully shut
            // and the teardown in state 3 can run behind it.
            if (!loadingCircleAnim.IsPlaying("Close"))
            {
                gameData.fadeOutShamenState = 3;    
            }
        }
        // Circle has Closed, Change Scenes
        else if (gameData.fadeOutShamenState == 3)
        {
            // State 3 runs once. It destroys the current track pieces, every active object tagged
            // Marker Bar, the chasers, the athlete and both race cameras. Unity carries out
            // Destroy at the end of the frame, so these objects still exist for the rest of this
            // Update.
            for (int i = 0; i < trackCurrent.Length; i++) 
            {
                Destroy(trackCurrent[i]);
            }
            // FindGameObjectsWithTag returns only active objects and an empty array when none
            // match. With no marker bars, the loop does nothing.
            GameObject[] markerBars = GameObject.FindGameObjectsWithTag("Marker Bar");
            for (int i = 0; i < markerBars.Length; i++) 
            {
                Destroy(markerBars[i]);
            }
            Destroy(boulderGO);
            Destroy(fallingDebrisGO);
            Destroy(queenBeeGO);
            Destroy(athleteAnimGO);
            Destroy(cameraLookForward.gameObject);
            Destroy(cameraLookBack.gameObject);

            // The generic achievement check runs before the mode split, so it applies in both
            // event and story modes.
            GenericLevelEndAchievementCheck();

            // Event mode returns to the event select scene and parks the fade state at 100. Every
            // other mode is treated as story mode and parks at 30. Both values make the large else
            // branch below skip all race logic from now on.
            if (PlayerProfiles.GetMode() == PlayerProfiles.MODE_EVENT)
            {
                MonoBehaviour.print("=>IS TIME TRIAL MODE");
                gameData.sceneToLoad = "Amazon Event Select";
                gameData.LeaveScene();
                gameData.fadeOutShamenState = 100;
                MonoBehaviour.print("=>TURN ON NON PLAYER AUDIO LISTENER");
                // A separate listener object is turned on here because the athlete and race
                // cameras were destroyed just above.
                audioListenerNonPlayerGO.SetActive(true);
            }
            else
            {
                MonoBehaviour.print("=>IS STORY MODE");

                // The state is set to 30 before the story achievement check and the scene switch.
                gameData.fadeOutShamenState = 30;
                StoryModeLevelEndAchievementCheck();
                MonoBehaviour.print("=>TURN ON NON PLAYER AUDIO LISTENER");
                audioListenerNonPlayerGO.SetActive(true);
                SwitchToShameScene();
            }
        }

        // Play Open Circle
        if (gameData.fadeOutShamenState == 4) 
        {
            loadingCircleGO.SetActive(true);
            loadingCircleAnim.Play("Open");
            gameData.fadeOutShamenState = 5;
        }
        // Wait for Circle to Open
        else if (gameData.fadeOutShamenState == 5)
        {
            // When Open finishes, the circle object is hidden and the UI canvas and next button
            // appear. The speech bubble gets raceSuccess and isOutOfTime, so it can tell a timeout
            // apart from other endings.
            if (!loadingCircleAnim.IsPlaying("Open"))
            {
                gameData.fadeOutShamenState = 6;
                loadingCircleGO.SetActive(false);
                uiCanvas.enabled = true;
                uiAmazon.nextButtonPosGO.SetActive(true);
                uiAmazon.SetUpSpeechBubble(raceSuccess, isOutOfTime);
            }
        }

        // Ignore Everything Else in Game If the Fading Shamen is in Action
        if(gameData.fadeOutShamenState == 30 || gameData.fadeOutShamenState == 100)
        {
            MonoBehaviour.print("=>TURN ON NON PLAYER AUDIO LISTENER");
            audioListenerNonPlayerGO.SetActive(true);
        }
        else
        {
            // This gate is used several times below. It lets racing logic run for fade states 0,
            // 1, 2 and 10, that is, while the circle is still closing or during the post-race
            // hold.
            if((gameData.fadeOutShamenState >= 0 && gameData.fadeOutShamenState < 3)
            || gameData.fadeOutShamenState == 10) 
            {
                // Pulls the runner back onto the current track waypoint when its height differs
                // from that waypoint by more than 1.85 units. Example: waypoint y 10.0 and runner
                // y 7.9 give 2.1, so the runner is moved to the waypoint. The first track piece
                // (index 0) and the listed pieces, mostly slides, drops, the tire swing and the
                // start area, are exempt.
                if(currentRaceTrackIndex > 0 && trackWayPoint.currentWp < trackWayPoint.waypoints.Length)
                {
                    float distFromWP = Mathf.Abs(trackWayPoint.waypoints[trackWayPoint.currentWp].transform.position.y - athleteAnimGO.transform.position.y); 
                    if(distFromWP > 1.85f && gameData.currentRaceTrackOn != 95 // Spikey Roof
                    && gameData.currentRaceTrackOn != 86  // Gritty Waterfall II
                    && gameData.currentRaceTrackOn != 29  // Steep MudSlide Downhill
                    && gameData.currentRaceTrackOn != 88 // Mudslide
                    && gameData.currentRaceTrackOn != 87 // Mudslide
                    && gameData.currentRaceTrackOn != 89 // Mudslide
                    && gameData.currentRaceTrackOn != 33 // Steep MudSlide Up
                    && gameData.currentRaceTrackOn != 41 // Log Tunnel
                    && gameData.currentRaceTrackOn != 28 // Mudslide
                    && gameData.currentRaceTrackOn != 0 // Start Area
                    && gameData.currentRaceTrackOn != 27 // Jump down
                    && gameData.currentRaceTrackOn != 11) // Tire swing
                    {
                        athleteAnimGO.transform.position = trackWayPoint.waypoints[trackWayPoint.currentWp].transform.position;
                        // Both velocities are zeroed so the rigidbody does not keep its falling
                        // speed after being moved.
                        runnerRB.velocity = Vector3.zero;
                        runnerRB.angularVelocity = Vector3.zero;
                    }
                }

                // These two checks run every racing frame, before the crush sequences below.
                CheckForRiverClosingBeachHead();
                CalculateBoulderSpeed();

                // Queen bee sting sequence. State 1 is set elsewhere and handled here in one
                // frame: hide the body, switch to the forward camera and the bee close-up camera,
                // and start the timer. State 2 waits more than 3 seconds, then halts the bee,
                // stops ambient sound and fades out as a failure. State 3 is terminal.
                if (airborneState.stungByQueenBeeState == 1)
                {
                    athleteBodyGO.SetActive(false);
                    // The same isCrushedByBoulder flag is set for the bee, the falling debris and
                    // the boulder, so the animation side handles all three endings with one flag.
                    athleteAnim.isCrushedByBoulder = true;
                    airborneState.stungByQueenBeeState = 2;
                    cameraLookForward.SetActive(true);
                    cameraLookBack.SetActive(false);
                    // elapsedTimeCrushed is shared by all three crush sequences, so only one of
                    // them should be active at a time for the 3 second wait to be correct.
                    elapsedTimeCrushed = 0f;
                    queenBeeCameraLookForward.SetActive(true);
                }
                else if (airborneState.stungByQueenBeeState == 2)
                {
                    elapsedTimeCrushed += Time.deltaTime;
                    // Timer example: at 60 fps each frame adds about 0.0167 s, so the fade starts
                    // about 181 frames after state 2 begins.
                    if (elapsedTimeCrushed > 3f)
                    {
                        airborneState.stungByQueenBeeState = 3;
                        athleteAnim.isBeingChased = false;
                        if (isUsingQueenBee)
                        {
                            queenBeeMC.HaltRunner();
                        }
                        sFX.StopAmbient();
                        // Passing false to FadeToShamenScene is used on every failure path in this
                        // method: crushes, stings, the spike roof and running out of time.
                        FadeToShamenScene(false);
                    }
                }

                // Falling debris crush uses the same three-state pattern as the bee sting, with
                // its own close-up camera.
                if (airborneState.crushedByFallingDebrisState == 1)
                {
                    athleteBodyGO.SetActive(false);
                    athleteAnim.isCrushedByBoulder = true;
                    airborneState.crushedByFallingDebrisState = 2;
                    cameraLookForward.SetActive(true);
                    cameraLookBack.SetActive(false);
                    elapsedTimeCrushed = 0f;
                    fallingDebrisCameraLookForward.SetActive(true);
                }
                else if (airborneState.crushedByFallingDebrisState == 2)
                {
                    elapsedTimeCrushed += Time.deltaTime;
                    if (elapsedTimeCrushed > 3f)
                    {
                        airborneState.crushedByFallingDebrisState = 3;
                        athleteAnim.isBeingChased = false;
                        if (isUsingFallingDebris)
                        {
                            fallingDebrisMC.HaltRunner();
                        }
                        sFX.StopAmbient();
                        FadeToShamenScene(false);
                    }
                }

                // The boulder crush also shows the crushed-player object, but only when a boulder
                // is in use.
                if (airborneState.crushedByBoulderState == 1)
                {
                    athleteBodyGO.SetActive(false);
                    athleteAnim.isCrushedByBoulder = true;
                    airborneState.crushedByBoulderState = 2;
                    cameraLookForward.SetActive(true);
                    cameraLookBack.SetActive(false);
                    elapsedTimeCrushed = 0f;
                    if (isUsingBoulder)
                    {
                        boulderMC.crushedPlayerGO.SetActive(true);
                    }
                    boulderCameraLookForward.SetActive(true);
                }
                else if (airborneState.crushedByBoulderState == 2)
                {
                    elapsedTimeCrushed += Time.deltaTime;
                    if (elapsedTimeCrushed > 3f)
                    {
                        airborneState.crushedByBoulderState = 3;
                        athleteAnim.isBeingChased = false;
                        if (isUsingBoulder)
                        {
                            boulderMC.HaltRunner();
                            // Clear removes the particles already emitted and Stop ends emission,
                            // so the dust vanishes at once instead of fading out.
                            boulderDustHolderPS.Clear();
                            boulderDustHolderPS.Stop();
                            boulderDebrisHolderPS.Clear();
                            boulderDebrisHolderPS.Stop();
                        }
                        sFX.StopAmbient();
                        FadeToShamenScene(false);
                    }
                }

                // The door slam sound plays once, on the first frame after the close clip ends.
                // Setting the state back to 0 keeps it from repeating.
                if (slidingDoorDustState == 1 && !templDoorSlidingAnim.IsPlaying("Sliding_Door_Close"))
                {
                    slidingDoorDustState = 0;
                    sFX.DoorSlam();
                }

                // On track piece 43 the distance from the runner to each hammer is refreshed every
                // frame. distanceToPlayer must be at least as long as hammerAnim.
                if (gameData.currentRaceTrackOn == 43)
                {
                    for (int i = 0; i < axesSwinging.hammerAnim.Length; i++)
                    {
                        axesSwinging.distanceToPlayer[i] = Vector3.Distance(athleteAnimGO.transform.position, axesSwinging.hammerAnim[i].transform.position);
                    }
                }

                CheckEncouragementPopup();
            }

            // Music switcher. Status 1 starts the sprint track at half of maxMusicVolume, looped,
            // mutes both race sources and moves to 2, which this block then leaves alone. Status 3
            // brings back the normal or quiet race source, stops the sprint track and returns to
            // 0.
            if (amazonRaceStatus == 1)
            {
                audioSourceAmazonRace.clip = snd_TimeSplittersRace;
                audioSourceAmazonRace.Play();
                // Volume is set after Play starts. Both happen in the same frame, so no audio is
                // heard at the old volume.
                audioSourceAmazonRace.volume = 0.5f * maxMusicVolume;
                audioSourceAmazonRace.loop = true;
                raceSourceQuiet.volume = 0f;
                raceSourceNormal.volume = 0f;
                amazonRaceStatus = 2;
            }
            else if (amazonRaceStatus == 3)
            {
                // amazonRaceMusicType 0 selects the normal source. Any other value selects the
                // quiet source at 0.4 of maxMusicVolume.
                if (amazonRaceMusicType == 0)
                {
                    // Track pieces 40, 41 and 96 to 99 play the normal source at 0.4 instead of
                    // 0.5. Example: with maxMusicVolume 0.8 the volume is 0.32 on those pieces and
                    // 0.4 elsewhere.
                    if (gameData.currentRaceTrackOn == 40 || gameData.currentRaceTrackOn == 41 || gameData.currentRaceTrackOn == 99
                    || gameData.currentRaceTrackOn == 96 || gameData.currentRaceTrackOn == 97 || gameData.currentRaceTrackOn == 98)
                    {
                        raceSourceNormal.volume = 0.4f * maxMusicVolume;
                    }
                    else
                    {
                        raceSourceNormal.volume = 0.5f * maxMusicVolume;
                    }
                    raceSourceQuiet.volume = 0f;
                }
                else
                {
                    raceSourceNormal.volume = 0f;
                    raceSourceQuiet.volume = 0.4f * maxMusicVolume;
                }
                audioSourceAmazonRace.Stop();
                amazonRaceStatus = 0;
            }
            else if (amazonRaceStatus == 0)
            {
                if (amazonRaceMusicType == 0)
                {
                    if (gameData.currentRaceTrackOn == 40 || gameData.currentRaceTrackOn == 41 || gameData.currentRaceTrackOn == 99
                    || gameData.currentRaceTrackOn == 96 || gameData.currentRaceTrackOn == 97 || gameData.currentRaceTrackOn == 98)
                    {
                        raceSourceNormal.volume = 0.4f * maxMusicVolume;
                    }
                    else
                    {
                        raceSourceNormal.volume = 0.5f * maxMusicVolume;
                    }
                    raceSourceQuiet.volume = 0f;
                }
                else
                {
                    raceSourceNormal.volume = 0f;
                    raceSourceQuiet.volume = 0.4f * maxMusicVolume;
                }
            }

            // Lane handling applies on pieces 44 to 46 and 78 to 80, and on piece 77 only while
            // sprinting. The lane target is measured from trackCurrent[1], so trackCurrent needs
            // at least two elements and lanePos must have an entry for every currentLane value.
            if (gameData.currentRaceTrackOn == 44 || gameData.currentRaceTrackOn == 45 || gameData.currentRaceTrackOn == 46
            || gameData.currentRaceTrackOn == 78 || gameData.currentRaceTrackOn == 79 || gameData.currentRaceTrackOn == 80
            || (gameData.currentRaceTrackOn == 77 && gameData.isSprinting == 1)) 
            {
                // A queued lane change starts one LeanTween move along the cross-track axis.
                // Direction 1 adds the lane offset to z, 3 subtracts it from z, 0 subtracts it
                // from x and 2 adds it to x. Example: trackCurrent[1].z 100, offset 2, direction 1
                // gives a target z of 102, reached in laneChangeTime seconds.
                if(gameData.changeLaneQueue == 1) 
                {
                    if(currentRaceCompassDirection == 1) 
                    {
                        float posZ = trackCurrent[1].transform.position.z + lanePos[gameData.currentLane];
                        LeanTween.moveLocalZ(athleteAnimGO, posZ, laneChangeTime);
                    }
                    else if(currentRaceCompassDirection == 3) 
                    {
                        float posZ = trackCurrent[1].transform.position.z - lanePos[gameData.currentLane];
                        LeanTween.moveLocalZ(athleteAnimGO, posZ,laneChangeTime);
                    }
                    else if(currentRaceCompassDirection == 0) 
                    {
                        float posX = trackCurrent[1].transform.position.x - lanePos[gameData.currentLane];
                        LeanTween.moveLocalX(athleteAnimGO, posX , laneChangeTime);
                    }
                    else if(currentRaceCompassDirection == 2) 
                    {
                        float posX = trackCurrent[1].transform.position.x + lanePos[gameData.currentLane];
                        LeanTween.moveLocalX(athleteAnimGO, posX, laneChangeTime);
                    }
                    // Clearing the queue makes the tween start only once per lane change request.
                    gameData.changeLaneQueue = 0;
                }

                // The lean flags last for laneChangeTime, counted with a timer shared by left and
                // right. After that, both athlete lean flags are cleared together.
                if(gameData.changeLaneLeanLeft) 
                {
                    gameData.elapsedTimeChangeLane += Time.deltaTime;
                    if(gameData.elapsedTimeChangeLane >= laneChangeTime) 
                    {
                        gameData.elapsedTimeChangeLane = 0f;
                        gameData.changeLaneLeanLeft = false;
                        athleteAnim.isLeaningLeft = false;
                        athleteAnim.isLeaningRight = false;
                    }
                }
                else if(gameData.changeLaneLeanRight) 
                {
                    gameData.elapsedTimeChangeLane += Time.deltaTime;
                    if(gameData.elapsedTimeChangeLane >= laneChangeTime) 
                    {
                        gameData.elapsedTimeChangeLane = 0f;
                        gameData.changeLaneLeanRight = false;
                        athleteAnim.isLeaningLeft = false;
                        athleteAnim.isLeaningRight = false;
                    }
                }
                else 
                {
                    if(currentRaceCompassDirection == 1) 
                    {
                        float posZ = trackCurrent[1].transform.position.z + lanePos[gameData.currentLane];
                        athleteAnimGO.transform.position = new Vector3(athleteAnimGO.transform.position.x, 
                            athleteAnimGO.transform.position.y,
                            posZ);
                    }
                    else if(currentRaceCompassDirection == 3) 
                    {
                        float posZ = trackCurrent[1].transform.position.z - lanePos[gameData.currentLane];
                        athleteAnimGO.transform.position = new Vector3(athleteAnimGO.transform.position.x, 
                            athleteAnimGO.transform.position.y,
                            posZ);
                    }
                    else if(currentRaceCompassDirection == 0) 
                    {
                        float posX = trackCurrent[1].transform.position.x - lanePos[gameData.currentLane];
                        athleteAnimGO.transform.position = new Vector3(posX, 
                            athleteAnimGO.transform.position.y ,
                            athleteAnimGO.transform.position.z);
                    }
                    else if(currentRaceCompassDirection == 2) 
                    {
                        float posX = trackCurrent[1].transform.position.x + lanePos[gameData.currentLane];
                        athleteAnimGO.transform.position = new Vector3(posX, 
                            athleteAnimGO.transform.position.y ,
                            athleteAnimGO.transform.position.z);
                    }
                    LeanTween.rotateLocal(athleteBodyGO, new Vector3(0f, 0f, 0f), 0.5f);
                }
            }

            // A queued step is taken only when neither step-up clip is playing. A step requested
            // mid-stride waits until that stride's clip ends.
            if(gameData.takeStepQueue == 1 && airborneState.isClimbingSteps
            && !athleteAnim.athleteAnim.IsPlaying("Run Up Steps Left")
            && !athleteAnim.athleteAnim.IsPlaying("Run Up Steps Right")
            ) 
            {
                gameData.takeStepQueue = 0;
                gameData.TakeNextStep();
            }

            // On piece 40 the camera tile is active only while the current waypoint is 3 to 6. On
            // piece 41 the log tunnel look-back camera follows the same range.
            if(gameData.currentRaceTrackOn == 40) 
            { 
                if(trackWayPoint.currentWp >= 3 && trackWayPoint.currentWp <= 6) 
                {
                    cameraTilePrefab.SetActive(true);
                }
                else 
                {
                    cameraTilePrefab.SetActive(false);
                }
            }
            else if(gameData.currentRaceTrackOn == 41) 
            { 
                if(trackWayPoint.currentWp >= 3 && trackWayPoint.currentWp <= 6) 
                {
                    cameraLogTunnelLookBack.SetActive(true);
                }
                else 
                {
                    cameraLogTunnelLookBack.SetActive(false);
                }
            }

            // This gate also includes state 999 so the cut-scene methods keep running during the
            // totem cut-scene.
            if(gameData.fadeOutShamenState >= 0 && gameData.fadeOutShamenState < 3 ||
            gameData.fadeOutShamenState == 10 || gameData.fadeOutShamenState == 999) 
            {
                // This block does not clear the launch flag, so the impulse is added again on
                // every frame while isLaunchBoulder stays true.
                if(boulderMC.airborneState.isLaunchBoulder) 
                {
                    Vector3 force = new Vector3((1.5f), (3f), 0f);
                    // Setting ignoreBoulderWP stops the chaser waypoint steering further down, so
                    // it does not pull the launched boulder back toward its path.
                    ignoreBoulderWP = true;
                    boulderRB.AddForce(force, ForceMode.Impulse);
                    boulderDustHolderPS.Clear();
                    boulderDustHolderPS.Stop();
                    boulderDebrisHolderPS.Clear();
                    boulderDebrisHolderPS.Stop();
                }

                // All four cut-scene methods are called every frame inside this gate. Each one is
                // expected to check its own status field.
                CutSceneChamber();
                CutSceneBoulder();
                CutSceneQueenBee();
                CutSceneCollectTotem();
            }

            // Hit, coin and effect checks run only while racing, not during the totem cut-scene.
            if(gameData.fadeOutShamenState >= 0 && gameData.fadeOutShamenState < 3 ||
            gameData.fadeOutShamenState == 10) 
            {
                CheckForHit();
                CoinCollectCheck();

                MightyGymEffect();
                FlashingDeath();
            }

            // A false start holds for 2 seconds, then goes back to RACE_3 and calls Reset, so the
            // countdown starts again from three. The print line runs on every frame of the wait.
            if (gameData.raceStatus == GameData.RACE_FALSE_START) 
            {
                MonoBehaviour.print("FALSE START");
                elapsedFalseStartReset += Time.deltaTime;
                if(elapsedFalseStartReset > 2f)
                {
                    gameData.raceStatus = GameData.RACE_3;
                    this.Reset();
                }
            }

            // airborneState.doReset is a one-shot request. It is cleared before Reset is called
            // and also puts the countdown back to RACE_3.
            if(airborneState.doReset) 
            {
                MonoBehaviour.print("DO RESET");
                airborneState.doReset = false;
                gameData.raceStatus = GameData.RACE_3;
                this.Reset();
            }

            // The jump request is cleared before the jump is played, so it runs once per trigger.
            if (playerRMC.airborneState.isMightyLetterJump) 
            {
                MonoBehaviour.print("HIT MIGHTY GYM JUMP");
                playerRMC.airborneState.isMightyLetterJump = false;
                athleteAnim.MightyJump();
            }

            // A mighty gym trigger always plays the letter collect effect. The sprint set-up
            // (maxSpeed 20, auto sprint, arrow UI, sprint music through amazonRaceStatus 1)
            // happens only if the runner is not already sprinting.
            if (playerRMC.airborneState.isMightyGymEffect)
            {
                MonoBehaviour.print("HIT MIGHTY GYM EFFECT TRIGGER");
                playerRMC.airborneState.isMightyGymEffect = false;
                athleteAnim.isMightyGymEffect = true;
                letterCollectGO.SetActive(true);
                letterCollectPS.Play();

                isMightyGymEffectStatus = 1;
                if(gameData.isSprinting == 0)
                {
                    gameData.isSprinting = 1;
                    athleteAnim.isMightyGymEffect = true;
                    playerRMC.maxSpeed = 20f;
                    playerRMC.autoSprint = true;
                    uiAmazon.BringOffFeet();
                    uiAmazon.BringOffMightyEffect();
                    uiAmazon.BringOnArrows();
                    // The water wake object is shown only when the sprint starts on track piece
                    // 77.
                    if (gameData.currentRaceTrackOn == 77)
                    {
                        waterWakeGO.SetActive(true);
                    }
                    amazonRaceStatus = 1;
                }
            }

            MightyGymEffect();

            // Auto obstacle jumps fire only when isAutoTrigger is set. They relaunch at 0.75 of
            // maxSpeed, so the runner leaves the obstacle slower than full speed.
            if (playerRMC.airborneState.isObstacleJump && this.isAutoTrigger) 
            {
                playerRMC.airborneState.isObstacleJump = false;
                athleteAnim.ObstacleJump();
                sFX.PlayVoiceHup(currentGenderId);
                sFX.Jump02();
                gameData.LaunchPlayerIntoRun(4, 5, 4, playerRMC.maxSpeed * 0.75f);
            }

            if(gameData.fadeOutShamenState >= 0 && gameData.fadeOutShamenState < 3
                || gameData.fadeOutShamenState == 10)
            {
                // When the boulder reaches an obstacle, the roots explode with a heavy hit sound.
                // The flag is cleared first so this happens once per hit.
                if (boulderMC.airborneState.isObstacleOver)
                {
                    boulderMC.airborneState.isObstacleOver = false;
                    rootExplode.ExplodeRoots();
                    sFX.BoulderHitHeavy();
                }

                // On the tree root chase piece, with the boulder active, the runner vaults
                // automatically even without isAutoTrigger. Clearing isObstacleOver here also
                // stops the generic auto vault below from firing in the same frame.
                if (gameData.currentRaceTrackOn == 38 
                && playerRMC.airborneState.isObstacleOver
                && boulderGO.activeSelf)
                {
                    MonoBehaviour.print("=>TREE ROOT BUOLDER CHASE AUTO JUMP");
                    playerRMC.airborneState.isObstacleOver = false;
                    athleteAnim.ObstacleOver();
                    sFX.PlayVoiceHup(currentGenderId);
                    sFX.Jump01();
                }

                // This generic auto vault uses the Jump03 sound. The tree root chase vault above
                // uses Jump01.
                if (playerRMC.airborneState.isObstacleOver && this.isAutoTrigger) 
                {
                    MonoBehaviour.print("=>AUTO JUMP OVER");
                    
                    playerRMC.airborneState.isObstacleOver = false;
                    athleteAnim.ObstacleOver();
                    sFX.PlayVoiceHup(currentGenderId);
                    sFX.Jump03();
                }

                // The auto slide-under also starts the slide dust and camera dust particles.
                if (playerRMC.airborneState.isObstacleUnder && this.isAutoTrigger) 
                {
                    MonoBehaviour.print("=>AUTO JUMP UNDER");
                    playerRMC.airborneState.isObstacleUnder = false;
                    athleteAnim.ObstacleUnder();
                    sFX.PlayVoiceHup(currentGenderId);
                    sFX.Slide();
                    slideDustPS.Play();
                    cameraDustPS.Play();
                }
            }

            // Time limit check. levelCompleteTime is indexed with currentCourseLevel - 1, so
            // course levels count from 1. Example: level 3 reads element 2; if that holds 90, a
            // raceTime of 90.01 ends the race. Setting raceCompleted makes this fire once and
            // blocks the completion branch below.
            if (!playerRMC.airborneState.raceOver
            && !gameData.raceCompleted
            && gameData.raceTime > courseData.course.levelCompleteTime[gameData.currentCourseLevel - 1])
            {
                MonoBehaviour.print("=>OUT OF TIME");
                isOutOfTime = true;
                sFX.StopAmbient();
                uiAmazon.BringOffFeet();
                uiAmazon.BringOffMightyEffect();
                playerRMC.HaltRunner();
                FadeToShamenScene(false);
                uiAmazon.pauseButtonGO.SetActive(false);
                athleteAnim.isBeingChased = false;
                gameData.raceCompleted = true;
                // Gear 0 is set after HaltRunner, in the same order as the completion branch
                // below.
                playerRMC.ChangeGear(0);
            }

            // Completion runs once, on the first frame where raceOver is set and raceCompleted is
            // not. Setting raceCompleted inside the branch keeps it from running again.
            if (playerRMC.airborneState.raceOver
            && !gameData.raceCompleted) 
            {
                MonoBehaviour.print("=>COMPLETED LEVEL");
                PrepareForEndScene();
                CheckForBestRaceTime();
                sFX.StopAmbient();
                uiAmazon.pauseButtonGO.SetActive(false);
                athleteAnim.isBeingChased = false;
                gameData.raceCompleted = true;
                // toEaseToFinish makes the speed decay at 4 per second further down and makes the
                // GO state play the finish line dip.
                playerRMC.airborneState.toEaseToFinish = true;
                
                playerRMC.ChangeGear(0);
                
                // The profile is read fresh from PlayerProfiles before the last completed course
                // is saved against it.
                gameData.currentPlayerProfile = PlayerProfiles.GetCurrentPlayer();
                PlayerProfiles.SetPlayerLastCompletedRaceCourse(gameData.currentPlayerProfile, gameData.currentCourseLevel);
                // In story mode, course levels map to story chapters: 1 to 1, 2 and 3 to 2, 4 to 6
                // to 3, 7 to 10 to 4, 11 to 13 to 5, 14 and 15 to 6, and 16 to 7. Any other level
                // records no chapter.
                if(PlayerProfiles.GetMode() == PlayerProfiles.MODE_STORY) // Story Mode
                {
                    if(gameData.currentCourseLevel == 1)
                    {
                        PlayerProfiles.SetCompletedStoryLevel(1, gameData.currentCourseLevel);
                    }
                    else if(gameData.currentCourseLevel == 2 || gameData.currentCourseLevel == 3)
                    {
                        PlayerProfiles.SetCompletedStoryLevel(2, gameData.currentCourseLevel);
                    }
                    else if(gameData.currentCourseLevel == 4 || gameData.currentCourseLevel == 5 || gameData.currentCourseLevel == 6)
                    {
                        PlayerProfiles.SetCompletedStoryLevel(3, gameData.currentCourseLevel);
                    }
                    else if(gameData.currentCourseLevel == 7 || gameData.currentCourseLevel == 8 || gameData.currentCourseLevel == 9 || gameData.currentCourseLevel == 10)
                    {
                        PlayerProfiles.SetCompletedStoryLevel(4, gameData.currentCourseLevel);
                    }
                    else if(gameData.currentCourseLevel == 11 || gameData.currentCourseLevel == 12 || gameData.currentCourseLevel == 13)
                    {
                        PlayerProfiles.SetCompletedStoryLevel(5, gameData.currentCourseLevel);
                    }
                    else if(gameData.currentCourseLevel == 14 || gameData.currentCourseLevel == 15)
                    {
                        PlayerProfiles.SetCompletedStoryLevel(6, gameData.currentCourseLevel);
                    }
                    else if(gameData.currentCourseLevel == 16)
                    {
                        PlayerProfiles.SetCompletedStoryLevel(7, gameData.currentCourseLevel);
                    }

                    // Button layout after finishing: level 16 shows only button 0, other story
                    // levels show buttons 0 and 2, and any non-story mode shows buttons 1 to 5.
                    if(gameData.currentCourseLevel == 16) 
                    { 
                        uiAmazon.mainGameButtonsGO[0].SetActive(true);
                        uiAmazon.mainGameButtonsGO[1].SetActive(false);
                        uiAmazon.mainGameButtonsGO[2].SetActive(false);
                        uiAmazon.mainGameButtonsGO[3].SetActive(false);
                        uiAmazon.mainGameButtonsGO[4].SetActive(false);
                        uiAmazon.mainGameButtonsGO[5].SetActive(false);
                    }
                    else
                    {
                        uiAmazon.mainGameButtonsGO[0].SetActive(true);
                        uiAmazon.mainGameButtonsGO[1].SetActive(false);
                        uiAmazon.mainGameButtonsGO[2].SetActive(true);
                        uiAmazon.mainGameButtonsGO[3].SetActive(false);
                        uiAmazon.mainGameButtonsGO[4].SetActive(false);
                        uiAmazon.mainGameButtonsGO[5].SetActive(false);
                    }
                }
                else // Time Trial Mode
                {
                    uiAmazon.mainGameButtonsGO[0].SetActive(false);
                    uiAmazon.mainGameButtonsGO[1].SetActive(true);
                    uiAmazon.mainGameButtonsGO[2].SetActive(true);
                    uiAmazon.mainGameButtonsGO[3].SetActive(true);
                    uiAmazon.mainGameButtonsGO[4].SetActive(true);
                    uiAmazon.mainGameButtonsGO[5].SetActive(true);
                }
            }

            // Countdown. In RACE_3 the athlete must keep both feet down. The first frame with both
            // feet down plays the get-set pose and shows "3" once. Each full second with both feet
            // down then moves 3 to 2 to 1 to GO. Example: feet down at t=0 gives 2 at t=1, 1 at
            // t=2 and GO at t=3.
            if (gameData.raceStatus == GameData.RACE_3 && !gameData.isCutScene) 
            {
                if (twoFeetDown) 
                {
                    if(!twoFeetDownFirstTime) 
                    {
                        athleteAnim.GetSetStanding();
                        currentAnimId = 0;
                        twoFeetDownFirstTime = true;
                        uiAmazon.BringOn3();
                    }
                    gameData.countdownTime += Time.deltaTime;
                    if (gameData.countdownTime >= 1f) 
                    {
                        gameData.countdownTime = 0f;
                        gameData.raceStatus = GameData.RACE_2;
                        uiAmazon.BringOn2();
                    }
                } 
                else 
                {
                    // Lifting a foot during "3" is not a false start. It only restarts that
                    // second.
                    gameData.countdownTime = 0f;
                }
            }
            else if (gameData.raceStatus == GameData.RACE_2) 
            {
                gameData.countdownTime += Time.deltaTime;
                if (gameData.countdownTime >= 1f) 
                {
                    gameData.countdownTime = 0f;
                    gameData.raceStatus = GameData.RACE_1;
                    uiAmazon.BringOn1();
                }

                // During "2" or "1", lifting a foot is a false start. The 2 second false start
                // wait above then resets the countdown.
                if(!twoFeetDown) 
                {
                    gameData.raceStatus = GameData.RACE_FALSE_START;
                    uiAmazon.BringOnFalseStart();
                    elapsedFalseStartReset = 0f;
                }
            }
            else if (gameData.raceStatus == GameData.RACE_1) 
            {
                // countdownTime is not zeroed on the move to GO. The GO state does not read it,
                // and the next RACE_2 step is reached only after RACE_3 has zeroed it.
                gameData.countdownTime += Time.deltaTime;
                if (gameData.countdownTime >= 1f) 
                {
                    gameData.raceStatus = GameData.RACE_GO_CD;
                    uiAmazon.BringOnGo();
                    uiAmazon.ShowSpeedBar();
                    // The starter pistol and the clock reset happen only on the first track piece.
                    // Later pieces keep the running raceTime.
                    if (this.currentRaceTrackIndex == 0) 
                    {
                        sFX.StarterPistol();
                        gameData.raceTime = 0f;
                    }
                    // Players using the mat input have the feet and left-right prompts removed at
                    // GO.
                    if (gameData.usingGARNORENMatInput == true) 
                    {
                        uiAmazon.BringOffFeet();
                        uiAmazon.BringOffLR();
                    }
                }

                if(!twoFeetDown) 
                {
                    gameData.raceStatus = GameData.RACE_FALSE_START;
                    uiAmazon.BringOnFalseStart();
                    elapsedFalseStartReset = 0f;
                }
            } 
            else if (gameData.raceStatus == GameData.RACE_GO_CD) 
            {
                // The race clock stops during cut-scenes. After a timeout it is pinned to the
                // level limit, so the shown time does not run past the limit.
                if(!gameData.isCutScene) 
                {
                    if(isOutOfTime) 
                    {
                        gameData.raceTime = courseData.course.levelCompleteTime[gameData.currentCourseLevel - 1];
                    }
                    else 
                    {
                        gameData.raceTime += Time.deltaTime;
                    }
                }
                // The null check matters here because the teardown in fade state 3 destroys the
                // athlete object.
                if(playerRMC.airborneState.toEaseToFinish && athleteAnim != null)
                {
                    athleteAnim.DipForFinishLine();
                }
                
                // When raceOver arrives, the status moves to RACE_OVER in the same frame, so this
                // GO branch stops running.
                if(playerRMC.airborneState.raceOver) 
                {
                    gameData.raceStatus = GameData.RACE_OVER;
                    gameData.sloMoStatus = 3;
                    athleteAnim.StopRunningBoy();
                }
            } 

            if((gameData.fadeOutShamenState >= 0 && gameData.fadeOutShamenState < 3)
            || gameData.fadeOutShamenState == 10) 
            {
                // Chaser steering runs only if this race uses a boulder, falling debris or queen
                // bee, only outside cut-scenes, and only until a launch sets ignoreBoulderWP. It
                // follows boulderWayPoint, based on the chaser's own track piece, not the
                // runner's.
                if (isUsingBoulder || isUsingFallingDebris || isUsingQueenBee) 
                {
                    if (!gameData.isCutScene && !ignoreBoulderWP) 
                    {
                        if (boulderCurrentRaceTrackOn == 25 || boulderCurrentRaceTrackOn == 35  // WET SUMMIT
                        || boulderCurrentRaceTrackOn == 84 || boulderCurrentRaceTrackOn == 43   // STEPPING POLE
                        || boulderCurrentRaceTrackOn == 36 || boulderCurrentRaceTrackOn == 85   // HIPPO BOUNCE
                        || boulderCurrentRaceTrackOn == 23 || boulderCurrentRaceTrackOn == 43   // ASAMA TREE CHASE
                        || boulderCurrentRaceTrackOn == 75 || boulderCurrentRaceTrackOn == 31   // GROWING VINES
                        || boulderCurrentRaceTrackOn == 40 || boulderCurrentRaceTrackOn == 41   // LOG TUNNEL
                        || boulderCurrentRaceTrackOn == 24 || boulderCurrentRaceTrackOn == 108  // ROOT BOMB
                        || boulderCurrentRaceTrackOn == 106 || boulderCurrentRaceTrackOn == 107  // PODIUM ALT
                        || boulderCurrentRaceTrackOn == 11  // TIRE SWING
                        || boulderCurrentRaceTrackOn == 0   // START AREA
                        || boulderCurrentRaceTrackOn == 44 || boulderCurrentRaceTrackOn == 45 || boulderCurrentRaceTrackOn == 46 || boulderCurrentRaceTrackOn == 47 || boulderCurrentRaceTrackOn == 48 // STEPPING STONES
                        || boulderCurrentRaceTrackOn == 78 || boulderCurrentRaceTrackOn == 79 || boulderCurrentRaceTrackOn == 80 || boulderCurrentRaceTrackOn == 77 || boulderCurrentRaceTrackOn == 81// BALANCING LOG
                        || boulderCurrentRaceTrackOn == 39 // CLIMBING NET
                        || boulderCurrentRaceTrackOn == 76 || boulderCurrentRaceTrackOn == 109 || boulderCurrentRaceTrackOn == 126 || boulderCurrentRaceTrackOn == 127// SLIDING DOOR
                        || boulderCurrentRaceTrackOn == 82 || boulderCurrentRaceTrackOn == 110 || boulderCurrentRaceTrackOn == 128  // FROZEN LAKE JUMPS
                        || boulderCurrentRaceTrackOn == 103 || boulderCurrentRaceTrackOn == 129  // WOBBLY FLIPPY STEPS
                        || boulderCurrentRaceTrackOn == 32 || boulderCurrentRaceTrackOn == 83 // ICE FLOES
                        || boulderCurrentRaceTrackOn == 37 || boulderCurrentRaceTrackOn == 104 // SKIS WET SLOPE
                        || boulderCurrentRaceTrackOn == 26 || boulderCurrentRaceTrackOn == 42 // SOLID LILY PADS
                        || boulderCurrentRaceTrackOn == 27  // JUMP DOWN
                        || boulderCurrentRaceTrackOn == 38  // TREE ROOT CHASE
                        || boulderCurrentRaceTrackOn == 28  // HEAVY MUD SLIDE
                        || boulderCurrentRaceTrackOn == 33  // STEEP MUD SLIDE UP
                        || boulderCurrentRaceTrackOn == 29  // STEEP MUD SLIDE DOWN
                        || boulderCurrentRaceTrackOn == 86  // GRITTY WATERFALL II
                        || boulderCurrentRaceTrackOn == 87 || boulderCurrentRaceTrackOn == 89 || boulderCurrentRaceTrackOn == 88 // MUD SLIDE SINGLES
                        || boulderCurrentRaceTrackOn == 16 || boulderCurrentRaceTrackOn == 18 // GRASS WOBBLE, GRASS WOBBLE II
                        || boulderCurrentRaceTrackOn == 17 || boulderCurrentRaceTrackOn == 19 // JUNGLE GYM, JUNGLE GYM II
                        || boulderCurrentRaceTrackOn == 28    // SPIKE ROOF HEAVY MUD
                        || boulderCurrentRaceTrackOn == 49 || boulderCurrentRaceTrackOn == 50 || boulderCurrentRaceTrackOn == 51 || boulderCurrentRaceTrackOn == 52 || boulderCurrentRaceTrackOn == 53 || boulderCurrentRaceTrackOn == 54 // HOPSCOTCH
                        || boulderCurrentRaceTrackOn == 115 // PODIUM ALT STAIR CLIMBER
                        || boulderCurrentRaceTrackOn == 122 || boulderCurrentRaceTrackOn == 123 || boulderCurrentRaceTrackOn == 124 || boulderCurrentRaceTrackOn == 125
                        || boulderCurrentRaceTrackOn == 55 || boulderCurrentRaceTrackOn == 56 || boulderCurrentRaceTrackOn == 57 || boulderCurrentRaceTrackOn == 58 || boulderCurrentRaceTrackOn == 59 || boulderCurrentRaceTrackOn == 60 || boulderCurrentRaceTrackOn == 61 || boulderCurrentRaceTrackOn == 62 // ICE WALL
                        || boulderCurrentRaceTrackOn == 116 || boulderCurrentRaceTrackOn == 117 || boulderCurrentRaceTrackOn == 120 || boulderCurrentRaceTrackOn == 121// ICE WALL WALL CLIMBER
                        || boulderCurrentRaceTrackOn == 63 || boulderCurrentRaceTrackOn == 64 || boulderCurrentRaceTrackOn == 65 || boulderCurrentRaceTrackOn == 66 || boulderCurrentRaceTrackOn == 67 || boulderCurrentRaceTrackOn == 68 || boulderCurrentRaceTrackOn == 105 || boulderCurrentRaceTrackOn == 69 || boulderCurrentRaceTrackOn == 70 || boulderCurrentRaceTrackOn == 119 || boulderCurrentRaceTrackOn == 111 // SKY BLOCKS
                        || boulderCurrentRaceTrackOn == 118 || boulderCurrentRaceTrackOn == 111 // PODIUM CHAMBER / STAIR CLIMBER
                        || boulderCurrentRaceTrackOn == 71 || boulderCurrentRaceTrackOn == 112  // WEB TRAP
                        || boulderCurrentRaceTrackOn == 72 || boulderCurrentRaceTrackOn == 73 || boulderCurrentRaceTrackOn == 113  // FLOODED FIELD
                        || boulderCurrentRaceTrackOn == 74 || boulderCurrentRaceTrackOn == 114 // ARROW ROAD
                        || boulderCurrentRaceTrackOn == 90 || boulderCurrentRaceTrackOn == 91 || boulderCurrentRaceTrackOn == 92 || boulderCurrentRaceTrackOn == 93 || boulderCurrentRaceTrackOn == 94 || boulderCurrentRaceTrackOn == 95 || boulderCurrentRaceTrackOn == 96 || boulderCurrentRaceTrackOn == 97 || boulderCurrentRaceTrackOn == 98// PYRAMID CLIMB
                        || boulderCurrentRaceTrackOn == 99 || boulderCurrentRaceTrackOn == 100 || boulderCurrentRaceTrackOn == 101 || boulderCurrentRaceTrackOn == 102// BOUNCING HIPPO
                        || boulderCurrentRaceTrackOn == 75 || boulderCurrentRaceTrackOn == 82 || boulderCurrentRaceTrackOn == 110 || boulderCurrentRaceTrackOn == 128// GROWING VINES || FROZEN LAKE
                        || boulderCurrentRaceTrackOn == 82 || boulderCurrentRaceTrackOn == 110 || boulderCurrentRaceTrackOn == 128// FROZEN LAKE
                        || boulderCurrentRaceTrackOn == 103 || boulderCurrentRaceTrackOn == 129// FROZEN LAKE II
                        )
                        {
                            // When more than one chaser flag is set, the boulder takes priority
                            // over falling debris, and falling debris over the bee. distanceToWP
                            // is a shared field that the runner steering below also writes.
                            if(boulderWayPoint.currentWp < boulderWayPoint.waypoints.Length) 
                            {
                                if(isUsingBoulder) 
                                {
                                    distanceToWP = Vector3.Distance(boulderGO.transform.position, boulderWayPoint.waypoints[boulderWayPoint.currentWp].transform.position);
                                }
                                else if(isUsingFallingDebris) 
                                {
                                    distanceToWP = Vector3.Distance(fallingDebrisGO.transform.position, boulderWayPoint.waypoints[boulderWayPoint.currentWp].transform.position);
                                }
                                else if(isUsingQueenBee) 
                                {
                                    distanceToWP = Vector3.Distance(queenBeeGO.transform.position, boulderWayPoint.waypoints[boulderWayPoint.currentWp].transform.position);
                                }
                                // A chaser counts a waypoint as passed within 6 units. This is
                                // wider than the runner's 1 to 3 units.
                                if(distanceToWP <= 6f) 
                                {
                                    boulderWayPoint.currentWp++; 
                                }
                                // The bound is checked again because the increment above can move
                                // currentWp past the last waypoint. LookRotation would then index
                                // past the array.
                                if(boulderWayPoint.currentWp < boulderWayPoint.waypoints.Length) 
                                {
                                    if(isUsingBoulder) 
                                    {
                                    // The chaser turns toward the next waypoint by a fraction
                                    // deltaTime * 2.8 each frame. At 60 fps that is about 0.047,
                                    // under 5% of the remaining turn per frame. Zeroing the x and
                                    // z parts of the quaternion leaves only a turn about the
                                    // vertical axis.
                                    Quaternion newRotation = Quaternion.LookRotation(boulderWayPoint.waypoints[boulderWayPoint.currentWp].transform.position - boulderGO.transform.position);
                                    Quaternion rotation = Quaternion.Slerp(boulderGO.transform.rotation, newRotation, Time.deltaTime * 2.8f);
                                    rotation.x = 0f;
                                    rotation.z = 0f;
                                    boulderGO.transform.rotation = rotation;
                                    }
                                    else if(isUsingFallingDebris) 
                                    {
                                    Quaternion newRotation = Quaternion.LookRotation(boulderWayPoint.waypoints[boulderWayPoint.currentWp].transform.position - fallingDebrisGO.transform.position);
                                    Quaternion rotation = Quaternion.Slerp(fallingDebrisGO.transform.rotation, newRotation, Time.deltaTime * 2.8f);
                                    rotation.x = 0f;
                                    rotation.z = 0f;
                                    fallingDebrisGO.transform.rotation = rotation;
                                    }
                                    else if(isUsingQueenBee) 
                                    {
                                    Quaternion newRotation = Quaternion.LookRotation(boulderWayPoint.waypoints[boulderWayPoint.currentWp].transform.position - queenBeeGO.transform.position);
                                    Quaternion rotation = Quaternion.Slerp(queenBeeGO.transform.rotation, newRotation, Time.deltaTime * 2.8f);
                                    rotation.x = 0f;
                                    rotation.z = 0f;
                                    queenBeeGO.transform.rotation = rotation;
                                    }
                                }
                            }
                        }
                    }
                }

                // Runner steering is skipped during cut-scenes. It applies only on the listed
                // track pieces and uses trackWayPoint.
                if(!gameData.isCutScene) 
                {
                if (gameData.currentRaceTrackOn == 25 || gameData.currentRaceTrackOn == 35  // WET SUMMIT
                || gameData.currentRaceTrackOn == 84 || gameData.currentRaceTrackOn == 43   // STEPPING POLE
                || gameData.currentRaceTrackOn == 36 || gameData.currentRaceTrackOn == 85   // HIPPO BOUNCE
                || gameData.currentRaceTrackOn == 23 || gameData.currentRaceTrackOn == 43   // ASAMA TREE CHASE
                || gameData.currentRaceTrackOn == 75 || gameData.currentRaceTrackOn == 31   // GROWING VINES
                || gameData.currentRaceTrackOn == 40 || gameData.currentRaceTrackOn == 41   // LOG TUNNEL
                || gameData.currentRaceTrackOn == 24 || gameData.currentRaceTrackOn == 108  // ROOT BOMB
                || gameData.currentRaceTrackOn == 106 || gameData.currentRaceTrackOn == 107  // PODIUM ALT
                || gameData.currentRaceTrackOn == 11  // TIRE SWING
                || gameData.currentRaceTrackOn == 0   // START AREA
                || gameData.currentRaceTrackOn == 99
                || gameData.currentRaceTrackOn == 90 || gameData.currentRaceTrackOn == 91 || gameData.currentRaceTrackOn == 92 || gameData.currentRaceTrackOn == 93 || gameData.currentRaceTrackOn == 94 || gameData.currentRaceTrackOn == 95 // SPIKE ROOF
                || gameData.currentRaceTrackOn == 49 || gameData.currentRaceTrackOn == 50 || gameData.currentRaceTrackOn == 51 || gameData.currentRaceTrackOn == 52 || gameData.currentRaceTrackOn == 53 || gameData.currentRaceTrackOn == 54 // HOPSCOTCH
                || gameData.currentRaceTrackOn == 115 // PODIUM ALT STAIR CLIMBER
                || gameData.currentRaceTrackOn == 122 || gameData.currentRaceTrackOn == 123 || gameData.currentRaceTrackOn == 124 || gameData.currentRaceTrackOn == 125
                || gameData.currentRaceTrackOn == 55 || gameData.currentRaceTrackOn == 100 || gameData.currentRaceTrackOn == 56 
                || gameData.currentRaceTrackOn == 101 || gameData.currentRaceTrackOn == 57 || gameData.currentRaceTrackOn == 102 
                || gameData.currentRaceTrackOn == 58 || gameData.currentRaceTrackOn == 59 
                || gameData.currentRaceTrackOn == 60 || gameData.currentRaceTrackOn == 61 || gameData.currentRaceTrackOn == 62 // ICE WALL
                || gameData.currentRaceTrackOn == 116 || gameData.currentRaceTrackOn == 117 || gameData.currentRaceTrackOn == 120 || gameData.currentRaceTrackOn == 121
                || gameData.currentRaceTrackOn == 63 || gameData.currentRaceTrackOn == 64 || gameData.currentRaceTrackOn == 65 || gameData.currentRaceTrackOn == 66 || gameData.currentRaceTrackOn == 67 || gameData.currentRaceTrackOn == 68 || gameData.currentRaceTrackOn == 105 || gameData.currentRaceTrackOn == 69 || gameData.currentRaceTrackOn == 70 || gameData.currentRaceTrackOn == 119 || gameData.currentRaceTrackOn == 118 || gameData.currentRaceTrackOn == 111 // SKY BLOCKS
                || gameData.currentRaceTrackOn == 71 || gameData.currentRaceTrackOn == 112  // WEB TRAP
                || gameData.currentRaceTrackOn == 72 || gameData.currentRaceTrackOn == 73 || gameData.currentRaceTrackOn == 113 // FLOODED FIELD
                || gameData.currentRaceTrackOn == 74 || gameData.currentRaceTrackOn == 114// ARROW ROAD
                || gameData.currentRaceTrackOn == 44 || gameData.currentRaceTrackOn == 45 || gameData.currentRaceTrackOn == 46 || gameData.currentRaceTrackOn == 47 || gameData.currentRaceTrackOn == 48 // STEPPING STONES
                || gameData.currentRaceTrackOn == 78 || gameData.currentRaceTrackOn == 79 || gameData.currentRaceTrackOn == 80 || gameData.currentRaceTrackOn == 77 || gameData.currentRaceTrackOn == 81 // BALANCING LOG
                || gameData.currentRaceTrackOn == 32 || gameData.currentRaceTrackOn == 83 // ICE FLOES
                || gameData.currentRaceTrackOn == 39 // CLIMBING NET
                || gameData.currentRaceTrackOn == 76 || gameData.currentRaceTrackOn == 109 || gameData.currentRaceTrackOn == 126 || gameData.currentRaceTrackOn == 127// SLIDING DOOR
                || gameData.currentRaceTrackOn == 82 || gameData.currentRaceTrackOn == 110 || gameData.currentRaceTrackOn == 128 // FROZEN LAKE JUMPS
                || gameData.currentRaceTrackOn == 103 || gameData.currentRaceTrackOn == 129// WOBBLY FLIPPY III
                || gameData.currentRaceTrackOn == 37 || gameData.currentRaceTrackOn == 104 // SKIS BACK
                || gameData.currentRaceTrackOn == 26 || gameData.currentRaceTrackOn == 42 // SOLID LILY PADS
                || gameData.currentRaceTrackOn == 27  // JUMP DOWN
                || gameData.currentRaceTrackOn == 38  // TREE ROOT CHASE
                || gameData.currentRaceTrackOn == 28  // HEAVY MUD SLIDE
                || gameData.currentRaceTrackOn == 33  // STEEP MUD SLIDE UP
                || gameData.currentRaceTrackOn == 29  // STEEP MUD SLIDE DOWN
                || gameData.currentRaceTrackOn == 86  // GRITTY WATERFALL II
                || gameData.currentRaceTrackOn == 87 || gameData.currentRaceTrackOn == 89 || gameData.currentRaceTrackOn == 88 // MUD SLIDE SINGLES
                || gameData.currentRaceTrackOn == 17 || gameData.currentRaceTrackOn == 19 // JUNGLE GYM II
                || gameData.currentRaceTrackOn == 16 || gameData.currentRaceTrackOn == 18 // GRASS WOBBLE II
                ) 
                {
                    // Check for Game Field WayPoint
                    if (gameData.currentRaceTrackOn != 44 && gameData.currentRaceTrackOn != 45 && gameData.currentRaceTrackOn != 46
                    && gameData.currentRaceTrackOn != 78 && gameData.currentRaceTrackOn != 79 && gameData.currentRaceTrackOn != 80
                    && trackWayPoint.currentWp < trackWayPoint.waypoints.Length) 
                    {
                        distanceToWP = Vector3.Distance(athleteAnimGO.transform.position, trackWayPoint.waypoints[trackWayPoint.currentWp].transform.position);
                        // Pass distance is 3 units by default, 1 unit on pieces 94, 76, 109, 126
                        // and 127, and 2 units on 16 to 19, 27 and 39. Example: at 2.5 units from
                        // the waypoint the runner passes it on piece 25 but not on piece 94.
                        float passDistance = 3f;
                        if (gameData.currentRaceTrackOn == 94 || gameData.currentRaceTrackOn == 76 || gameData.currentRaceTrackOn == 109
                        || gameData.currentRaceTrackOn == 126 || gameData.currentRaceTrackOn == 127)
                        {
                            passDistance = 1f;
                        }
                        else if (gameData.currentRaceTrackOn == 18 || gameData.currentRaceTrackOn == 19 || gameData.currentRaceTrackOn == 17
                        || gameData.currentRaceTrackOn == 16 || gameData.currentRaceTrackOn == 27 || gameData.currentRaceTrackOn == 39)
                        {
                            passDistance = 2f;
                        }
                        if (distanceToWP <= passDistance)
                        {
                            trackWayPoint.currentWp++;
                        }
                        // On the steep mud slide pieces 88 and 29, the slide camera is switched
                        // off once the runner has passed waypoint index 6.
                        if (gameData.currentRaceTrackOn == 88 || gameData.currentRaceTrackOn == 29)
                        {
                            if (trackWayPoint.currentWp >= 7)
                            {
                                steepMudslideDownCam.SetActive(false);
                            }
                        }
                        // Same re-check as for the chaser. The runner turns faster, at deltaTime *
                        // 4 per frame, about 6.7% of the remaining turn at 60 fps.
                        if (trackWayPoint.currentWp < trackWayPoint.waypoints.Length)
                        {
                            Quaternion newRotation = Quaternion.LookRotation(trackWayPoint.waypoints[trackWayPoint.currentWp].transform.position - athleteAnimGO.transform.position);
                            Quaternion rotation = Quaternion.Slerp(athleteAnimGO.transform.rotation, newRotation, Time.deltaTime * 4f);
                            rotation.x = 0f;
                            rotation.z = 0f;
                            athleteAnimGO.transform.rotation = rotation;
                        }
                    }
                }
                }

                // Rope swing. Status 0 waits for a jump that caught the rope. The runner is then
                // parented to the rope holder at local zero, with gravity off and velocities
                // zeroed, and the rope starts swinging.
                if (this.caughtRopeStatus == 0) 
                {
                    if (this.airborneState.jumpStatus == 1 && this.airborneState.hasCaughtRope) 
                    {
                        this.swingRope.BeginSwinging();
                        this.caughtRopeStatus = 1;
                        this.runnerRB.useGravity = false;
                        this.runnerRB.velocity = new Vector3(0f, 0f, 0f);
                        this.runnerRB.angularVelocity = new Vector3(0f, 0f, 0f);
                        this.runnerRB.transform.parent = this.runnerOnRope.transform;
                        this.runnerRB.transform.localPosition = new Vector3(0f, 0f, 0f);
                        this.runnerRB.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
                    }
                }
                else if (this.caughtRopeStatus == 1) 
                {
                    // While on the rope, the local pose is set to zero every frame so nothing can
                    // drift the runner away from the holder.
                    this.runnerRB.transform.localPosition = new Vector3(0f, 0f, 0f);
                    this.runnerRB.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
                    // When the rope reports status 0, the runner is detached at the holder's world
                    // pose, gravity is restored and JumpOff is called. Status 2 then waits until a
                    // landing resets it to 0.
                    if (this.swingRope.ropeStatus == 0) 
                    {
                        this.runnerRB.transform.parent = null;
                        this.runnerRB.transform.position = this.runnerOnRope.transform.position;
                        this.runnerRB.transform.rotation = this.runnerOnRope.transform.rotation;
                        this.runnerRB.useGravity = true;
                        this.caughtRopeStatus = 2;
                        this.airborneState.jumpStatus = 0;
                        this.JumpOff();
                    }
                }

                if (this.airborneState.hasLanded) 
                {
                    // A landing resets the rope status, so a later rope can be caught again.
                    this.caughtRopeStatus = 0;
                }

                if (airborneState.isDrowning) 
                {
                    // The drowning flag is cleared after the reset, so the position reset runs
                    // once per drowning.
                    ResetPositionFromDrowning();
                    airborneState.isDrowning = false;
                }

                // Downhill skid. On the first frame of toSlowDownHill while skidding, the skid
                // clip and sound play and one impulse of 11 is added against the run direction:
                // direction 2 pushes +x, 0 pushes -x, 1 pushes -z and 3 pushes +z.
                // skidToStopDownhill 1 keeps this from repeating.
                if (this.airborneState.toSlowDownHill && this.airborneState.isSkidDownhill) 
                {
                    if (this.skidToStopDownhill == 0) 
                    {
                        this.athleteAnim.athleteAnim.Play("Skid To Stop");
                        sFX.SkidToStop();
                        this.skidToStopDownhill = 1;
                        Vector3 force = new Vector3(0f, 0f, 0f);
                        if (this.currentRaceCompassDirection == 2) 
                        {
                            force = new Vector3(11f, 0f, 0f);
                        }
                        else if (this.currentRaceCompassDirection == 0) 
                        {
                            force = new Vector3(-11f, 0f, 0f);
                        }
                        if (this.currentRaceCompassDirection == 1) 
                        {
                            force = new Vector3(0f, 0f, -11f);
                        }
                        else if (this.currentRaceCompassDirection == 3) 
                        {
                            force = new Vector3(0f, 0f, 11f);
                        }
                        this.runnerRB.AddForce(force, ForceMode.Impulse);
                    }
                }
                else if (this.airborneState.isSkidDownhill) 
                {
                    if (this.skidToStopDownhill == 1 && !this.athleteAnim.athleteAnim.IsPlaying("Skid To Stop"))
                    {
                        this.athleteAnim.athleteAnim.Play("Skid To Stop");
                        sFX.SkidToStop();
                    }
                }
                else if (!this.airborneState.isSkidDownhill && this.skidToStopDownhill == 1) 
                {
                    this.skidToStopDownhill = 0;
                }

                // Slows the runner at 100 units per second down to a floor of 5. Example: from 20
                // at 60 fps it loses about 1.67 per frame and reaches 5 after 0.15 s.
                if (this.airborneState.toSlowDownHill) 
                {
                    this.playerRMC.speed -= Time.deltaTime * 100f;
                    if (this.playerRMC.speed <= 5f) 
                    {
                        this.playerRMC.speed = 5f;
                    }
                }

                // Lily pads. State 0 skids with a +x impulse of 12. State 1 decelerates at 5 per
                // second and waits for the skid clip to end with speed at or below 10, then goes
                // to the poised idle and state 4. State 4 waits for the both-feet jump at the end
                // of this method, which sets state 2.
                if (this.airborneState.toSlowDown && this.airborneState.isLillyPad) 
                {
                    if (this.lillyPadState == 0) 
                    {
                        this.athleteAnim.athleteAnim.Play("Skid To Stop");
                        sFX.SkidToStop();
                        this.lillyPadState = 1;
                        Vector3 force = new Vector3(12f, 0f, 0f);
                        this.runnerRB.AddForce(force, ForceMode.Impulse);
                        this.athleteAnim.isStanding = true;
                        this.athleteAnim.isReadyToJump = true;
                    }
                    else if (this.lillyPadState == 1) 
                    {
                        // This 5 per second slowdown adds to the 100 per second general slowdown
                        // further down, which also applies while toSlowDown is set.
                        this.playerRMC.speed -= Time.deltaTime * 5.0f;
                        if (!athleteAnim.athleteAnim.IsPlaying("Skid To Stop") 
                        && playerRMC.speed <= 10f) 
                        {
                            this.athleteAnim.athleteAnim.Play("Stepping Stone Poised Idle");
                            this.athleteAnim.steppingStoneJumpCompleted = true;
                            this.athleteAnim.isSteppingStones = true;
                            this.playerRMC.speed = 0f;
                            this.lillyPadState = 4;

                            playerRMC.SlowRunner();
                            playerRMC.targetGear = 0;
                        }
                    }
                    else if (this.lillyPadState == 2) 
                    {
                        // State 2 waits for the lead-in clip, then queues the three jump clips and
                        // the idle. The runner is tweened over 0.47 s: to the first stone's
                        // position on the first jump, and 3.62 units further along x on later
                        // jumps.
                        if (!athleteAnim.athleteAnim.IsPlaying("Stepping Stone Lead in to Jump"))
                        {
                            this.athleteAnim.athleteAnim.Play("Stepping Stone Jump Part 1");
                            this.athleteAnim.athleteAnim.PlayQueued("Stepping Stone Jump Part 2");
                            this.athleteAnim.athleteAnim.PlayQueued("Stepping Stone Land From Jump");
                            this.athleteAnim.athleteAnim.PlayQueued("Stepping Stone Poised Idle");
                            if (steppingStones.currentStone == 0)
                            {
                                sFX.PlayVoiceHup(currentGenderId);
                                LeanTween.move(athleteAnimGO, steppingStones.stones[steppingStones.currentStone].transform.position, 0.47f);
                            }
                            else 
                            {
                                // The landing point takes x from the athlete object and y and z
                                // from the rigidbody's transform.
                                Vector3 landingPosition = new Vector3(athleteAnimGO.transform.position.x + 3.62f, 
                                runnerRB.transform.position.y,
                                runnerRB.transform.position.z);
                                sFX.PlayVoiceHup(currentGenderId);
                                LeanTween.move(athleteAnimGO, landingPosition, 0.47f);
                            }
                            this.lillyPadState = 3;
                        }
                    }
                    else if (this.lillyPadState == 3) 
                    {
                        // State 3 waits until both jump clips are done, counts the stone and
                        // clears the both-feet tracking, so the next jump needs a fresh two-footed
                        // press.
                        if (!athleteAnim.athleteAnim.IsPlaying("Stepping Stone Jump Part 1") 
                        && !athleteAnim.athleteAnim.IsPlaying("Stepping Stone Jump Part 2"))
                        {
                            this.athleteAnim.steppingStoneJumpCompleted = true;
                            this.steppingStones.currentStone++;
                            this.lillyPadState = 4;
                            hasJumpedTwice = false;
                            bothFeetStatus = 0;
                            elapsedTimeBothFeetLast = 0f;
                        }
                    }
                    else if (this.lillyPadState == 4 && steppingStones.currentStone == 6) 
                    {
                        this.airborneState.toSlowDown = false;
                        this.airborneState.isLillyPad = false;
                        this.athleteAnim.isStanding = false;
                        this.athleteAnim.isSteppingStones = false;
                        this.lillyPadState = 0;
                    }
                }

                // Step climbing. On piece 28 the climbing pose is held while speed falls at 100
                // per second to 0. On other pieces one step is taken as soon as the climb starts,
                // and the queued-step check above handles later steps.
                if (this.airborneState.isClimbingSteps) 
                {
                    if(gameData.currentRaceTrackOn == 28)
                    {
                        this.athleteAnim.isClimbingSteps = true;
                        this.playerRMC.speed -= Time.deltaTime * 100f;
                        if (this.playerRMC.speed <= 0f) 
                        {
                            this.playerRMC.speed = 0f;
                        }

                        if(gameData.climbingStepsState == 0)
                        {
                            gameData.climbingStepsState = 1;
                        }
                    }
                    else 
                    {
                        athleteAnim.isClimbingSteps = false;
                        if(gameData.climbingStepsState == 0)
                        {
                            gameData.climbingStepsState = 1;
                            gameData.TakeNextStep();
                        }
                    }
                }
                else 
                {
                    // Leaving the steps resets climbingStepsState, so the next stairway starts
                    // again from 0.
                    this.gameData.climbingStepsState = 0;
                    this.athleteAnim.isClimbingSteps = false;
                }

                // Hopscotch. First the spike roof check: when a scared landing completes, the roof
                // is lowered one stage with a single drop sound. If no stage is in progress and
                // three stages are already down, the race ends as a failure before the fourth
                // lowering.
                if (this.airborneState.toSlowDown && this.airborneState.isHopscotch) 
                {
                    if(athleteAnim.landingScared && athleteAnim.CheckHasLanded()) 
                    {
                        if(hopScotches.spikeLoweredState == 0 && hopScotches.spikeLoweredCount == 3) 
                        {
                            gameData.raceStatus = GameData.RACE_OVER;
                            sFX.StopAmbient();
                            FadeToShamenScene(false);
                        }

                        sFX.CeilingDropSingle();
                        hopScotches.LowerSpikeRoof();
                    }

                    // MODE_READY skids and tweens the runner to the cliff stopping point over
                    // 0.666 s. The hopscotch animation flags are set here, with
                    // hasStartedHopScotch cleared so the idle pose holds until the first hop.
                    if (this.hopscotchMode == HopScotch.MODE_READY) 
                    {
                        this.athleteAnim.athleteAnim.Play("Skid To Stop");
                        sFX.SkidToStop();
                        this.hopscotchMode = HopScotch.MODE_SKIDDING_TO_STOP;
                        LeanTween.move(athleteAnimGO, stoppingPointCliff.transform.position, 0.666f);
                        gameData.isHeadingToStoppingPoint = true;
                        this.athleteAnim.isStanding = true;
                        this.athleteAnim.isHopScotch = true;
                        this.athleteAnim.hasStartedHopScotch = false;
                    }
                    else if (this.hopscotchMode == HopScotch.MODE_SKIDDING_TO_STOP) 
                    {
                        // Standing on the tiles requires both the skid clip to have ended and
                        // speed at or below 10. Until then this mode repeats every frame.
                        if (!this.athleteAnim.athleteAnim.IsPlaying("Skid To Stop")) 
                        {
                            gameData.isHeadingToStoppingPoint = false;
                            if (this.playerRMC.speed <= 10f) 
                            {
                                this.athleteAnim.athleteAnim.Play("Stepping Stone Poised Idle");
                                this.playerRMC.speed = 0f;
                                this.hopscotchMode = HopScotch.MODE_BOTH_FEET_DOWN;

                                playerRMC.SlowRunner();
                                playerRMC.targetGear = 0;
                            }
                        }
                    }
                    else if (this.hopscotchMode == HopScotch.MODE_BOTH_FEET_DOWN) 
                    {
                        // Until the first hop has started, the poised idle is restarted whenever
                        // it stops, so the runner does not drop out of the pose.
                        if (!this.athleteAnim.hasStartedHopScotch) 
                        {
                            if(!athleteAnim.athleteAnim.IsPlaying("Stepping Stone Poised Idle"))
                            {
                                this.athleteAnim.athleteAnim.Play("Stepping Stone Poised Idle");
                            }
                        }
                        else 
                        {
                            if (this.hopscotchTakeOffState == HopScotch.TAKE_OFF_STATE_BOTH_FEET_JUMP_UP) 
                            {
                                this.athleteAnim.CheckHasHoppedFromBothFeetToBothFeet();
                                if(athleteAnim.athleteAnim.IsPlaying("Start Standing Jumps to Both Legs IN AIR")
                                || athleteAnim.athleteAnim.IsPlaying("Jump from Both Legs to Both Legs IN AIR"))
                                {
                                    // isInMotionHopscotch keeps MoveHopScotch from being called
                                    // again on later frames while the in-air clip is still
                                    // playing.
                                    if(!isInMotionHopscotch)
                                    {
                                        MoveHopScotch();
                                    }
                                }
                                if(isInMotionHopscotch && athleteAnim.HasLandedBothFeetToBothFeet())
                                {
                                    LandedOnHopscoth();
                                }
                            }
                            else if (this.hopscotchTakeOffState == HopScotch.TAKE_OFF_STATE_LEFT_FOOT_HOP_UP) 
                            {
                                this.athleteAnim.CheckHasHoppedFromLeftFootToBothFeet();
                                if(athleteAnim.athleteAnim.IsPlaying("Jump from Left Leg to Both Legs IN AIR")
                                && !isInMotionHopscotch)
                                {
                                    MoveHopScotch();
                                }
                                if(isInMotionHopscotch && athleteAnim.HasLandedLeftLegToBothFeet())
                                {
                                    LandedOnHopscoth();
                                }
                            }
                            else if (this.hopscotchTakeOffState == HopScotch.TAKE_OFF_STATE_RIGHT_FOOT_HOP_UP) 
                            {
                                this.athleteAnim.CheckHasHoppedFromRightFootToBothFeet();
                                if(athleteAnim.athleteAnim.IsPlaying("Jump from Right Leg to Both Legs IN AIR")
                                && !isInMotionHopscotch)
                                {
                                    MoveHopScotch();
                                }
                                if(isInMotionHopscotch && athleteAnim.HasLandedRightLegToBothFeet())
                                {
                                    LandedOnHopscoth();
                                }
                            }
                        }
                    }
                    else if (this.hopscotchMode == HopScotch.MODE_LEFT_FOOT_DOWN) 
                    {
                        if (this.hopscotchTakeOffState == HopScotch.TAKE_OFF_STATE_BOTH_FEET_JUMP_UP) 
                        {
                            this.athleteAnim.CheckHasHoppedFromBothFeetToLeftFoot();
                            if(athleteAnim.athleteAnim.IsPlaying("Start Standing Jumps to Left Leg IN AIR")
                                || athleteAnim.athleteAnim.IsPlaying("Jump from Both Legs to Left Leg IN AIR"))
                            {
                                if(!isInMotionHopscotch)
                                {
                                    MoveHopScotch();
                                }
                            }
                            if(isInMotionHopscotch && athleteAnim.HasLandedBothLegsToLeftLeg())
                            {
                                LandedOnHopscoth();
                            }
                        }
                        else if (this.hopscotchTakeOffState == HopScotch.TAKE_OFF_STATE_LEFT_FOOT_HOP_UP) 
                        {
                            this.athleteAnim.CheckHasHoppedFromLeftFootToLeftFoot();
                            if(athleteAnim.athleteAnim.IsPlaying("Jump from Left Leg to Left Leg IN AIR")
                                && !isInMotionHopscotch)
                            {
                                MoveHopScotch();
                            }
                            if(isInMotionHopscotch && athleteAnim.HasLandedLeftLegToLeftLeg())
                            {
                                LandedOnHopscoth();
                            }
                        }
                        else if (this.hopscotchTakeOffState == HopScotch.TAKE_OFF_STATE_RIGHT_FOOT_HOP_UP) 
                        {
                            this.athleteAnim.CheckHasHoppedFromRightFootToLeftFoot();
                            if(athleteAnim.athleteAnim.IsPlaying("Jump from Right Leg to Left Leg IN AIR")
                                && !isInMotionHopscotch)
                            {
                                MoveHopScotch();
                            }
                            if(isInMotionHopscotch && athleteAnim.HasLandedRightLegToLeftLeg())
                            {
                                LandedOnHopscoth();
                            }
                        }
                    }
                    else if (this.hopscotchMode == HopScotch.MODE_RIGHT_FOOT_DOWN) 
                    {
                        if (this.hopscotchTakeOffState == HopScotch.TAKE_OFF_STATE_BOTH_FEET_JUMP_UP) 
                        {
                            this.athleteAnim.CheckHasHoppedFromBothFeetToRightFoot();
                            if(athleteAnim.athleteAnim.IsPlaying("Start Standing Jumps to Right Leg IN AIR")
                                || athleteAnim.athleteAnim.IsPlaying("Jump from Both Legs to Right Leg IN AIR"))
                            {
                                if(!isInMotionHopscotch)
                                {
                                    MoveHopScotch();
                                }
                            }
                            if(isInMotionHopscotch && athleteAnim.HasLandedBothLegsToRightLeg())
                            {
                                LandedOnHopscoth();
                            }
                        }
                        else if (this.hopscotchTakeOffState == HopScotch.TAKE_OFF_STATE_LEFT_FOOT_HOP_UP) 
                        {
                            this.athleteAnim.CheckHasHoppedFromLeftFootToRightFoot();
                            if(athleteAnim.athleteAnim.IsPlaying("Jump from Left Leg to Right Leg IN AIR")
                                && !isInMotionHopscotch)
                            {
                                MoveHopScotch();
                            }
                            if(isInMotionHopscotch && athleteAnim.HasLandedLeftLegToRightLeg())
                            {
                                LandedOnHopscoth();
                            }
                        }
                        else if (this.hopscotchTakeOffState == HopScotch.TAKE_OFF_STATE_RIGHT_FOOT_HOP_UP) 
                        {
                            this.athleteAnim.CheckHasHoppedFromRightFootToRightFoot();
                            if(athleteAnim.athleteAnim.IsPlaying("Jump from Right Leg to Right Leg IN AIR")
                                && !isInMotionHopscotch)
                            {
                                MoveHopScotch();
                            }
                            if(isInMotionHopscotch && athleteAnim.HasLandedRightLegToRightLeg())
                            {
                                LandedOnHopscoth();
                            }
                        }
                    }
                    else if (this.hopscotchMode == HopScotch.MODE_DETECTED_CHECKING_LANDING) 
                    {
                        if(bothFeetStatus == 1 && !twoFeetUp && gameData.leftFootDown && gameData.rightFootDown)
                        {
                            hopscotchMode = HopScotch.MODE_LANDED_BOTH_FEET;
                            isInMotionHopscotch = false;
                        }
                        else if(bothFeetStatus == 0 && !twoFeetUp && gameData.leftFootDown && gameData.rightFootUp)
                        {
                            hopscotchMode = HopScotch.MODE_LANDED_LEFT_FOOT;
                            isInMotionHopscotch = false;
                        }
                        else if(bothFeetStatus == 0 && !twoFeetUp && gameData.rightFootDown && gameData.leftFootUp)
                        {
                            hopscotchMode = HopScotch.MODE_LANDED_RIGHT_FOOT;
                            isInMotionHopscotch = false;
                        }
                    }
                    else if (this.hopscotchMode == HopScotch.MODE_LANDED_BOTH_FEET) 
                    {
                        if (this.hopscotchTakeOffState == HopScotch.TAKE_OFF_STATE_BOTH_FEET_JUMP_UP) 
                        {
                            jumpHopCheck = JumpHopCheck(HopScotch.HOPTILE_BOTH);
                            hopScotches.SetSpikeRoof(jumpHopCheck);
                            
                            this.athleteAnim.HopFromBothFeetToBothFeet(jumpHopCheck);
                        }
                        else if (this.hopscotchTakeOffState == HopScotch.TAKE_OFF_STATE_LEFT_FOOT_HOP_UP) 
                        {
                            jumpHopCheck = JumpHopCheck(HopScotch.HOPTILE_BOTH);
                            hopScotches.SetSpikeRoof(jumpHopCheck);
                            
                            this.athleteAnim.HopFromLeftFootToBothFeet(jumpHopCheck);
                        }
                        else if (this.hopscotchTakeOffState == HopScotch.TAKE_OFF_STATE_RIGHT_FOOT_HOP_UP) 
                        {
                            jumpHopCheck = JumpHopCheck(HopScotch.HOPTILE_BOTH);
                            hopScotches.SetSpikeRoof(jumpHopCheck);
                            
                            this.athleteAnim.HopFromRightFootToBothFeet(jumpHopCheck);
                        }
                        // Back to square 1
                        hopscotchMode = HopScotch.MODE_BOTH_FEET_DOWN;
                    }
                    else if (this.hopscotchMode == HopScotch.MODE_LANDED_LEFT_FOOT) 
                    {
                        if (this.hopscotchTakeOffState == HopScotch.TAKE_OFF_STATE_BOTH_FEET_JUMP_UP) 
                        {
                            jumpHopCheck = JumpHopCheck(HopScotch.HOPTILE_LEFT);
                            hopScotches.SetSpikeRoof(jumpHopCheck);
                            
                            this.athleteAnim.HopFromBothFeetToLeftFoot(jumpHopCheck);
                        }
                        else if (this.hopscotchTakeOffState == HopScotch.TAKE_OFF_STATE_LEFT_FOOT_HOP_UP) 
                        {
                            jumpHopCheck = JumpHopCheck(HopScotch.HOPTILE_LEFT);
                            hopScotches.SetSpikeRoof(jumpHopCheck);
                            
                            this.athleteAnim.HopFromLeftFootToLeftFoot(jumpHopCheck);
                        }
                        else if (this.hopscotchTakeOffState == HopScotch.TAKE_OFF_STATE_RIGHT_FOOT_HOP_UP) 
                        {
                            jumpHopCheck = JumpHopCheck(HopScotch.HOPTILE_LEFT);
                            hopScotches.SetSpikeRoof(jumpHopCheck);
                            
                            this.athleteAnim.HopFromRightFootToLeftFoot(jumpHopCheck);
                        }
                        // Back to square 1
                        hopscotchMode = HopScotch.MODE_LEFT_FOOT_DOWN;
                    }
                    else if (this.hopscotchMode == HopScotch.MODE_LANDED_RIGHT_FOOT) 
                    {
                        if (this.hopscotchTakeOffState == HopScotch.TAKE_OFF_STATE_BOTH_FEET_JUMP_UP) 
                        {
                            jumpHopCheck = JumpHopCheck(HopScotch.HOPTILE_RIGHT);
                            hopScotches.SetSpikeRoof(jumpHopCheck);
                            
                            this.athleteAnim.HopFromBothFeetToRightFoot(jumpHopCheck);
                        }
                        else if (this.hopscotchTakeOffState == HopScotch.TAKE_OFF_STATE_LEFT_FOOT_HOP_UP) 
                        {
                            jumpHopCheck = JumpHopCheck(HopScotch.HOPTILE_RIGHT);
                            hopScotches.SetSpikeRoof(jumpHopCheck);
                            
                            this.athleteAnim.HopFromLeftFootToRightFoot(jumpHopCheck);
                        }
                        else if (this.hopscotchTakeOffState == HopScotch.TAKE_OFF_STATE_RIGHT_FOOT_HOP_UP) 
                        {
                            jumpHopCheck = JumpHopCheck(HopScotch.HOPTILE_RIGHT);
                            hopScotches.SetSpikeRoof(jumpHopCheck);
                            
                            this.athleteAnim.HopFromRightFootToRightFoot(jumpHopCheck);
                        }
                        // Back to square 1
                        hopscotchMode = HopScotch.MODE_RIGHT_FOOT_DOWN;
                    }
                    else if (this.hopscotchMode == HopScotch.MODE_FINISHED_START_RUNNING) 
                    {
                        if (this.athleteAnim.HasCompletedJumps()) 
                        {
                            this.airborneState.toSlowDown = false;
                            this.airborneState.isHopscotch = false;
                            this.athleteAnim.isStanding = false;
                            this.athleteAnim.isHopScotch = false;
                            this.hopscotchMode = HopScotch.MODE_READY;
                            this.hopscotchTakeOffState = HopScotch.TAKE_OFF_STATE_READY;

                            gameData.LaunchPlayerIntoRun(2, 3, 3, playerRMC.maxSpeed * 0.35f);
                        }
                    }
                    else if(this.hopscotchMode == HopScotch.MODE_FINISHED_DO_CUT_SCENE) 
                    {
                        if (this.athleteAnim.HasCompletedJumps()) 
                        {
                            this.airborneState.toSlowDown = false;
                            this.airborneState.isHopscotch = false;
                            this.athleteAnim.isStanding = false;
                            this.athleteAnim.isHopScotch = false;
                            this.hopscotchMode = HopScotch.MODE_READY;
                            this.hopscotchTakeOffState = HopScotch.TAKE_OFF_STATE_READY;

                            gameData.LaunchPlayerIntoRun(2, 3, 3, playerRMC.maxSpeed * 0.35f);
                        }
                    }
                }

                // Hippo bounce. 0 skids; 1 waits for a stop at speed 10 or less, then state 4
                // waits for a jump. 2 hops onto the first hippo, 20 lands and counts a stone, and
                // 3 bounces in a loop. A well-timed jump leads to 5, which moves to the next hippo
                // (6, then 7, back to 3) or to the last bounce (8, 9, 10, then 11 exits).
                if (this.airborneState.toSlowDown) 
                {
                    if (this.airborneState.isHippoBounce) 
                    {
                        if (this.hippoBounceState == 0) 
                        {
                            this.athleteAnim.athleteAnim.Play("Skid To Stop");
                            sFX.SkidToStop();
                            this.hippoBounceState = 1;

                            // Only pieces 36 and 85 tween the runner to the cliff stopping point
                            // while skidding.
                            if (gameData.currentRaceTrackOn == 36 || gameData.currentRaceTrackOn == 85) 
                            {
                                LeanTween.move(athleteAnimGO, stoppingPointCliff.transform.position, 0.666f);
                                gameData.isHeadingToStoppingPoint = true;
                            }
                            
                            this.athleteAnim.isStanding = true;
                            this.athleteAnim.isReadyToJump = true;
                        }
                        else if (this.hippoBounceState == 1) 
                        {
                            if (!this.athleteAnim.athleteAnim.IsPlaying("Skid To Stop")) 
                            {
                                gameData.isHeadingToStoppingPoint = false;
                                if (this.playerRMC.speed <= 10f)
                                {
                                    this.athleteAnim.athleteAnim.Play("Stepping Stone Poised Idle");
                                    this.athleteAnim.hippoBounceJumpCompleted = true;
                                    this.athleteAnim.isHippoBounce = true;
                                    this.playerRMC.speed = 0f;
                                    this.hippoBounceState = 4;
                                    playerRMC.SlowRunner();
                                    playerRMC.targetGear = 0;
                                }
                            }
                        }
                        else if (this.hippoBounceState == 4 && isAutoTrigger) 
                        {
                            this.hippoBounceState = 2;
                            this.athleteAnim.athleteAnim.Play("Stepping Stone Lead in to Jump");
                            sweetspotBounce.ResetSpot();
                            uiAmazon.BringOnSweetspotBounce();
                        }
                        else if (this.hippoBounceState == 3 && isAutoTrigger) 
                        {
                            this.hippoBounceState = 5;
                            this.athleteAnim.athleteAnim.Stop();
                        }
                        else if (this.hippoBounceState == 2) 
                        {
                            if (!this.athleteAnim.athleteAnim.IsPlaying("Stepping Stone Lead in to Jump")) 
                            {
                                // Each hippo object must carry a HippoAnimation component.
                                // currentHippo selects the hippo, and currentStone selects the
                                // landing point in steppingStones.
                                this.hippoBounces.hippos[hippoBounces.currentHippo].GetComponent<HippoAnimation>().hippoAnim.Play("Hippo Wait");
                                this.athleteAnim.athleteAnim.Play("Jump on to Hippo");
                                sFX.PlayVoiceHup(currentGenderId);
                                LeanTween.move(athleteAnimGO, steppingStones.stones[steppingStones.currentStone].transform.position, 0.66f);
                                this.hippoBounceState = 20;
                            }
                        }
                        else if (this.hippoBounceState == 20) 
                        {
                            if (!this.athleteAnim.athleteAnim.IsPlaying("Jump on to Hippo")) 
                            {
                                this.hippoBounces.hippos[hippoBounces.currentHippo].GetComponent<HippoAnimation>().hippoAnim.Play("Bounced On");
                                this.athleteAnim.athleteAnim.Play("Bounce on the Spot");
                                sFX.LandOnHippo();
                                sFX.MouthOpenHippo();
                                sweetspotBounce.Move();
                                // Each landing on a hippo counts as one stone.
                                this.steppingStones.currentStone++;
                                this.hippoBounceState = 3;
                                this.hippoBounceElapsedTime = 0f;
                                this.hippoBounces.hippoZzz[hippoBounces.currentHippo].Stop();
                                this.hippoBounces.hippoZzz[hippoBounces.currentHippo].Clear();
                                this.hippoBounces.hippoFart[hippoBounces.currentHippo].Play();
                                
                                this.hippoBounces.hippoRippleSlow[hippoBounces.currentHippo].Stop();
                                this.hippoBounces.hippoRippleSlow[hippoBounces.currentHippo].Clear();
                                this.hippoBounces.hippoRippleFast[hippoBounces.currentHippo].Play();
                            }
                        }
                        else if (this.hippoBounceState == 3) 
                        {
                            // hippoBounceElapsedTime is counted but only reset in this method. The
                            // bounce clip is simply replayed each time it ends, with the sweetspot
                            // moved for every bounce.
                            this.hippoBounceElapsedTime += Time.deltaTime;
                            if (!this.athleteAnim.athleteAnim.IsPlaying("Bounce on the Spot")) 
                            {
                                this.hippoBounceElapsedTime = 0f;
                                this.hippoBounces.hippoRippleFast[hippoBounces.currentHippo].Play();

                                this.hippoBounces.hippos[hippoBounces.currentHippo].GetComponent<HippoAnimation>().hippoAnim.Play("Bounce Repeating");
                                this.athleteAnim.athleteAnim.Play("Bounce on the Spot");
                                sFX.LandOnHippo();
                                sweetspotBounce.Move();
                            }
                        }
                        else if (this.hippoBounceState == 5) 
                        {
                            if (!this.athleteAnim.athleteAnim.IsPlaying("Bounce on the Spot")) 
                            {
                                // Trace with 4 stones: the first landing makes currentStone 1. Two
                                // moves to the next hippo make it 2, then 3. At 5, 3 equals Length
                                // - 1, so the last bounce runs, and state 10 makes it 4, which
                                // equals Length, so state 11 exits. That is three hippos plus a
                                // final stone.
                                if (this.steppingStones.currentStone == this.steppingStones.stones.Length - 1) 
                                {
                                    this.hippoBounces.hippos[this.hippoBounces.currentHippo].GetComponent<HippoAnimation>().hippoAnim.Play("Last Hippo Bounce");
                                    this.athleteAnim.athleteAnim.Play("Bounce Last Bounce");
                                    sFX.JumpFromHippo();
                                    this.hippoBounceState = 8;
                                    this.elapsedTimeBounce = 0f;
                                    uiAmazon.BringOffSweetspotBounce();
                                }
                                else 
                                {
                                    // currentHippo is increased before indexing, so hippos must
                                    // have an entry for each move. The previous hippo, at
                                    // currentHippo - 1, goes back to its repeating bounce and fast
                                    // ripples.
                                    this.hippoBounces.currentHippo++;
                                    this.hippoBounces.hippos[this.hippoBounces.currentHippo].GetComponent<HippoAnimation>().hippoAnim.Play("First Bounce On Next Hippo");
                                    this.hippoBounces.hippos[this.hippoBounces.currentHippo - 1].GetComponent<HippoAnimation>().hippoAnim.Play("Bounce Repeating");

                                    hippoBounces.hippoRippleSlow[hippoBounces.currentHippo - 1].Stop();
                                    hippoBounces.hippoRippleSlow[hippoBounces.currentHippo - 1].Clear();
                                    hippoBounces.hippoRippleFast[hippoBounces.currentHippo - 1].Play();

                                    this.athleteAnim.athleteAnim.Play("Bounce Move to Next");
                                    sFX.JumpFromHippo();
                                    this.hippoBounceState = 6;
                                    this.elapsedTimeBounce = 0f;
                                }
                            }
                        }
                        else if (this.hippoBounceState == 8) 
                        {
                            // The jump to the last stone waits 0.33 s after the last bounce
                            // starts, then tweens over 0.66 s.
                            elapsedTimeBounce += Time.deltaTime;
                            if (elapsedTimeBounce > 0.33f) 
                            {
                                sFX.PlayVoiceHup(currentGenderId);
                                LeanTween.move(athleteAnimGO, steppingStones.stones[steppingStones.currentStone].transform.position, 0.66f);
                                this.hippoBounceState = 9;
                                this.elapsedTimeBounce = 0f;
                            }
                        }
                        else if (this.hippoBounceState == 9) 
                        {
                            elapsedTimeBounce += Time.deltaTime;
                            // The impulse is added after the full 0.66 s tween time has passed.
                            if (elapsedTimeBounce > 0.66f) 
                            {
                                hippoBounceState = 10;
                                elapsedTimeBounce = 0f;

                                // The impulse after the last hippo uses different axes from the
                                // skid impulse. Direction 1 pushes +x and direction 0 pushes +z.
                                Vector3 force = new Vector3(0f, 0f, 0f);
                                if (currentRaceCompassDirection == 1) 
                                {
                                    force = new Vector3(11f, 0f, 0f);
                                }
                                else if(currentRaceCompassDirection == 3) 
                                {
                                    force = new Vector3(-11f, 0f, 0f);
                                }
                                else if(currentRaceCompassDirection == 0) 
                                {
                                    force = new Vector3(0f, 0f, 11f);
                                }
                                else if(currentRaceCompassDirection == 2) 
                                {
                                    force = new Vector3(0f, 0f, -11f);
                                }

                                runnerRB.AddForce(force, ForceMode.Impulse);
                            }
                        }
                        else if (this.hippoBounceState == 10) 
                        {
                            // The final stone is counted only after the last bounce clip ends.
                            // That brings currentStone to Length, which the exit state checks.
                            if (!this.athleteAnim.athleteAnim.IsPlaying("Bounce Last Bounce")) 
                            {
                                hippoBounceState = 11;
                                this.steppingStones.currentStone++;
                            }
                        }
                        else if (this.hippoBounceState == 6) 
                        {
                            // Like state 8, the move to the next hippo waits 0.33 s and then
                            // tweens over 0.66 s.
                            elapsedTimeBounce += Time.deltaTime;
                            if (elapsedTimeBounce > 0.33f) 
                            {
                                sFX.PlayVoiceHup(currentGenderId);
                                LeanTween.move(athleteAnimGO, steppingStones.stones[steppingStones.currentStone].transform.position, 0.66f);
                                hippoBounceState = 7;
                                elapsedTimeBounce = 0f;
                            }
                        }
                        else if (this.hippoBounceState == 7) 
                        {
                            if (!this.athleteAnim.athleteAnim.IsPlaying("Bounce Move to Next"))
                            {
                                hippoBounces.hippoRippleSlow[hippoBounces.currentHippo].Stop();
                                hippoBounces.hippoRippleSlow[hippoBounces.currentHippo].Clear();
                                hippoBounces.hippoRippleFast[hippoBounces.currentHippo].Play();
                                sFX.MouthOpenHippo();
                                this.hippoBounces.hippoZzz[hippoBounces.currentHippo].Stop();
                                this.hippoBounces.hippoZzz[hippoBounces.currentHippo].Clear();
                                this.hippoBounces.hippoFart[hippoBounces.currentHippo].Play();
                                this.hippoBounces.hippos[this.hippoBounces.currentHippo].GetComponent<HippoAnimation>().hippoAnim.Play("Bounced On");
                                this.athleteAnim.athleteAnim.Play("Bounce on the Spot");
                                sFX.LandOnHippo();
                                sweetspotBounce.Move();
                                steppingStones.currentStone++;
                                
                                hippoBounceState = 3;
                            }
                        }
                        else if(hippoBounceState == 11 && steppingStones.currentStone == steppingStones.stones.Length)
                        {
                            this.airborneState.toSlowDown = false;
                            this.airborneState.isHippoBounce = false;
                            this.athleteAnim.isStanding = false;
                            this.athleteAnim.isHippoBounce = false;
                            athleteAnim.GoFromLandingFromLog();
                            hippoBounceState = 0;
                        }
                    }
                }

                // Cut-scenes that open a chase. Piece 99 drops the chamber with falling debris, 37
                // starts the boulder and 104 starts the queen bee. Each takes two frames: the
                // first marks the runner standing, and on 37 and 104 it also tweens the runner to
                // waypoint 2 over 1 s.
                if (this.airborneState.toSlowDown) 
                {
                    if (this.airborneState.isLeadingCutScene) 
                    {
                        if (this.gameData.currentRaceTrackOn == 99) 
                        {
                            if (this.cutSceneState == 0) 
                            {
                                this.cutSceneState = 1;
                                this.athleteAnim.isStanding = true;
                            }
                            else if (this.cutSceneState == 1) 
                            {
                                this.athleteAnim.getSet = 4;
                                this.athleteAnim.athleteAnim.Stop();
                                this.cutSceneStatusChamber = 1;
                                plinthAnim.Play("Plinth_Drop");
                                this.athleteAnim.athleteAnim.Play("Cut Scene Cam - 1a");

                                this.cutSceneState = 2;
                                gameData.isCutScene = true;
                                uiAmazon.pauseButtonGO.SetActive(false);
                                this.athleteAnim.isStanding = true;
                                this.athleteAnim.isBeingChased = true;
                                // Random.Range with int arguments leaves out the maximum, so
                                // chaseAnimCount is 1, 2 or 3.
                                this.athleteAnim.chaseAnimCount = UnityEngine.Random.Range(1, 4);
                                uiAmazon.BringOnClapperboard();
                                ToggleRaceUI(false);

                                // The chaser flag is turned on, but the object stays hidden and is
                                // placed on waypoint 0. The chase does not start moving at this
                                // point.
                                isUsingFallingDebris = true;
                                fallingDebrisGO.SetActive(false);
                                fallingDebrisGO.transform.position = trackWayPoint.waypoints[0].transform.position;

                                cameraCutScene.SetActive(true);
                                cameraLookForward.SetActive(false);
                                cameraLookBack.SetActive(false);
                                this.cutSceneElapsedTime = 0f;
                                
                                sFX.ChamberDrop();
                                sFX.CeilingDrop();
                            }
                        }
                        else if (this.gameData.currentRaceTrackOn == 37) 
                        {
                            if (this.cutSceneState == 0) 
                            {
                                this.cutSceneState = 1;
                                this.athleteAnim.isStanding = true;
                                LeanTween.move(athleteAnimGO, trackWayPoint.waypoints[2].transform.position, 1f);
                            }
                            else if (this.cutSceneState == 1) 
                            {
                                this.athleteAnim.getSet = 4;
                                this.athleteAnim.athleteAnim.Stop();
                                // The boulder status is set to 0 and then incremented below, so
                                // the cut-scene starts it at 1.
                                this.cutSceneStatusBoulder = 0;

                                this.cutSceneState = 2;
                                gameData.isCutScene = true;
                                uiAmazon.pauseButtonGO.SetActive(false);
                                sFX.PlayBoulderRolling();
                                this.cutSceneStatusBoulder++;
                                this.athleteAnim.isStanding = true;
                                this.athleteAnim.isBeingChased = true;
                                this.athleteAnim.chaseAnimCount = UnityEngine.Random.Range(1, 4);
                                uiAmazon.BringOnClapperboard();
                                ToggleRaceUI(false);

                                isUsingBoulder = true;
                                boulderGO.SetActive(false);
                                boulderGO.transform.position = trackWayPoint.waypoints[0].transform.position;

                                cameraCutScene.SetActive(true);
                                cameraLookForward.SetActive(false);
                                cameraLookBack.SetActive(false);
                                this.cutSceneElapsedTime = 0f;
                            }
                        }
                        else if (this.gameData.currentRaceTrackOn == 104) 
                        {
                            if (this.cutSceneState == 0) 
                            {
                                this.cutSceneState = 1;
                                this.athleteAnim.isStanding = true;
                                LeanTween.move(athleteAnimGO, trackWayPoint.waypoints[2].transform.position, 1f);
                            }
                            else if (this.cutSceneState == 1) 
                            {
                                this.athleteAnim.getSet = 4;
                                this.athleteAnim.athleteAnim.Stop();
                                // The queen bee status is set to 0 and then to 3 a few lines
                                // later, so 3 is the value the cut-scene starts with.
                                this.cutSceneStatusQueenBee = 0;

                                this.cutSceneState = 2;
                                gameData.isCutScene = true;
                                uiAmazon.pauseButtonGO.SetActive(false);
                                this.cutSceneStatusQueenBee = 3;
                                beehiveExplode.ExplodeBeehive();
                                this.athleteAnim.athleteAnim.Play("Cut Scene Cam - 2");
                                this.athleteAnim.isStanding = true;
                                this.athleteAnim.isBeingChased = true;
                                this.athleteAnim.chaseAnimCount = UnityEngine.Random.Range(1, 4);
                                uiAmazon.BringOnClapperboard();
                                ToggleRaceUI(false);

                                isUsingQueenBee = true;
                                queenBeeGO.SetActive(false);
                                queenBeeGO.transform.position = trackWayPoint.waypoints[0].transform.position;

                                cameraCutScene.SetActive(true);
                                cameraLookForward.SetActive(false);
                                cameraLookBack.SetActive(false);
                                this.cutSceneElapsedTime = 0f;
                            }
                        }
                    }
                }

                // Sliding door. The step timer counts real time: dividing deltaTime by timeScale
                // undoes slow motion. Example: at timeScale 0.5 a 0.01 s deltaTime becomes 0.02.
                // After 1.2 s without a step, the gear is eased down on every frame.
                if(this.airborneState.toSlowDown) 
                {
                    if(this.airborneState.isSlidingDoor) 
                    {
                        this.playerRMC.timeSinceLastStep += Time.deltaTime * (1f / Time.timeScale);
                        playerRMC.elapsedTimeBetweenSteps = this.playerRMC.timeSinceLastStep;
                        if (this.playerRMC.timeSinceLastStep >= 1.2f)
                        {
                            // Ease Down Gear to Stop
                            this.playerRMC.ChangeDown(true);
                        }

                        // State 0 starts the skid and the lift gauge bar and resets the gauge.
                        // Only piece 93 tweens the runner to the cliff stopping point.
                        if(this.slidingDoorState == 0)
                        {
                            this.athleteAnim.athleteAnim.Play("Skid To Stop");
                            sFX.SkidToStop();
                            this.slidingDoorState = 1;

                            uiAmazon.BringOnLiftSlideDoorBar(false);
                            if(gameData.currentRaceTrackOn == 93) 
                            {
                                LeanTween.move(athleteAnimGO, stoppingPointCliff.transform.position, 0.666f);
                                gameData.isHeadingToStoppingPoint = true;
                            }

                            uiAmazon.liftDoorGauge.ResetLevel();
                            this.athleteAnim.isStanding = true;
                            gameData.isOpeningTempleDoor = true;
                        }
                        else if(this.slidingDoorState == 1)
                        {
                            if(!this.athleteAnim.athleteAnim.IsPlaying("Skid To Stop"))
                            {
                                gameData.isHeadingToStoppingPoint = false;
                                this.athleteAnim.athleteAnim["Door Slide Start"].speed = 1f;
                                this.athleteAnim.athleteAnim["Door Slide Trans Start and Stage 1"].speed = 1f;
                                this.athleteAnim.athleteAnim["Door Slide Stage 1"].speed = 1f;
                                this.athleteAnim.athleteAnim.Play("Door Slide Start");
                                this.athleteAnim.athleteAnim.PlayQueued("Door Slide Trans Start and Stage 1");
                                this.athleteAnim.athleteAnim.PlayQueued("Door Slide Stage 1");
                                this.athleteAnim.isSlidingDoor = true;
                                
                                this.playerRMC.speed = 0f;
                                this.slidingDoorState = 2;
                                playerRMC.SlowRunner();
                                playerRMC.targetGear = 0;

                                elapsedTimeLiftingEffortUp = 0f;
                                elapsedTimeLiftingEffortDown = 0f;

                                uiAmazon.HideSpeedBar();

                                templeDoorPrefabGO.SetActive(false);
                                slidingDoorLGO.SetActive(true);
                                slidingDoorRGO.SetActive(true);
                                cameraCutScene.SetActive(true);
                            }
                        }
                        else if(this.slidingDoorState == 2)
                        {
                            if(!this.athleteAnim.athleteAnim.IsPlaying("Door Slide Stage 1")
                            && !this.athleteAnim.athleteAnim.IsPlaying("Door Slide Start")
                            && !this.athleteAnim.athleteAnim.IsPlaying("Door Slide Trans Start and Stage 1"))
                            {
                                this.athleteAnim.athleteAnim.Play("Door Slide Stage 1");
                            }
                        }
                        else if(this.slidingDoorState == 3)
                        {
                            if(!this.athleteAnim.athleteAnim.IsPlaying("Door Slide Stage 1"))
                            {
                                this.athleteAnim.athleteAnim["Door Slide Trans Stage 1 and 2"].speed = 1f;
                                sFX.DoorMove(0);
                                sFX.PlayVoiceHup(currentGenderId);
                                this.athleteAnim.athleteAnim.Play("Door Slide Trans Stage 1 and 2");
                                this.athleteAnim.athleteAnim.PlayQueued("Door Slide Stage 2");
                                this.slidingDoorState = 4;
                            }
                        }
                        else if(this.slidingDoorState == 4)
                        {
                            if(!this.athleteAnim.athleteAnim.IsPlaying("Door Slide Trans Stage 1 and 2") 
                            && !this.athleteAnim.athleteAnim.IsPlaying("Door Slide Stage 2"))
                            {
                                this.athleteAnim.athleteAnim.Play("Door Slide Stage 2");
                            }
                        }
                        else if(this.slidingDoorState == 5)
                        {
                            if(!this.athleteAnim.athleteAnim.IsPlaying("Door Slide Stage 2"))
                            {
                                this.athleteAnim.athleteAnim["Door Slide Trans Stage 2 and 3"].speed = 1f;
                                sFX.DoorMove(1);
                                sFX.PlayVoiceHup(currentGenderId);
                                this.athleteAnim.athleteAnim.Play("Door Slide Trans Stage 2 and 3");
                                this.athleteAnim.athleteAnim.PlayQueued("Door Slide Stage 3");
                                this.slidingDoorState = 6;
                            }
                        }
                        else if(this.slidingDoorState == 6)
                        {
                            if(!this.athleteAnim.athleteAnim.IsPlaying("Door Slide Trans Stage 2 and 3") 
                            && !this.athleteAnim.athleteAnim.IsPlaying("Door Slide Stage 3"))
                            {
                            this.athleteAnim.athleteAnim.Play("Door Slide Stage 3");
                            }
                        }
                        else if(this.slidingDoorState == 7)
                        {
                            if(!this.athleteAnim.athleteAnim.IsPlaying("Door Slide Stage 3"))
                            {
                                this.athleteAnim.athleteAnim["Door Slide Trans Stage 3 and 4"].speed = 1f;
                                sFX.DoorMove(2);
                                sFX.PlayVoiceHup(currentGenderId);
                                this.athleteAnim.athleteAnim.Play("Door Slide Trans Stage 3 and 4");
                                this.athleteAnim.athleteAnim.PlayQueued("Door Slide Stage 4");
                                this.slidingDoorState = 8;
                            }
                        }
                        else if(this.slidingDoorState == 8)
                        {
                            if(!this.athleteAnim.athleteAnim.IsPlaying("Door Slide Trans Stage 3 and 4") 
                            && !this.athleteAnim.athleteAnim.IsPlaying("Door Slide Stage 4"))
                            {
                                this.athleteAnim.athleteAnim.Play("Door Slide Stage 4");
                            }
                        }
                        else if(this.slidingDoorState == 9)
                        {
                            if(!this.athleteAnim.athleteAnim.IsPlaying("Door Slide Stage 4"))
                            {
                                this.athleteAnim.athleteAnim["Door Slide Trans Stage 4 and 5"].speed = 1f;
                                sFX.DoorMove(3);
                                sFX.PlayVoiceHup(currentGenderId);
                                this.athleteAnim.athleteAnim.Play("Door Slide Trans Stage 4 and 5");
                                this.athleteAnim.athleteAnim.PlayQueued("Door Slide Stage 5");
                                this.slidingDoorState = 10;
                            }
                        }
                        else if(this.slidingDoorState == 10)
                        {
                            if(!this.athleteAnim.athleteAnim.IsPlaying("Door Slide Trans Stage 4 and 5")
                            && !this.athleteAnim.athleteAnim.IsPlaying("Door Slide Stage 5")) 
                            {
                                this.athleteAnim.athleteAnim.Play("Door Slide Stage 5");
                            }
                        }
                        else if(this.slidingDoorState == 11)
                        {
                            if(!this.athleteAnim.athleteAnim.IsPlaying("Door Slide Stage 5")) 
                            {
                                this.athleteAnim.athleteAnim.Play("Door Slide Trans Finish");
                                this.slidingDoorState = 12;

                                elapsedTimeDoorBang = 0f;
                                sFX.PowerUp();
                                sFX.PlayVoiceHup(currentGenderId);
                            }
                        }
                        else if(this.slidingDoorState == 12)
                        {
                            elapsedTimeDoorBang += Time.deltaTime;
                            // The isPlaying guard makes the slam and fog change happen once, as
                            // long as the particle system is still playing on the frames that
                            // follow.
                            if(elapsedTimeDoorBang > 2.8f 
                            && !templeDoorBangPS.isPlaying)
                            {
                                sFX.DoorSlam();
                                templeDoorBangPS.Play();
                                fogTween.ChangeFogLength(30f);
                            }
                            // When the finish clip ends, the runner is moved to newPosition, both
                            // feet are registered, and running resumes at a quarter of maxSpeed
                            // with the door objects hidden.
                            if(!this.athleteAnim.athleteAnim.IsPlaying("Door Slide Trans Finish")) 
                            {
                                uiAmazon.BringOffLiftSlideDoorBar();
                            
                                athleteAnimGO.transform.position = newPosition.transform.position;
                                gameData.LeftFoot();
                                gameData.RightFoot();
                                airborneState.toSlowDown = false;
                                playerRMC.speed = playerRMC.maxSpeed * 0.25f;
                                slidingDoorState = 0;
                                gameData.isOpeningTempleDoor = false;
                                athleteAnim.isStanding = false;
                                athleteAnim.isSlidingDoor = false;
                                airborneState.isSlidingDoor = false;
                                slidingDoorLGO.SetActive(false);
                                slidingDoorRGO.SetActive(false);
                                cameraCutScene.SetActive(false);
                                templeDoorSiltPS.Stop();
                                uiAmazon.ShowSpeedBar();
                            }
                        }
                        else if(this.slidingDoorState == 14)
                        {
                            this.athleteAnim.athleteAnim["Door Slide Trans Stage 1 and 2"].speed = -1f;
                            this.athleteAnim.athleteAnim["Door Slide Trans Stage 1 and 2"].time = this.athleteAnim.athleteAnim["Door Slide Trans Stage 1 and 2"].length;
                            sFX.DoorMove(0);
                            this.athleteAnim.athleteAnim.Play("Door Slide Trans Stage 1 and 2");
                            this.slidingDoorState = 15;
                        }
                        else if(this.slidingDoorState == 15)
                        {
                            if(!this.athleteAnim.athleteAnim.IsPlaying("Door Slide Trans Stage 1 and 2"))
                            {
                                this.slidingDoorState = 2;
                            }
                        }
                        else if(this.slidingDoorState == 16)
                        {
                            this.athleteAnim.athleteAnim["Door Slide Trans Stage 2 and 3"].speed = -1f;
                            this.athleteAnim.athleteAnim["Door Slide Trans Stage 2 and 3"].time = this.athleteAnim.athleteAnim["Door Slide Trans Stage 2 and 3"].length;
                            sFX.DoorMove(1);
                            this.athleteAnim.athleteAnim.Play("Door Slide Trans Stage 2 and 3"); 
                            this.slidingDoorState = 17;
                        }
                        else if(this.slidingDoorState == 17)
                        {
                            if(!this.athleteAnim.athleteAnim.IsPlaying("Door Slide Trans Stage 2 and 3"))
                            {
                                this.slidingDoorState = 4;
                            }
                        }
                        else if(this.slidingDoorState == 18)
                        {
                            this.athleteAnim.athleteAnim["Door Slide Trans Stage 3 and 4"].speed = -1f;
                            this.athleteAnim.athleteAnim["Door Slide Trans Stage 3 and 4"].time = this.athleteAnim.athleteAnim["Door Slide Trans Stage 3 and 4"].length;
                            sFX.DoorMove(2);
                            this.athleteAnim.athleteAnim.Play("Door Slide Trans Stage 3 and 4");
                            this.slidingDoorState = 19;
                        }
                        else if(this.slidingDoorState == 19)
                        {
                            if(!this.athleteAnim.athleteAnim.IsPlaying("Door Slide Trans Stage 3 and 4"))
                            {
                                this.slidingDoorState = 6;
                            }
                        }
                        else if(this.slidingDoorState == 20)
                        {
                            this.athleteAnim.athleteAnim["Door Slide Trans Stage 4 and 5"].speed = -1f;
                            this.athleteAnim.athleteAnim["Door Slide Trans Stage 4 and 5"].time = this.athleteAnim.athleteAnim["Door Slide Trans Stage 4 and 5"].length;
                            sFX.DoorMove(3);
                            this.athleteAnim.athleteAnim.Play("Door Slide Trans Stage 4 and 5"); 
                            this.slidingDoorState = 21;
                        }
                        else if(this.slidingDoorState == 21)
                        {
                            if(!this.athleteAnim.athleteAnim.IsPlaying("Door Slide Trans Stage 4 and 5"))
                            {
                                this.slidingDoorState = 8;
                            }
                        }
                    }
                }

                if(this.airborneState.toSlowDown) 
                {
                    // Lifting door. It works like the sliding door: the same real-time step timer,
                    // skid, five stages, forward transitions on odd states and backward drops from
                    // 14 to 21.
                    if(this.airborneState.isLiftingDoor) 
                    {
                        this.playerRMC.timeSinceLastStep += Time.deltaTime * (1f / Time.timeScale);
                        playerRMC.elapsedTimeBetweenSteps = this.playerRMC.timeSinceLastStep;
                        if (this.playerRMC.timeSinceLastStep >= 1.2f)
                        {
                            // Ease Down Gear to Stop
                            this.playerRMC.ChangeDown(true);
                        }

                        if(this.liftingDoorState == 0)
                        {
                            this.athleteAnim.athleteAnim.Play("Skid To Stop");
                            sFX.SkidToStop();
                            this.liftingDoorState = 1;
                            gameData.isOpeningTempleDoor = true;
                            uiAmazon.BringOnLiftSlideDoorBar(true);

                            uiAmazon.HideSpeedBar();

                            // Only pieces 76 and 126 tween the runner to the cliff stopping point.
                            if(gameData.currentRaceTrackOn == 76 || gameData.currentRaceTrackOn == 126)
                            {
                                LeanTween.move(athleteAnimGO, stoppingPointCliff.transform.position, 0.666f);
                                gameData.isHeadingToStoppingPoint = true;
                            }

                            uiAmazon.liftDoorGauge.ResetLevel();
                            this.athleteAnim.isStanding = true;
                        }
                        else if(this.liftingDoorState == 1)
                        {
                            if(!this.athleteAnim.athleteAnim.IsPlaying("Skid To Stop"))
                            {
                                gameData.isHeadingToStoppingPoint = false;
                                this.athleteAnim.athleteAnim["Door Lift Start"].speed = 1f;
                                this.athleteAnim.athleteAnim["Door Lift Trans Start and Stage 1"].speed = 1f;
                                this.athleteAnim.athleteAnim["Door Lift Stage 1"].speed = 1f;
                                this.athleteAnim.athleteAnim.Play("Door Lift Start");
                                this.athleteAnim.athleteAnim.PlayQueued("Door Lift Trans Start and Stage 1");
                                this.athleteAnim.athleteAnim.PlayQueued("Door Lift Stage 1");
                                this.athleteAnim.isLiftingDoor = true;
                                
                                this.playerRMC.speed = 0f;
                                this.liftingDoorState = 2;
                                playerRMC.SlowRunner();
                                playerRMC.targetGear = 0;

                                elapsedTimeLiftingEffortUp = 0f;
                                elapsedTimeLiftingEffortDown = 0f;
                            }
                        }
                        else if(this.liftingDoorState == 2)
                        {
                            if(!this.athleteAnim.athleteAnim.IsPlaying("Door Lift Stage 1") 
                            && !this.athleteAnim.athleteAnim.IsPlaying("Door Lift Start")
                            && !this.athleteAnim.athleteAnim.IsPlaying("Door Lift Trans Start and Stage 1"))
                            {
                                templeDoorPrefabGO.SetActive(false);
                                templeDoorGO.SetActive(true);
                                cameraCutScene.SetActive(true);
                                if(!templeDoorSiltPS.isPlaying) 
                                {
                                    templeDoorSiltPS.Play();
                                }
                            }
                            if(!this.athleteAnim.athleteAnim.IsPlaying("Door Lift Stage 1") 
                            && !this.athleteAnim.athleteAnim.IsPlaying("Door Lift Start")
                            && !this.athleteAnim.athleteAnim.IsPlaying("Door Lift Trans Start and Stage 1"))
                            {
                            this.athleteAnim.athleteAnim.Play("Door Lift Stage 1");
                            }
                        }
                        else if(this.liftingDoorState == 3)
                        {
                            if(!this.athleteAnim.athleteAnim.IsPlaying("Door Lift Stage 1"))
                            {
                                this.athleteAnim.athleteAnim["Door Lift Trans Stage 1 and 2"].speed = 1f;
                                sFX.DoorMove(0);
                                sFX.PlayVoiceHup(currentGenderId);
                                this.athleteAnim.athleteAnim.Play("Door Lift Trans Stage 1 and 2");
                                this.athleteAnim.athleteAnim.PlayQueued("Door Lift Stage 2");
                                this.liftingDoorState = 4;
                            }
                        }
                        else if(this.liftingDoorState == 4)
                        {
                            if(!this.athleteAnim.athleteAnim.IsPlaying("Door Lift Trans Stage 1 and 2") 
                            && !this.athleteAnim.athleteAnim.IsPlaying("Door Lift Stage 2"))
                            {
                                this.athleteAnim.athleteAnim.Play("Door Lift Stage 2");
                            }
                        }
                        else if(this.liftingDoorState == 5)
                        {
                            if(!this.athleteAnim.athleteAnim.IsPlaying("Door Lift Stage 2"))
                            {
                                this.athleteAnim.athleteAnim["Door Lift Trans Stage 2 and 3"].speed = 1f;
                                sFX.DoorMove(1);
                                sFX.PlayVoiceHup(currentGenderId);
                                this.athleteAnim.athleteAnim.Play("Door Lift Trans Stage 2 and 3");
                                this.athleteAnim.athleteAnim.PlayQueued("Door Lift Stage 3");
                                this.liftingDoorState = 6;
                            }
                        }
                        else if(this.liftingDoorState == 6)
                        {
                            if(!this.athleteAnim.athleteAnim.IsPlaying("Door Lift Trans Stage 2 and 3") 
                            && !this.athleteAnim.athleteAnim.IsPlaying("Door Lift Stage 3"))
                            {
                            this.athleteAnim.athleteAnim.Play("Door Lift Stage 3");
                            }
                        }
                        else if(this.liftingDoorState == 7)
                        {
                            if(!this.athleteAnim.athleteAnim.IsPlaying("Door Lift Stage 3"))
                            {
                                this.athleteAnim.athleteAnim["Door Lift Trans Stage 3 and 4"].speed = 1f;
                                sFX.DoorMove(2);
                                sFX.PlayVoiceHup(currentGenderId);
                                this.athleteAnim.athleteAnim.Play("Door Lift Trans Stage 3 and 4");
                                this.athleteAnim.athleteAnim.PlayQueued("Door Lift Stage 4");
                                this.liftingDoorState = 8;
                            }
                        }
                        else if(this.liftingDoorState == 8)
                        {
                            if(!this.athleteAnim.athleteAnim.IsPlaying("Door Lift Trans Stage 3 and 4") 
                            && !this.athleteAnim.athleteAnim.IsPlaying("Door Lift Stage 4"))
                            {
                                this.athleteAnim.athleteAnim.Play("Door Lift Stage 4");
                            }
                        }
                        else if(this.liftingDoorState == 9)
                        {
                            if(!this.athleteAnim.athleteAnim.IsPlaying("Door Lift Stage 4"))
                            {
                                this.athleteAnim.athleteAnim["Door Lift Trans Stage 4 and 5"].speed = 1f;
                                sFX.DoorMove(3);
                                sFX.PlayVoiceHup(currentGenderId);
                                this.athleteAnim.athleteAnim.Play("Door Lift Trans Stage 4 and 5");
                                this.athleteAnim.athleteAnim.PlayQueued("Door Lift Stage 5");
                                this.liftingDoorState = 10;
                            }
                        }
                        else if(this.liftingDoorState == 10)
                        {
                            if(!this.athleteAnim.athleteAnim.IsPlaying("Door Lift Trans Stage 4 and 5")
                            && !this.athleteAnim.athleteAnim.IsPlaying("Door Lift Stage 5")) 
                            {
                                this.athleteAnim.athleteAnim.Play("Door Lift Stage 5");
                            }
                        }
                        else if(this.liftingDoorState == 11)
                        {
                            if(!this.athleteAnim.athleteAnim.IsPlaying("Door Lift Stage 5")) 
                            {
                                sFX.DoorMove(3);
                                sFX.PlayVoiceHup(currentGenderId);
                                this.athleteAnim.athleteAnim.Play("Door Lift Trans Finish");
                                this.athleteAnim.athleteAnim.PlayQueued("Door Lift Walk Through");
                                this.liftingDoorState = 12;

                                elapsedTimeDoorBang = 0f;
                                sFX.PowerUp();
                            }
                        }
                        else if(this.liftingDoorState == 12)
                        {
                            elapsedTimeDoorBang += Time.deltaTime;
                            // Here the door slam also gives back the speed bar and clears
                            // isOpeningTempleDoor. The sliding door clears that flag only when it
                            // finishes.
                            if(elapsedTimeDoorBang > 2.8f 
                            && !templeDoorBangPS.isPlaying)
                            {
                                sFX.DoorSlam();
                                templeDoorBangPS.Play();
                                fogTween.ChangeFogLength(30f);

                                gameData.isOpeningTempleDoor = false;
                                uiAmazon.ShowSpeedBar();
                            }

                            if(!this.athleteAnim.athleteAnim.IsPlaying("Door Lift Trans Finish") 
                            && this.athleteAnim.athleteAnim.IsPlaying("Door Lift Walk Through")) 
                            {
                                uiAmazon.BringOffLiftSlideDoorBar();
                            }

                            if(!this.athleteAnim.athleteAnim.IsPlaying("Door Lift Trans Finish") 
                            && !this.athleteAnim.athleteAnim.IsPlaying("Door Lift Walk Through")) 
                            {
                                athleteAnimGO.transform.position = newPosition.transform.position;
                                gameData.LeftFoot();
                                gameData.RightFoot();
                                airborneState.toSlowDown = false;
                                playerRMC.speed = playerRMC.maxSpeed * 0.25f;
                                liftingDoorState = 0;
                                athleteAnim.isStanding = false;
                                athleteAnim.isLiftingDoor = false;
                                airborneState.isLiftingDoor = false;
                                templeDoorGO.SetActive(false);
                                cameraCutScene.SetActive(false);
                                // Finishing the lift switches the skybox to the black one.
                                RenderSettings.skybox = skyBoxBlack;

                                templeDoorSiltPS.Stop();
                            }
                        }
                        else if(this.liftingDoorState == 14)
                        {
                            this.athleteAnim.athleteAnim["Door Lift Trans Stage 1 and 2"].speed = -1f;
                            this.athleteAnim.athleteAnim["Door Lift Trans Stage 1 and 2"].time = this.athleteAnim.athleteAnim["Door Lift Trans Stage 1 and 2"].length;
                            this.athleteAnim.athleteAnim.Play("Door Lift Trans Stage 1 and 2");
                            sFX.DoorMove(0);
                            this.liftingDoorState = 15;
                        }
                        else if(this.liftingDoorState == 15)
                        {
                            if(!this.athleteAnim.athleteAnim.IsPlaying("Door Lift Trans Stage 1 and 2"))
                            {
                                this.liftingDoorState = 2;
                            }
                        }
                        else if(this.liftingDoorState == 16)
                        {
                            this.athleteAnim.athleteAnim["Door Lift Trans Stage 2 and 3"].speed = -1f;
                            this.athleteAnim.athleteAnim["Door Lift Trans Stage 2 and 3"].time = this.athleteAnim.athleteAnim["Door Lift Trans Stage 2 and 3"].length;
                            sFX.DoorMove(1);
                            this.athleteAnim.athleteAnim.Play("Door Lift Trans Stage 2 and 3"); 
                            this.liftingDoorState = 17;
                        }
                        else if(this.liftingDoorState == 17)
                        {
                            if(!this.athleteAnim.athleteAnim.IsPlaying("Door Lift Trans Stage 2 and 3"))
                            {
                                this.liftingDoorState = 4;
                            }
                        }
                        else if(this.liftingDoorState == 18)
                        {
                            this.athleteAnim.athleteAnim["Door Lift Trans Stage 3 and 4"].speed = -1f;
                            this.athleteAnim.athleteAnim["Door Lift Trans Stage 3 and 4"].time = this.athleteAnim.athleteAnim["Door Lift Trans Stage 3 and 4"].length;
                            sFX.DoorMove(2);
                            this.athleteAnim.athleteAnim.Play("Door Lift Trans Stage 3 and 4");
                            this.liftingDoorState = 19;
                        }
                        else if(this.liftingDoorState == 19)
                        {
                            if(!this.athleteAnim.athleteAnim.IsPlaying("Door Lift Trans Stage 3 and 4"))
                            {
                                this.liftingDoorState = 6;
                            }
                        }
                        else if(this.liftingDoorState == 20)
                        {
                            this.athleteAnim.athleteAnim["Door Lift Trans Stage 4 and 5"].speed = -1f;
                            this.athleteAnim.athleteAnim["Door Lift Trans Stage 4 and 5"].time = this.athleteAnim.athleteAnim["Door Lift Trans Stage 4 and 5"].length;
                            sFX.DoorMove(3);
                            this.athleteAnim.athleteAnim.Play("Door Lift Trans Stage 4 and 5"); 
                            this.liftingDoorState = 21;
                        }
                        else if(this.liftingDoorState == 21)
                        {
                            if(!this.athleteAnim.athleteAnim.IsPlaying("Door Lift Trans Stage 4 and 5"))
                            {
                                this.liftingDoorState = 8;
                            }
                        }
                    }
                }

                if(this.airborneState.toSlowDown)
                {
                    // Mud climb. It uses the real-time step timer with the 1.2 s gear ease-down.
                    // State 0 starts the scramble with gravity off. State 1 stops the runner. The
                    // effort block near the end of this method raises even states 2 to 10 by one
                    // on effort and adds 10 after a drop.
                    if(this.airborneState.isClimbingMud) 
                    {
                        this.playerRMC.timeSinceLastStep += Time.deltaTime * (1f / Time.timeScale);
                        playerRMC.elapsedTimeBetweenSteps = this.playerRMC.timeSinceLastStep;
                        if (this.playerRMC.timeSinceLastStep >= 1.2f) 
                        {
                            this.playerRMC.ChangeDown(true);
                        }
                        if(this.climbingMudState == 0)
                        {
                            this.climbingMudState = 1;
                            this.athleteAnim.isStanding = true;
                            this.athleteAnim.isScrambling = true;
                            this.athleteAnim.athleteAnim.Play("Scramble Up Mud");

                            runnerRB.useGravity = false;
                            
                            mudSlidePS.Play();
                        }
                        else if(this.climbingMudState == 1)
                        {
                            this.athleteAnim.isLiftingDoor = true;
                            
                            this.playerRMC.speed = 0f;
                            this.climbingMudState = 2;
                            playerRMC.SlowRunner();
                            playerRMC.targetGear = 0;

                            this.elapsedTimeClimbingMudEffortUp = 0f;
                            this.elapsedTimeClimbingMudEffortDown = 0f;
                        }
                        else if(this.climbingMudState == 3)
                        {
                            this.climbingMudState = 4;
                        }
                        else if(this.climbingMudState == 5)
                        {
                            this.climbingMudState = 6;
                        }
                        else if(this.climbingMudState == 7)
                        {
                            this.climbingMudState = 8;
                        }
                        else if(this.climbingMudState == 9)
                        {
                            this.climbingMudState = 10;
                        }
                        else if(this.climbingMudState == 11)
                        {
                            this.climbingMudState = 12;
                        }
                        else if(this.climbingMudState == 12)
                        {
                            runnerRB.useGravity = true;

                            mudSlidePS.Stop();
                            this.airborneState.toSlowDown = false;
                            this.airborneState.isClimbingMud = false;
                            this.athleteAnim.isStanding = false;
                            gameData.LaunchPlayerIntoRun(3, 4, 4, playerRMC.maxSpeed * 0.55f);
                            climbingMudState = 0;
                        }
                        else if(climbingMudState == 14) 
                        {
                            climbingMudState = 15;
                        }
                        else if(climbingMudState == 15) 
                        {
                            climbingMudState = 2;
                        }
                        else if(climbingMudState == 16) 
                        {
                            climbingMudState = 17;
                        }
                        else if(climbingMudState == 17) 
                        {
                            climbingMudState = 4;
                        }
                        else if(climbingMudState == 18) 
                        {
                            climbingMudState = 19;
                        }
                        else if(climbingMudState == 19) 
                        {
                            climbingMudState = 6;
                        }
                        else if(climbingMudState == 20) 
                        {
                            climbingMudState = 21;
                        }
                        else if(climbingMudState == 21) 
                        {
                            climbingMudState = 8;
                        }
                    }
                }

                // Stepping stones. 0 skids; on the listed pieces the runner is also tweened to the
                // cliff stopping point. 1 waits for the skid only, with no speed check, unlike
                // lily pads and hippos, then holds the poised idle in state 4.
                if(this.airborneState.toSlowDown && this.airborneState.isSteppingStone) 
                {
                    if (this.steppingStoneState == 0) 
                    {
                        this.athleteAnim.athleteAnim.Play("Skid To Stop");
                        sFX.SkidToStop();
                        this.steppingStoneState = 1;
                        if (gameData.currentRaceTrackOn == 43
                        || gameData.currentRaceTrackOn == 25 || gameData.currentRaceTrackOn == 35 // WET SUMMIT
                        || gameData.currentRaceTrackOn == 36 || gameData.currentRaceTrackOn == 85  // HIPPO BOUNCE
                        || gameData.currentRaceTrackOn == 84 // STEP BOUNCE
                        || gameData.currentRaceTrackOn == 32 || gameData.currentRaceTrackOn == 83) // ICE FLOES
                        {
                            LeanTween.move(athleteAnimGO, stoppingPointCliff.transform.position, 0.666f);
                            gameData.isHeadingToStoppingPoint = true;
                        }
                        
                        this.athleteAnim.isStanding = true;
                        this.athleteAnim.isReadyToJump = true;
                    }
                    else if (this.steppingStoneState == 1) 
                    {
                        if (!this.athleteAnim.athleteAnim.IsPlaying("Skid To Stop")) 
                        {
                            gameData.isHeadingToStoppingPoint = false;
                            this.athleteAnim.athleteAnim.Play("Stepping Stone Poised Idle");
                            this.athleteAnim.steppingStoneJumpCompleted = true;
                            this.athleteAnim.isSteppingStones = true;
                            
                            this.playerRMC.speed = 0f;
                            this.steppingStoneState = 4;
                            playerRMC.SlowRunner();
                            playerRMC.targetGear = 0;
                        }
                    }
                    else if (this.steppingStoneState == 2) 
                    {
                        if (!this.athleteAnim.athleteAnim.IsPlaying("Stepping Stone Lead in to Jump"))
                        {
                            this.athleteAnim.athleteAnim.Play("Stepping Stone Jump Part 1");
                            this.athleteAnim.athleteAnim.PlayQueued("Stepping Stone Jump Part 2");
                            this.athleteAnim.athleteAnim.PlayQueued("Stepping Stone Land From Jump");
                            this.athleteAnim.athleteAnim.PlayQueued("Stepping Stone Poised Idle");
                            sFX.PlayVoiceHup(currentGenderId);
                            LeanTween.move(athleteAnimGO, steppingStones.stones[steppingStones.currentStone].transform.position, 0.6f);

                            if (gameData.currentRaceTrackOn == 43) 
                            {
                                isOnPole = false;
                                athleteAnimGO.transform.SetParent(null);
                            }

                            this.steppingStoneState = 3;
                        }
                    }
                    else if (this.steppingStoneState == 3) 
                    {
                        if (!this.athleteAnim.athleteAnim.IsPlaying("Stepping Stone Jump Part 1") 
                        && !this.athleteAnim.athleteAnim.IsPlaying("Stepping Stone Jump Part 2")) 
                        {
                            this.athleteAnim.steppingStoneJumpCompleted = true;
                            if (gameData.currentRaceTrackOn == 43 && this.steppingStones.currentStone < this.steppingStones.stones.Length - 1) 
                            {
                                this.balancePoleAnims.Wobble(steppingStones.currentStone);
                                this.isOnPole = true;
                                athleteAnimGO.transform.SetParent(steppingStones.stones[steppingStones.currentStone].transform);
                                sFX.PlayPoleGroan();
                            }

                            this.steppingStones.currentStone++;
                            this.steppingStoneState = 4;
                            hasJumpedTwice = false;
                            bothFeetStatus = 0;
                            elapsedTimeBothFeetLast = 0f;
                        }
                    }
                    else if (this.steppingStoneState == 4) 
                    {
                        if (isAutoTrigger) 
                        {
                            this.steppingStoneState = 2;
                            this.athleteAnim.athleteAnim.Play("Stepping Stone Lead in to Jump");
                            this.isOnPole = false;
                        }

                        if (this.steppingStones.currentStone == this.steppingStones.stones.Length) 
                        {
                            this.airborneState.toSlowDown = false;
                            this.airborneState.isSteppingStone = false;
                            this.athleteAnim.isStanding = false;
                            this.athleteAnim.isSteppingStones = false;
                            athleteAnim.GoFromLandingFromLog();
                            this.steppingStoneState = 0;
                        }
                    }
                }

                // Leaving the balance log adds one impulse of 15 in the run direction: direction 1
                // pushes +x, 3 pushes -x, 0 pushes +z and 2 pushes -z. It sets balancingState 4,
                // where the state machine below waits for the jump-down clip.
                if(this.airborneState.stopBalancing) 
                { 
                    this.gameData.balancingState = 4;
                    airborneState.stopBalancing = false;
                    Vector3 force = new Vector3(0f, 0f, 0f);
                    if (this.currentRaceCompassDirection == 1) 
                    {
                        force = new Vector3(15f, 0f, 0f);
                    }
                    else if (this.currentRaceCompassDirection == 3) 
                    {
                        force = new Vector3(-15f, 0f, 0f);
                    }
                    else if (this.currentRaceCompassDirection == 0) 
                    {
                        force = new Vector3(0f, 0f, 15f);
                    }
                    else if (this.currentRaceCompassDirection == 2) 
                    {
                        force = new Vector3(0f, 0f, -15f);
                    }
                    this.runnerRB.AddForce(force, ForceMode.Impulse);
                    
                    this.athleteAnim.athleteAnim.Stop();
                    this.athleteAnim.athleteAnim.Play("Jump Down From Log");
                }

                // Web trap. It uses the real-time step timer. 0 stops the runner; on pieces 71,
                // 112, 74 and 114 the runner is also pulled to the web point over 0.05 s. 1 waits
                // 0.05 s, then shows the cocoon, the cut-scene camera and the escape bar. 2 and 3
                // idle. 4 wriggles. 5 escapes. 6 finishes.
                if (this.airborneState.toSlowDown) 
                {
                    if (this.airborneState.isWebTrap) 
                    {
                        this.playerRMC.timeSinceLastStep += Time.deltaTime * (1f / Time.timeScale);
                        playerRMC.elapsedTimeBetweenSteps = this.playerRMC.timeSinceLastStep;
                        if (this.playerRMC.timeSinceLastStep >= 1.2f)
                        {
                            // Ease Down Gear to Stop
                            this.playerRMC.ChangeDown(true);
                        }
                        if(this.webTrapState == 0)
                        {
                            this.elapsedTimeMoveToWeb = 0f;
                            this.webTrapState = 1;
                            if(gameData.currentRaceTrackOn == 71 || gameData.currentRaceTrackOn == 112
                            || gameData.currentRaceTrackOn == 74 || gameData.currentRaceTrackOn == 114) 
                            {
                                LeanTween.move(athleteAnimGO, stoppingPointWeb.transform.position, 0.05f);
                                gameData.isHeadingToStoppingPoint = true;
                            }
                            this.athleteAnim.isWebTrap = true;
                            this.playerRMC.speed = 0f;
                            playerRMC.SlowRunner();
                            playerRMC.targetGear = 0;
                        }
                        else if(this.webTrapState == 1) 
                        {
                            this.elapsedTimeMoveToWeb += Time.deltaTime;
                            if(this.elapsedTimeMoveToWeb >= 0.05f) 
                            {
                                gameData.isHeadingToStoppingPoint = false;
                                this.athleteAnim.isStanding = true;
                                runnerSpiderWebGO.SetActive(true);
                                webTrapGO.SetActive(false);
                                cameraCutScene.SetActive(true);
                                cameraLookForward.SetActive(false);
                                this.athleteAnim.athleteAnim.Play("Spider Web Start");
                                webTrapState = 2;
                                uiAmazon.wriggleGauge.ResetLevel();
                                uiAmazon.BringOnWebEscapeBar();
                                gameData.isOpeningTempleDoor = true;
                            }
                        }
                        else if(this.webTrapState == 2)
                        {
                            if(!this.athleteAnim.athleteAnim.IsPlaying("Spider Web Start"))
                            {
                                this.athleteAnim.athleteAnim.Play("Spider Web Idle Loop");
                                this.webTrapState = 3;
                                elapsedTimeWebWriggle = 0f;
                                elapsedTimeWebIdle = 0f;
                                uiAmazon.wriggleGauge.currentTime = elapsedTimeWebWriggle;
                            }
                        }
                        else if(this.webTrapState == 3)
                        {
                            if(!this.athleteAnim.athleteAnim.IsPlaying("Spider Web Idle Loop"))
                            {
                                this.athleteAnim.athleteAnim.Play("Spider Web Idle Loop");
                                this.uiAmazon.wriggleGauge.currentTime = elapsedTimeWebWriggle;
                            }
                        }
                        else if(this.webTrapState == 4)
                        {
                            if(!this.athleteAnim.athleteAnim.IsPlaying("Spider Web Wriggle Loop"))
                            {
                                sFX.PlayVoiceHup(currentGenderId);
                                this.athleteAnim.athleteAnim.Play("Spider Web Wriggle Loop");
                                elapsedTimeWebIdle = 0f;
                            }
                        }
                        else if(this.webTrapState == 5)
                        {
                            uiAmazon.BringOffWebEscapeBar();

                            this.athleteAnim.athleteAnim.Play("Spider Web End");
                            sFX.PlayVoiceHup(currentGenderId);

                            webExplodePS.Play();

                            gameData.isOpeningTempleDoor = false;

                            runnerSpiderWebGO.SetActive(false);
                            webTrapGO.SetActive(false);
                            sFX.PowerUp();
                            sFX.PlayVoiceHup(currentGenderId);
                            LeanTween.move(athleteAnimGO, endPointWeb.transform.position, 0.93f);
                            webTrapState = 6;
                        }
                        else if(this.webTrapState == 6)
                        {
                            // When the end clip finishes, the runner is relaunched at 0.75 of
                            // maxSpeed and achievement entry 98 is incremented.
                            if(!this.athleteAnim.athleteAnim.IsPlaying("Spider Web End"))
                            {
                                cameraCutScene.SetActive(false);
                                cameraLookForward.SetActive(true);
                                this.webTrapState = 0;
                                elapsedTimeWebIdle = 0f;
                                airborneState.isWebTrap = false;
                                airborneState.toSlowDown = false;
                                athleteAnim.lastFoot = 1;

                                gameData.LaunchPlayerIntoRun(4, 5, 4, playerRMC.maxSpeed * 0.75f);
                                AchievementData webEscapeAchievement = achievementManager.achievements[98];
                                webEscapeAchievement.IncrementAchievementValue();
                            }
                        }
                    }
                }

                // Balance beam. 0 is skid. 1 is jump onto the log. 2 waits for the landing. 3 is
                // walking. 4 is jump down. The noise level falls by 1 per second, and a step
                // adds 1. When it reaches 3 or more a wobble plays. currentBalanceStep 1 asks for
                // a step. 3 means a step is playing. 2 means a wobble is playing. The checks after
                // this block reset it to 0.
                if (this.airborneState.toSlowDown) 
                {
                    if (this.airborneState.isBalancingBeam) 
                    {
                        // Tracks 30 and 22 also tween the runner to the cliff stopping point while
                        // skidding. The noise level starts at 0 here.
                        if (this.gameData.balancingState == 0) 
                        {
                            this.athleteAnim.athleteAnim.Play("Skid To Stop");
                            sFX.SkidToStop();
                            this.gameData.balancingState = 1;
                            if (this.gameData.currentRaceTrackOn == 30 || this.gameData.currentRaceTrackOn == 22) 
                            {
                                LeanTween.move(athleteAnimGO, stoppingPointCliff.transform.position, 0.666f);
                                gameData.isHeadingToStoppingPoint = true;
                            }

                            this.athleteAnim.isStanding = true;
                            this.athleteAnim.isBalancing = true;
                            this.athleteAnim.StartBalancing();

                            gameData.balanceNoiseLevel = 0f;
                            uiAmazon.balanceNoiseGauge.noiseLevel = gameData.balanceNoiseLevel;
                        }
                        else if (this.gameData.balancingState == 1) 
                        {
                            // During the skid, speed falls by 2 per second in this block, in
                            // addition to any other slowdown. When the skid ends, the runner is
                            // tweened to the jump point over 0.3 s and the jump-on clips are
                            // queued.
                            this.playerRMC.speed -= Time.deltaTime * 2;
                            if (!this.athleteAnim.athleteAnim.IsPlaying("Skid To Stop")) 
                            {
                                LeanTween.move(athleteAnimGO, jumpPoint.transform.position, 0.3f);
                                gameData.isHeadingToStoppingPoint = false;
                                this.playerRMC.speed = 0f;
                                this.gameData.balancingState = 2;
                                this.numberOfBalancingSteps = 0;

                                playerRMC.SlowRunner();
                                playerRMC.targetGear = 0;

                                this.athleteAnim.athleteAnim.Play("Jump Up On To Log Take Off");
                                this.athleteAnim.athleteAnim.PlayQueued("Jump Up On To Log Land");
                                uiAmazon.BringOnBalanceNoiseBar();
                            }
                        }
                        else if (this.gameData.balancingState == 2) 
                        {
                            if (!this.athleteAnim.athleteAnim.IsPlaying("Jump Up On To Log Take Off") 
                            && !this.athleteAnim.athleteAnim.IsPlaying("Jump Up On To Log Land")) 
                            {
                                this.gameData.balancingState = 3;
                            }

                            // Noise decays by 1 per second with a floor of 0, and the gauge is
                            // refreshed every frame. Example: a noise of 3.5 drops below 3 after
                            // half a second without a step.
                            this.gameData.balanceNoiseLevel -= Time.deltaTime;
                            if (this.gameData.balanceNoiseLevel <= 0f) 
                            {
                                this.gameData.balanceNoiseLevel = 0f;
                            }

                            uiAmazon.balanceNoiseGauge.noiseLevel = this.gameData.balanceNoiseLevel;
                            uiAmazon.balanceNoiseGauge.SetNoiseBarLevel();
                        }
                        else if (this.gameData.balancingState == 3) 
                        {
                            this.gameData.balanceNoiseLevel -= Time.deltaTime;
                            if (this.gameData.balanceNoiseLevel <= 0f) 
                            {
                                this.gameData.balanceNoiseLevel = 0f;
                            }

                            uiAmazon.balanceNoiseGauge.noiseLevel = this.gameData.balanceNoiseLevel;
                            uiAmazon.balanceNoiseGauge.SetNoiseBarLevel();
                            
                            if (this.gameData.balanceNoiseLevel >= 3f) 
                            {
                                // A wobble starts only with noise at 3 or more and no step or
                                // wobble pending. If none of the six wobble clips is playing, the
                                // side is chosen by balanceLeg. currentBalanceStep is set to 2 and
                                // the hint is shown even when a wobble clip was already playing.
                                if (this.athleteAnim.balanceLeg == 0 && gameData.currentBalanceStep == 0) 
                                {
                                    if (!this.athleteAnim.athleteAnim.IsPlaying("Idle to Balancing Wobble Static on Left")
                                    && !this.athleteAnim.athleteAnim.IsPlaying("Balancing Wobble Static on Left")
                                    && !this.athleteAnim.athleteAnim.IsPlaying("Balancing Wobble Static on Left to Idle")
                                    && !this.athleteAnim.athleteAnim.IsPlaying("Idle to Balancing Wobble Static on Right")
                                    && !this.athleteAnim.athleteAnim.IsPlaying("Balancing Wobble Static on Right")
                                    && !this.athleteAnim.athleteAnim.IsPlaying("Balancing Wobble Static on Right to Idle")
                                        ) 
                                    {
                                        MonoBehaviour.print("=>Balancing Wobble Static on Left");
                                        this.athleteAnim.athleteAnim.Play("Idle to Balancing Wobble Static on Left");
                                        this.athleteAnim.athleteAnim.PlayQueued("Balancing Wobble Static on Left");
                                        this.athleteAnim.athleteAnim.PlayQueued("Balancing Wobble Static on Left to Idle");
                                    }
                                    MonoBehaviour.print("WOBBLE LEFT: gameData.currentBalanceStep = 2"); 
                                    gameData.currentBalanceStep = 2;
                                    modularTutorial.ShowBalancingHint();
                                } 
                                else if (this.athleteAnim.balanceLeg == 1 && gameData.currentBalanceStep == 0) 
                                {
                                    if (!this.athleteAnim.athleteAnim.IsPlaying("Idle to Balancing Wobble Static on Left")
                                    && !this.athleteAnim.athleteAnim.IsPlaying("Balancing Wobble Static on Left")
                                    && !this.athleteAnim.athleteAnim.IsPlaying("Balancing Wobble Static on Left to Idle")
                                    && !this.athleteAnim.athleteAnim.IsPlaying("Idle to Balancing Wobble Static on Right")
                                    && !this.athleteAnim.athleteAnim.IsPlaying("Balancing Wobble Static on Right")
                                    && !this.athleteAnim.athleteAnim.IsPlaying("Balancing Wobble Static on Right to Idle")
                                        ) 
                                    {
                                        MonoBehaviour.print("=>Balancing Wobble Static on Right");
                                        this.athleteAnim.athleteAnim.Play("Idle to Balancing Wobble Static on Right");
                                        this.athleteAnim.athleteAnim.PlayQueued("Balancing Wobble Static on Right");
                                        this.athleteAnim.athleteAnim.PlayQueued("Balancing Wobble Static on Right to Idle");
                                    }
                                    MonoBehaviour.print("WOBBLE RIGHT: gameData.currentBalanceStep = 2"); 
                                    gameData.currentBalanceStep = 2;
                                    modularTutorial.ShowBalancingHint();
                                }
                            }
                            // Steps are handled only when no walk, wobble or skid clip is playing.
                            // The very first step goes right and plays a random creak.
                            if (!this.athleteAnim.athleteAnim.IsPlaying("Balancing Walk Left First") 
                            && !this.athleteAnim.athleteAnim.IsPlaying("Balancing Walk Right First") 
                            && !this.athleteAnim.athleteAnim.IsPlaying("Idle to Balancing Wobble Static on Left") 
                            && !this.athleteAnim.athleteAnim.IsPlaying("Balancing Wobble Static on Left") 
                            && !this.athleteAnim.athleteAnim.IsPlaying("Balancing Wobble Static on Left to Idle") 
                            && !this.athleteAnim.athleteAnim.IsPlaying("Idle to Balancing Wobble Static on Right") 
                            && !this.athleteAnim.athleteAnim.IsPlaying("Balancing Wobble Static on Right") 
                            && !this.athleteAnim.athleteAnim.IsPlaying("Balancing Wobble Static on Right to Idle")
                            && !this.athleteAnim.athleteAnim.IsPlaying("Skid To Stop")
                                ) 
                            {
                                if (this.numberOfBalancingSteps == 0) 
                                {
                                    gameData.audioCreakSFX.clip = gameData.sndLogCreak[UnityEngine.Random.Range(0, gameData.sndLogCreak.Length)];
                                    gameData.audioCreakSFX.Play();
                                    this.TakeAStepRight();
                                }
                                else 
                                {
                                    // Between steps, the static idle for the current leg is played
                                    // when no idle is already running and nothing is pending.
                                    if (!athleteAnim.athleteAnim.IsPlaying("Balancing Idle Static on Left") 
                                        && !athleteAnim.athleteAnim.IsPlaying("Balancing Idle Static on Right")) 
                                    {
                                        if (this.athleteAnim.balanceLeg == 0 && this.gameData.currentBalanceStep == 0) 
                                        {
                                            this.athleteAnim.athleteAnim.Play("Balancing Idle Static on Left");
                                        }
                                        else if (this.athleteAnim.balanceLeg == 1 && this.gameData.currentBalanceStep == 0) 
                                        {
                                            this.athleteAnim.athleteAnim.Play("Balancing Idle Static on Right");
                                        }
                                    }
                                    
                                    // A requested step (currentBalanceStep 1) moves the leg given
                                    // by balanceLeg, marks the step as playing (3) and adds 1 to
                                    // the noise. Example: from 1.5, a step gives 2.5; 0.3 s later
                                    // it is 2.2, and a second step gives 3.2. Once that step
                                    // finishes, a wobble starts.
                                    if (this.athleteAnim.balanceLeg == 0 && this.gameData.currentBalanceStep == 1) 
                                    {
                                        this.TakeAStepLeft();
                                        this.gameData.currentBalanceStep = 3;
                                        MonoBehaviour.print("BALANCE TAKE A STEP LEFT: gameData.currentBalanceStep = 0");
                                        gameData.balanceNoiseLevel++;
                                        gameData.audioCreakSFX.clip = gameData.sndLogCreak[UnityEngine.Random.Range(0, gameData.sndLogCreak.Length)];
                                        gameData.audioCreakSFX.Play();
                                    }
                                    else if (this.athleteAnim.balanceLeg == 1 && this.gameData.currentBalanceStep == 1) 
                                    {
                                        this.TakeAStepRight();
                                        this.gameData.currentBalanceStep = 3;
                                        MonoBehaviour.print("BALANCE TAKE A STEP RIGHT: gameData.currentBalanceStep = 0");
                                        gameData.balanceNoiseLevel++;
                                        gameData.audioCreakSFX.clip = gameData.sndLogCreak[UnityEngine.Random.Range(0, gameData.sndLogCreak.Length)];
                                        gameData.audioCreakSFX.Play();
                                    }
                                }
                            }
                        } 
                        else if (this.gameData.balancingState == 4) 
                        {
                            // State 4 waits for the jump-down clip, then clears the balancing
                            // flags, resets the state to 0 and removes the noise bar.
                            if (!this.athleteAnim.athleteAnim.IsPlaying("Jump Down From Log")) 
                            {
                                this.airborneState.toSlowDown = false;
                                this.airborneState.isBalancingBeam = false;
                                this.athleteAnim.isStanding = false;
                                this.athleteAnim.isBalancing = false;

                                this.gameData.balancingState = 0;
                                athleteAnim.GoFromLandingFromLog();

                                uiAmazon.BringOffBalanceNoiseBar();
                            }
                        }
                    }
                    else if (this.airborneState.isSteppingStone) 
                    {
                        this.playerRMC.speed -= Time.deltaTime * 30.0f;
                        if (this.playerRMC.speed <= 0f) 
                        {
                            this.playerRMC.speed = 0f;
                        }
                    }
                    else 
                    {
                        this.playerRMC.speed -= Time.deltaTime * 100f;
                        if (this.playerRMC.speed <= 0f) 
                        {
                            this.playerRMC.speed = 0f;
                        }
                    }
                }
                else if(this.airborneState.toEaseToFinish) 
                {
                    this.playerRMC.speed -= Time.deltaTime * 4.0f;
                    if (this.playerRMC.speed <= 0f) 
                    {
                        this.playerRMC.speed = 0f;
                    }
                    if(isUsingBoulder) 
                    {
                        this.boulderMC.speed -= Time.deltaTime * 4.0f;
                        if (this.boulderMC.speed <= 0f) 
                        {
                            this.boulderMC.speed = 0f;
                        }
                    }
                    if(isUsingFallingDebris) 
                    {
                        this.fallingDebrisMC.speed -= Time.deltaTime * 4.0f;
                        if (this.fallingDebrisMC.speed <= 0f) 
                        {
                            this.fallingDebrisMC.speed = 0f;
                        }
                    }
                    if(isUsingQueenBee) 
                    {
                        this.queenBeeMC.speed -= Time.deltaTime * 4.0f;
                        if (this.queenBeeMC.speed <= 0f) 
                        {
                            this.queenBeeMC.speed = 0f;
                        }
                    }
                }

                // Ends a wobble once none of the six wobble clips is playing, so balance step
                // requests are accepted again.
                if(gameData.currentBalanceStep == 2 && !athleteAnim.athleteAnim.IsPlaying("Idle to Balancing Wobble Static on Left") 
                    && !athleteAnim.athleteAnim.IsPlaying("Balancing Wobble Static on Left")
                    && !athleteAnim.athleteAnim.IsPlaying("Balancing Wobble Static on Left to Idle")
                    && !athleteAnim.athleteAnim.IsPlaying("Idle to Balancing Wobble Static on Right")
                    && !athleteAnim.athleteAnim.IsPlaying("Balancing Wobble Static on Right")
                    && !athleteAnim.athleteAnim.IsPlaying("Balancing Wobble Static on Right to Idle")) 
                {
                        gameData.currentBalanceStep = 0;
                        MonoBehaviour.print("=>STOP WOBBLING gameData.currentBalanceStep = 0!");
                }

                // Ends a step once neither jump-on clip nor either walk clip is playing.
                if(gameData.currentBalanceStep == 3 && !athleteAnim.athleteAnim.IsPlaying("Jump Up On To Log Take Off") 
                    && !athleteAnim.athleteAnim.IsPlaying("Jump Up On To Log Land")
                    && !athleteAnim.athleteAnim.IsPlaying("Balancing Walk Left First")
                    && !athleteAnim.athleteAnim.IsPlaying("Balancing Walk Right First")) 
                {
                        gameData.currentBalanceStep = 0;
                        MonoBehaviour.print("=>STOP TAKING A STEP gameData.currentBalanceStep = 0!");
                }

                // A halted bee slows at 4 per second to 0, whether or not the race is easing to
                // the finish.
                if (this.queenBeeMC.isHalted) 
                {
                    this.queenBeeMC.speed -= Time.deltaTime * 4.0f;
                    if (this.queenBeeMC.speed <= 0f) 
                    {
                        this.queenBeeMC.speed = 0f;
                    }
                }

                // The both-feet memory: bothFeetStatus latches 1 while both feet are down. Its
                // timer runs only while at least one foot is down and resets the latch after 0.5
                // s. While both feet are in the air the timer pauses, so a two-footed jump keeps
                // the latch through the whole lift-off.
                if (gameData.rightFootDown || gameData.leftFootDown) 
                {
                    if(bothFeetStatus == 1) 
                    {
                        elapsedTimeBothFeetLast += Time.deltaTime;
                        if(elapsedTimeBothFeetLast >= 0.5f) 
                        {
                            elapsedTimeBothFeetLast = 0f;
                            bothFeetStatus = 0;
                        }
                    }
                }

                // twoFeetDown feeds the countdown above on the next frame. It is updated here
                // after those checks have already used the value from the previous frame.
                if (gameData.rightFootDown && gameData.leftFootDown) 
                {
                    this.twoFeetDown = true;
                    bothFeetStatus = 1;
                } 
                else 
                {
                    this.twoFeetDown = false;
                }

                // elapsedTimeTwoFeetUp measures how long both feet have been off the mat. The jump
                // check below accepts only the first 0.2 s of that.
                if (gameData.rightFootUp && gameData.leftFootUp) 
                {
                    this.twoFeetUp = true;
                    elapsedTimeTwoFeetUp += Time.deltaTime;
                } 
                else 
                {
                    this.twoFeetUp = false;
                    elapsedTimeTwoFeetUp = 0f;
                }

                // && binds tighter than ||, so a jump is detected in two cases. The first is a
                // two-footed lift within 0.2 s with the both-feet memory set, not after being hit,
                // and either manual mode or auto mode in hippo state 3 or 4. The second is any
                // lift with both feet up while standing on a single-foot hopscotch tile.
                if (
                bothFeetStatus == 1 && this.twoFeetUp
                && elapsedTimeTwoFeetUp < 0.2f
                && ((!isAutoTrigger)
                    || (isAutoTrigger && (hippoBounceState == 4 || hippoBounceState == 3))
                    ) 
                && !airborneState.hasBeenHit
                || (hopscotchMode == HopScotch.MODE_LEFT_FOOT_DOWN && bothFeetStatus == 0 && twoFeetUp
                || hopscotchMode == HopScotch.MODE_RIGHT_FOOT_DOWN && bothFeetStatus == 0 && twoFeetUp)
                ) 
                {
                    // The first matching branch wins. The order is: hopscotch footings, jump zone,
                    // jump-over zone, then the ready states of stepping stones, hippos and lily
                    // pads. A hopscotch take-off is taken only once the previous landing has
                    // completed.
                    if (this.hopscotchMode == HopScotch.MODE_BOTH_FEET_DOWN) 
                    {
                        if (this.athleteAnim.CheckHasLanded()) 
                        {
                            this.hopscotchMode = HopScotch.MODE_DETECTED_CHECKING_LANDING;
                            this.hopscotchTakeOffState = HopScotch.TAKE_OFF_STATE_BOTH_FEET_JUMP_UP;
                        }
                    }
                    else if (this.hopscotchMode == HopScotch.MODE_LEFT_FOOT_DOWN) 
                    {
                        if (this.athleteAnim.CheckHasLanded()) 
                        {
                            this.hopscotchMode = HopScotch.MODE_DETECTED_CHECKING_LANDING;
                            this.hopscotchTakeOffState = HopScotch.TAKE_OFF_STATE_LEFT_FOOT_HOP_UP;
                        }
                    }
                    else if (this.hopscotchMode == HopScotch.MODE_RIGHT_FOOT_DOWN) 
                    {   
                        if (this.athleteAnim.CheckHasLanded()) 
                        {
                            this.hopscotchMode = HopScotch.MODE_DETECTED_CHECKING_LANDING;
                            this.hopscotchTakeOffState = HopScotch.TAKE_OFF_STATE_RIGHT_FOOT_HOP_UP;
                        }
                    }
                    else if (this.airborneState.isInJumpZone) 
                    {
                        // A jump-zone jump clears the both-feet memory and the zone flag, so the
                        // same lift cannot fire twice. isJump makes the top of Update relaunch the
                        // runner when the jump clip ends.
                        athleteAnim.AmazonJump();
                        sFX.PlayVoiceHup(currentGenderId);
                        sFX.Jump03();
                        hasJumpedTwice = false;
                        bothFeetStatus = 0;
                        elapsedTimeBothFeetLast = 0f;
                        airborneState.isInJumpZone = false;
                        isJump = true;
                    }
                    else if (this.airborneState.isInJumpOverZone) 
                    {
                        athleteAnim.ObstacleOver();
                        sFX.PlayVoiceHup(currentGenderId);
                        sFX.Jump02();
                        hasJumpedTwice = false;
                        bothFeetStatus = 0;
                        elapsedTimeBothFeetLast = 0f;
                        // The jump-over zone flag is not cleared here. isVault makes the top of
                        // Update relaunch the runner when the vault clip ends.
                        isVault = true;
                    }
                    else if (this.airborneState.toSlowDown && this.airborneState.isSteppingStone 
                    && this.steppingStoneState == 4) 
                    {
                        steppingStoneState = 2;
                        this.athleteAnim.athleteAnim.Play("Stepping Stone Lead in to Jump");
                    }
                    else if (this.airborneState.toSlowDown && this.airborneState.isHippoBounce 
                    && this.hippoBounceState == 4) 
                    {
                        this.hippoBounceState = 2;
                        this.athleteAnim.athleteAnim.Play("Stepping Stone Lead in to Jump");
                        sweetspotBounce.ResetSpot();
                        uiAmazon.BringOnSweetspotBounce();
                    }
                    else if (this.airborneState.toSlowDown && this.airborneState.isHippoBounce 
                    && this.hippoBounceState == 3 && sweetspotBounce.currentStatus == 1) 
                    {
                        this.hippoBounceState = 5;
                        this.athleteAnim.athleteAnim.Stop();
                        sFX.JumpFromHippo();
                    }
                    else if (this.airborneState.toSlowDown && this.airborneState.isHippoBounce 
                    && this.hippoBounceState == 3 && sweetspotBounce.currentStatus == 2) 
                    {
                        sFX.BadTimingHippoJump();
                        modularTutorial.ShowHippoJumpingHint();
                    }
                    else if (this.airborneState.toSlowDown && this.airborneState.isLillyPad 
                    && this.lillyPadState == 4) 
                    {
                        lillyPadState = 2;
                        this.athleteAnim.athleteAnim.Play("Stepping Stone Lead in to Jump");
                    }
                }
            }

            // The background loop check runs on every frame except in fade states 30 and 100.
            CheckBackgroundLoop();

            if((gameData.fadeOutShamenState >= 0 && gameData.fadeOutShamenState < 3)
            || gameData.fadeOutShamenState == 10) 
            {
                // Forward movement runs when the runner is moving, not on the balance log and not
                // on a mudslide. Action clips such as slides, vaults and the jump count as being
                // in action for gameData.
                if (this.gameData.movingStatus == 1 && this.gameData.balancingState == 0  && airborneState.isMudslide == 0) 
                {
                    if (this.athleteAnim.athleteAnim.IsPlaying("Slide Under Obstacle Start") 
                        || this.athleteAnim.athleteAnim.IsPlaying("Slide Under Obstacle Hold") 
                        || this.athleteAnim.athleteAnim.IsPlaying("Slide Under Obstacle End") 
                        || this.athleteAnim.athleteAnim.IsPlaying("Vault Over Obstacle") 
                        || this.athleteAnim.athleteAnim.IsPlaying("Jump Amazon")
                        ) 
                    {
                        this.gameData.InAction();
                    }
                    
                    this.gameData.elapsedTimeBetweenSteps += Time.deltaTime;

                    // playerRMC.Move runs before the translate below, so the translate uses this
                    // frame's speed.
                    this.playerRMC.Move();

                    if(isUsingBoulder) 
                    {
                        boulderMC.Move();
                    }

                    if(isUsingFallingDebris) 
                    {
                        fallingDebrisMC.Move();
                    }

                    if(isUsingQueenBee) 
                    {
                        queenBeeMC.Move();
                    }

                    // The runner moves forward only while the chosen animation speed is above 0.
                    // Example: speed 12 at 60 fps moves the runner about 0.2 units per frame. A
                    // standing idle clip is stopped as soon as the runner moves.
                    if (this.athleteAnim.currentAnim > 0) 
                    {
                        if (this.athleteAnim.athleteAnim.IsPlaying("Standing Idle Boy")) 
                        {
                            athleteAnim.athleteAnim.Stop();
                        }
                        this.athleteAnimGO.transform.Translate(Vector3.forward * Time.deltaTime * this.playerRMC.speed);
                    }

                    // A halted chaser keeps its Move call but is no longer translated.
                    if(isUsingBoulder && !boulderMC.isHalted) 
                    {
                        boulderGO.transform.Translate(Vector3.forward * Time.deltaTime * boulderMC.speed);
                    }

                    if(isUsingFallingDebris && !fallingDebrisMC.isHalted) 
                    {
                        fallingDebrisGO.transform.Translate(Vector3.forward * Time.deltaTime * fallingDebrisMC.speed);
                    }

                    if(isUsingQueenBee && !queenBeeMC.isHalted) 
                    {
                        queenBeeGO.transform.Translate(Vector3.forward * Time.deltaTime * queenBeeMC.speed);
                    }
                } 
                else if (this.airborneState.isMudslide > 0) 
                {
                    if (mudslideWayPoint.currentWp < mudslideWayPoint.waypoints.Length) 
                    {
                        distanceToWP = Vector3.Distance(athleteAnimGO.transform.position, mudslideWayPoint.waypoints[mudslideWayPoint.currentWp].transform.position);
                        if (distanceToWP <= 3f) 
                        {
                            mudslideWayPoint.currentWp++;
                            // On pieces 29 and 88, reaching waypoint index 6 marks the splash for
                            // stopping. The particle block below then acts on that mark.
                            if (gameData.currentRaceTrackOn == 29 || gameData.currentRaceTrackOn == 88)  // STEEP MUD SLIDE DOWNHILL
                            {
                                if(mudSlideSplashStarted == 1 && mudslideWayPoint.currentWp == 6) 
                                {
                                    mudSlideSplashStarted = 2;
                                }
                            }
                            if (mudslideWayPoint.currentWp < mudslideWayPoint.waypoints.Length) 
                            {
                                LeanTween.move(athleteAnimGO, mudslideWayPoint.waypoints[mudslideWayPoint.currentWp].transform.position, 0.47f);
                            }
                            else 
                            {
                                Vector3 force = new Vector3(0f, 0f, 0f);
                                if (currentRaceCompassDirection == 2) 
                                {
                                    force = new Vector3(0f, 0f, -11f);
                                }
                                else if(currentRaceCompassDirection == 0) 
                                {
                                    force = new Vector3(0f, 0f, 11f);
                                } 
                                else if(currentRaceCompassDirection == 1) 
                                {
                                    force = new Vector3(11f, 0f, 0f);
                                }
                                else if(currentRaceCompassDirection == 3) 
                                {
                                    force = new Vector3(- 11f, 0f, 0f);
                                }
                                runnerRB.AddForce(force, ForceMode.Impulse);
                            }
                        }
                        // Both step timers are held at 0.5 s while sliding, below the 1.2 s
                        // ease-down threshold used by the obstacle blocks.
                        this.playerRMC.elapsedTimeBetweenSteps = 0.5f;
                        playerRMC.timeSinceLastStep = 0.5f;
                    } 
                    if (this.airborneState.isMudslide == 1) 
                    {
                        if (gameData.currentRaceTrackOn == 87 || gameData.currentRaceTrackOn == 89) 
                        {
                            this.athleteAnim.Mudslide(true);
                        } 
                        else 
                        {
                            this.athleteAnim.Mudslide(false);
                        }
                        // Splash states: 0 starts the mud particles once the slide loop clip
                        // plays, 1 is running, 2 asks for a stop, and 3 is stopped until the slide
                        // ends and resets it to 0.
                        if(mudSlideSplashStarted == 0 && athleteAnim.athleteAnim.IsPlaying("Mudslide Loop")) 
                        {
                            mudSlideSplashStarted = 1;
                            mudSlidePS.Play();
                            cameraMudSlidePS.Play();
                        }
                        else if(mudSlideSplashStarted == 2) 
                        {
                            mudSlideSplashStarted = 3;
                            mudSlidePS.Stop();
                            cameraMudSlidePS.Stop();
                        }
                    } 
                    else if (this.airborneState.isMudslide == 2) 
                    {
                        this.athleteAnim.MudslideEnd();
                        mudSlideSplashStarted = 0;
                        this.airborneState.isMudslide = 0;
                        this.airborneState.isMudslide = 0;
                        gameData.LaunchPlayerIntoRun(3, 5, 4, playerRMC.maxSpeed * 0.55f);
                    }
                }

                // Distance is summed only inside the racing gate, because lastPos is updated only
                // here. Teleports such as the waypoint snap or the door newPosition move also add
                // their full jump in distance.
                currentPos = athleteAnimGO.transform.position;
                uiAmazon.distanceTravelled += Vector3.Distance(currentPos, lastPos);
                uiAmazon.tileDistanceTravelled += Vector3.Distance(currentPos, lastPos);
                lastPos = currentPos;
            }

            // Keyboard lane changes fire on key release, so holding Q or W changes lanes only
            // once.
            if (Input.GetKeyUp(KeyCode.Q)) 
            {
                gameData.PlayerChangeLaneLeft();
            }

            if (Input.GetKeyUp(KeyCode.W)) 
            {
                gameData.PlayerChangeLaneRight();
            }

            // Web wriggle effort. While the cocoon is shown, holding gear 5 adds to the wriggle
            // time and selects the wriggle state. Letting go selects idle but keeps the time
            // already earned. Reaching wiggleTime fills the gauge and starts the escape.
            if(webTrapState == 3 || webTrapState == 4)
            {
                if(runnerSpiderWebGO.activeSelf)
                {
                    if(playerRMC.targetGear == 5) 
                    {
                        webTrapState = 4;
                        elapsedTimeWebWriggle += Time.deltaTime;

                        uiAmazon.wriggleGauge.currentTime = elapsedTimeWebWriggle;

                        if(this.elapsedTimeWebWriggle >= this.wiggleTime)
                        {
                            uiAmazon.wriggleGauge.currentTime = wiggleTime;
                            webTrapState = 5;
                        }
                    }
                    else 
                    {
                        webTrapState = 3;
                    }
                }
            }

            // Mud climb effort applies in states 2 to 10. Holding gear 5 for mudslideUpTime raises
            // the state by one and moves the slope up. From state 4, letting go for
            // mudslideDownTime adds 10 and moves it down. States 2 and 3 never drop.
            if(climbingMudState >= 2 && climbingMudState <= 10)
            {
                if(playerRMC.targetGear == 5) 
                {
                    elapsedTimeClimbingMudEffortDown = 0f;
                    this.elapsedTimeClimbingMudEffortUp += Time.deltaTime;

                    if(this.elapsedTimeClimbingMudEffortUp >= mudslideUpTime) 
                    {
                        climbingMudState++;
                        elapsedTimeClimbingMudEffortUp = 0f;
                        climbMudSteep.MoveUpLevel(mudslideUpTime);
                    }
                }
                else if(climbingMudState >= 4) 
                {
                    elapsedTimeClimbingMudEffortUp = 0f;
                    this.elapsedTimeClimbingMudEffortDown += Time.deltaTime;

                    if(this.elapsedTimeClimbingMudEffortDown >= mudslideDownTime) 
                    {
                        climbingMudState += 10;
                        elapsedTimeClimbingMudEffortDown = 0f;
                        climbMudSteep.MoveDownLevel(mudslideDownTime);
                    }
                }
            }

            // Door lift effort counts only while the real door is active. The up timer is reset
            // while any transition clip plays, so effort during a transition is lost. Like the mud
            // climb, states below 4 cannot drop.
            if(liftingDoorState >= 2 && liftingDoorState <= 10 && templeDoorGO.activeSelf) 
            {
                if(playerRMC.targetGear == 5) 
                {
                    elapsedTimeLiftingEffortDown = 0f;

                    if(!this.athleteAnim.athleteAnim.IsPlaying("Door Lift Trans Stage 1 and 2") 
                    && !this.athleteAnim.athleteAnim.IsPlaying("Door Lift Trans Stage 2 and 3") 
                    && !this.athleteAnim.athleteAnim.IsPlaying("Door Lift Trans Stage 3 and 4") 
                    && !this.athleteAnim.athleteAnim.IsPlaying("Door Lift Trans Stage 4 and 5")) 
                    {
                        this.elapsedTimeLiftingEffortUp += Time.deltaTime;
                    }
                    else
                    {
                        elapsedTimeLiftingEffortUp = 0f;
                    }
                
                    // Example: if liftUpTime were 0.5, holding gear 5 for 0.5 s in state 2 would
                    // give state 3, whose transition then leads to 4.
                    if(this.elapsedTimeLiftingEffortUp >= liftUpTime) 
                    {
                        liftingDoorState++;
                        
                        elapsedTimeLiftingEffortUp = 0f;
                        
                        uiAmazon.liftDoorGauge.MoveUpLevel();
                    }
                }
                else if(liftingDoorState >= 4) 
                {
                    elapsedTimeLiftingEffortUp = 0f;
                    this.elapsedTimeLiftingEffortDown += Time.deltaTime;

                    if(this.elapsedTimeLiftingEffortDown >= liftDownTime) 
                    {
                        liftingDoorState += 10;
                        elapsedTimeLiftingEffortDown = 0f;

                        uiAmazon.liftDoorGauge.MoveDownLevel();
                    }
                }              
            }

            // Sliding door effort needs both door halves to exist and be active. Unlike the lift,
            // it keeps counting up during transition clips.
            if(slidingDoorState >= 2 && slidingDoorState <= 10 && slidingDoorLGO != null && slidingDoorRGO != null && slidingDoorLGO.activeSelf && slidingDoorRGO.activeSelf) 
            {
                if(playerRMC.targetGear == 5) 
                {
                    elapsedTimeLiftingEffortDown = 0f;
                    this.elapsedTimeLiftingEffortUp += Time.deltaTime;
                
                    if(this.elapsedTimeLiftingEffortUp >= liftUpTime) 
                    {
                        slidingDoorState++;
                        
                        elapsedTimeLiftingEffortUp = 0f;
                        
                        uiAmazon.liftDoorGauge.MoveUpLevel();
                    }
                }
                else if(slidingDoorState >= 4) 
                {
                    elapsedTimeLiftingEffortUp = 0f;
                    this.elapsedTimeLiftingEffortDown += Time.deltaTime;

                    if(this.elapsedTimeLiftingEffortDown >= liftDownTime) 
                    {
                        slidingDoorState += 10;
                        elapsedTimeLiftingEffortDown = 0f;

                        uiAmazon.liftDoorGauge.MoveDownLevel();
                    }
                }
            }

            // Mat and keyboard input are read only from RACE_3 through RACE_OVER. This range test
            // depends on the numeric order of the GameData race constants.
            if (gameData.raceStatus >= GameData.RACE_3 && gameData.raceStatus <= GameData.RACE_OVER) 
            {
                CheckGarnorenMatForInput();
                CheckKeyboardForInput();
            }
            // After the countdown, and while no tween to a stopping point is running, the
            // animation speed is recomputed each frame and passed to the athlete.
            if (gameData.raceStatus > GameData.RACE_3 && !gameData.isHeadingToStoppingPoint) 
            {
                int animSpeed = playerRMC.CalculateAnimSpeed();
                athleteAnim.currentAnim = animSpeed;

                // The mud pieces force speed 5 for the speed bar only. currentAnim was already set
                // from the value before this override.
                if(gameData.currentRaceTrackOn == 86 || gameData.currentRaceTrackOn == 29 || gameData.currentRaceTrackOn == 88
                || gameData.currentRaceTrackOn == 87 || gameData.currentRaceTrackOn == 89) 
                {
                    animSpeed = 5;
                }

                // The boost unit lights only when speed exactly equals maxSpeed. This is a float
                // comparison, so a value just below maxSpeed does not light it.
                if(playerRMC.speed == playerRMC.maxSpeed) 
                {
                    uiAmazon.speedBar.ToggleSpeedBoostUnit(true);
                }
                else 
                {
                    uiAmazon.speedBar.ToggleSpeedBoostUnit(false);
                }

                // The speed bar is updated only when the value changes. previousSpeed keeps last
                // frame's value for that comparison.
                if (animSpeed != previousSpeed) 
                {
                    uiAmazon.speedBar.SetSpeed(animSpeed);
                }
                previousSpeed = animSpeed;
            }
        }
    }
}
