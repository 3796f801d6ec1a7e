/*
 * Runs the race's per-frame and per-race housekeeping. A timer shows encouragement popups: the
 * chase state and the current track pick a popup sequence, and index fields on uiAmazon step
 * through that sequence from one call to the next. The course level picks the skybox and the race
 * music. Toggle methods show or hide the time, coin and marker-bar widgets. Reset puts the runner,
 * race data, audio and airborne flags back to the countdown state, and ResetWorld zeroes the
 * track-building counters and waypoints. Turn tiles step one of two compass counters around 0–3,
 * and free zombie pool slots are claimed for a tile by setting their active flags.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class SelraRaZombieIsland : MonoBehaviour
{
    /// <summary>
    /// Unity calls this with true when the app is paused or sent to the background. Saving
    /// PlayerPrefs then writes pending preferences to storage, so they survive if the process is
    /// killed while paused. Resuming (false) does nothing.
    /// </summary>
    void OnApplicationPause(bool pauseStatus)
    {
        if(pauseStatus)
        {
            PlayerPrefs.Save();
        }
    }
    
    #region "Check Methods"
    /// <summary>
    /// Because it adds Time.deltaTime on each call, this must run once per frame for the six-second
    /// interval to mean real time.
    /// </summary>
    void CheckEncouragementPopup()
    {
        // The timer only advances while the race status is below RACE_OVER and time has not run
        // out. It keeps its value during those phases and resumes from there.
        if(gameData.raceStatus < GameData.RACE_OVER && !isOutOfTime)
        {
            uiAmazon.elapsedTimePopup += Time.deltaTime;
            if(uiAmazon.elapsedTimePopup >= 6.0f)
            {
                // The timer resets even when the popup is suppressed. If the runner is crushed by
                // a boulder when the interval ends, that popup is skipped and the next try comes a
                // full six seconds later. At 60 fps that is about 360 calls between attempts.
                uiAmazon.elapsedTimePopup = 0.0f;
                if(airborneState.crushedByBoulderState <= 0)
                {
                    ShowEncouragementPopup();
                }
            }
        }
    }

    /// <summary>
    /// The first list is checked before the chase state, so tracks in it never show a popup, not
    /// even during a chase. A track that matches no branch also shows nothing. Each branch passes a
    /// group number and a popup sequence, and SetEncouragement picks one entry per call.
    /// </summary>
    void ShowEncouragementPopup()
    {
        if
        (
            gameData.currentRaceTrackOn == 0 || gameData.currentRaceTrackOn == 1 || gameData.currentRaceTrackOn == 3 || 
            gameData.currentRaceTrackOn == 6 || gameData.currentRaceTrackOn == 7 || gameData.currentRaceTrackOn == 8 ||
            gameData.currentRaceTrackOn == 9 || gameData.currentRaceTrackOn == 10 || gameData.currentRaceTrackOn == 14 ||
            gameData.currentRaceTrackOn == 16 || gameData.currentRaceTrackOn == 17 || gameData.currentRaceTrackOn == 21 ||
            gameData.currentRaceTrackOn == 22 || gameData.currentRaceTrackOn == 23 || gameData.currentRaceTrackOn == 24 ||
            gameData.currentRaceTrackOn == 30 || gameData.currentRaceTrackOn == 31 || gameData.currentRaceTrackOn == 32 ||
            gameData.currentRaceTrackOn == 88 || gameData.currentRaceTrackOn == 89 ||
            gameData.currentRaceTrackOn == 126 || gameData.currentRaceTrackOn == 127 || gameData.currentRaceTrackOn == 128 || 
            gameData.currentRaceTrackOn == 129 || gameData.currentRaceTrackOn == 130 ||
            gameData.currentRaceTrackOn == 38 || gameData.currentRaceTrackOn == 40 || gameData.currentRaceTrackOn == 44 || 
            gameData.currentRaceTrackOn == 47 || gameData.currentRaceTrackOn == 49 || gameData.currentRaceTrackOn == 55 || 
            gameData.currentRaceTrackOn == 56 || gameData.currentRaceTrackOn == 57 || gameData.currentRaceTrackOn == 58 || 
            gameData.currentRaceTrackOn == 59 || gameData.currentRaceTrackOn == 60 || gameData.currentRaceTrackOn == 61 ||
            gameData.currentRaceTrackOn == 65 || gameData.currentRaceTrackOn == 67 || gameData.currentRaceTrackOn == 70 || 
            gameData.currentRaceTrackOn == 72 || gameData.currentRaceTrackOn == 74 || gameData.currentRaceTrackOn == 76 || 
            gameData.currentRaceTrackOn == 78 || gameData.currentRaceTrackOn == 80 || gameData.currentRaceTrackOn == 81 ||
            gameData.currentRaceTrackOn == 90 || gameData.currentRaceTrackOn == 91 || gameData.currentRaceTrackOn == 101 ||
            gameData.currentRaceTrackOn == 102 || gameData.currentRaceTrackOn == 104 || gameData.currentRaceTrackOn == 105 || 
            gameData.currentRaceTrackOn == 107 || gameData.currentRaceTrackOn == 118
        )
        {
            //skip these tracks
        }
        else
        {
            // Being chased overrides the track-specific choice. Group 1 cycles through four popups
            // in the order 3, 5, 3, 6.
            if (athleteAnim.isBeingChased)
            {
                int[] popups = new int[] { 3, 5, 3, 6 };
                SetEncouragement(1, popups);
            }
            else if(gameData.currentRaceTrackOn == 2)
            {
                int[] popups = new int[] { 1, 0 };
                SetEncouragement(2, popups);
            }
            else if(gameData.currentRaceTrackOn == 4 || gameData.currentRaceTrackOn == 108)
            {
                int[] popups = new int[] { 3, 3 };
                SetEncouragement(3, popups);
            }
            else if(gameData.currentRaceTrackOn == 5 || gameData.currentRaceTrackOn == 11 || gameData.currentRaceTrackOn == 13 || 
                    gameData.currentRaceTrackOn == 18 || gameData.currentRaceTrackOn == 63 || gameData.currentRaceTrackOn == 82 || 
                    gameData.currentRaceTrackOn == 106 || gameData.currentRaceTrackOn == 124 || gameData.currentRaceTrackOn == 69)
            {
                int[] popups = new int[] { 1, 1 };
                SetEncouragement(4, popups);
            }
            else if(gameData.currentRaceTrackOn == 15 || gameData.currentRaceTrackOn == 27 || gameData.currentRaceTrackOn == 46 || gameData.currentRaceTrackOn == 64)
            {
                int[] popups = new int[] { 5, 5 };
                SetEncouragement(5, popups);
            }
            else if(gameData.currentRaceTrackOn == 19)
            {
                int[] popups = new int[] { 4, 1 };
                SetEncouragement(6, popups);
            }
            else if(gameData.currentRaceTrackOn == 24)
            {
                int[] popups = new int[] { 3, 7 };
                SetEncouragement(7, popups);
            }
            else if(gameData.currentRaceTrackOn == 20 || gameData.currentRaceTrackOn == 85)
            {
                int[] popups = new int[] { 3, 0 };
                SetEncouragement(8, popups);
            }
            else if(gameData.currentRaceTrackOn == 25 || gameData.currentRaceTrackOn == 54 ||
                    gameData.currentRaceTrackOn == 62 || gameData.currentRaceTrackOn == 125 || gameData.currentRaceTrackOn == 71)
            {
                int[] popups = new int[] { 4, 4 };
                SetEncouragement(9, popups);
            }
            else if(gameData.currentRaceTrackOn == 26)
            {
                int[] popups = new int[] { 1, 9 };
                SetEncouragement(10, popups);
            }
            else if(gameData.currentRaceTrackOn == 33 || gameData.currentRaceTrackOn == 35 || gameData.currentRaceTrackOn == 131 || gameData.currentRaceTrackOn == 114)
            {
                int[] popups = new int[] { 1, 8 };
                SetEncouragement(11, popups);
            }
            else if(gameData.currentRaceTrackOn == 34)
            {
                int[] popups = new int[] { 0, 0 };
                // Some groups are used by more than one branch (11, 13, 14, 16, 17). Moving
                // between tracks that share a group keeps the current position in the cycle
                // instead of restarting at the first entry.
                SetEncouragement(11, popups);
            }
            else if(gameData.currentRaceTrackOn == 36 || gameData.currentRaceTrackOn == 75 || gameData.currentRaceTrackOn == 77)
            {
                int[] popups = new int[] { 8, 8 };
                SetEncouragement(12, popups);
            }
            else if(gameData.currentRaceTrackOn == 37 || gameData.currentRaceTrackOn == 66 ||
                    gameData.currentRaceTrackOn == 83 || gameData.currentRaceTrackOn == 73)
            {
                int[] popups = new int[] { 7, 7 };
                SetEncouragement(13, popups);
            }
            else if(gameData.currentRaceTrackOn == 41 || gameData.currentRaceTrackOn == 45 || gameData.currentRaceTrackOn == 51)
            {
                int[] popups = new int[] { 6, 6 };
                SetEncouragement(13, popups);
            }
            else if(gameData.currentRaceTrackOn == 42)
            {
                int[] popups = new int[] { 5, 1 };
                SetEncouragement(14, popups);
            }
            else if(gameData.currentRaceTrackOn == 43 || gameData.currentRaceTrackOn == 120)
            {
                int[] popups = new int[] { 6, 5 };
                SetEncouragement(14, popups);
            }
            else if(gameData.currentRaceTrackOn == 48 || gameData.currentRaceTrackOn == 50 || gameData.currentRaceTrackOn == 99)
            {
                int[] popups = new int[] { 3, 3 };
                SetEncouragement(15, popups);
            }
            else if(gameData.currentRaceTrackOn == 52 || gameData.currentRaceTrackOn == 98)
            {
                int[] popups = new int[] { 9, 1 };
                SetEncouragement(16, popups);
            }
            else if(gameData.currentRaceTrackOn == 53)
            {
                int[] popups = new int[] { 4, 7 };
                SetEncouragement(17, popups);
            }
            else if
            (
                gameData.currentRaceTrackOn == 68 || gameData.currentRaceTrackOn == 96 || 
                gameData.currentRaceTrackOn == 97 || gameData.currentRaceTrackOn == 100
            )
            {
                int[] popups = new int[] { 3, 9 };
                SetEncouragement(16, popups);
            }
            else if(gameData.currentRaceTrackOn == 84)
            {
                int[] popups = new int[] { 1, 7 };
                SetEncouragement(17, popups);
            }
            else if(gameData.currentRaceTrackOn == 92 || gameData.currentRaceTrackOn == 122)
            {
                int[] popups = new int[] { 5, 4 };
                SetEncouragement(18, popups);
            }
            else if(gameData.currentRaceTrackOn == 93)
            {
                int[] popups = new int[] { 4, 5 };
                SetEncouragement(19, popups);
            }
            else if(gameData.currentRaceTrackOn == 94 || gameData.currentRaceTrackOn == 95)
            {
                int[] popups = new int[] { 0, 7 };
                SetEncouragement(20, popups);
            }
            else if(gameData.currentRaceTrackOn == 109)
            {
                int[] popups = new int[] { 3, 1 };
                SetEncouragement(21, popups);
            }
            else if(gameData.currentRaceTrackOn == 110)
            {
                int[] popups = new int[] { 4, 9 };
                SetEncouragement(22, popups);
            }
            else if(gameData.currentRaceTrackOn == 111 || gameData.currentRaceTrackOn == 113 || gameData.currentRaceTrackOn == 115)
            {
                int[] popups = new int[] { 8, 7 };
                SetEncouragement(23, popups);
            }
            else if(gameData.currentRaceTrackOn == 112)
            {
                int[] popups = new int[] { 0, 8 };
                SetEncouragement(24, popups);
            }
            else if(gameData.currentRaceTrackOn == 116)
            {
                int[] popups = new int[] { 9, 0 };
                SetEncouragement(25, popups);
            }
            else if(gameData.currentRaceTrackOn == 117 || gameData.currentRaceTrackOn == 121)
            {
                int[] popups = new int[] { 7, 4 };
                SetEncouragement(26, popups);
            }
            else if(gameData.currentRaceTrackOn == 119)
            {
                int[] popups = new int[] { 7, 8 };
                SetEncouragement(27, popups);
            }
            else if(gameData.currentRaceTrackOn == 123)
            {
                int[] popups = new int[] { 1, 4 };
                SetEncouragement(28, popups);
            }
        }
    }

    /// <summary>
    /// Plays one popup per call and advances a cycle index kept on uiAmazon. When the group differs
    /// from the previous call's group, the index restarts at 0. Example with group 1 and {3, 5, 3,
    /// 6}: the first call plays 3 and sets the index to 1, later calls play 5, 3 and 6, then the
    /// index wraps to 0.
    /// </summary>
    void SetEncouragement(int type, int[] popups)
    {
        uiAmazon.groupingEncouragementPopup = type;
        if(uiAmazon.lastEncouragementPopup != uiAmazon.groupingEncouragementPopup)
        {
            uiAmazon.indexEncouragementPopup = 0;
        }
        // Only the entry whose position equals the stored index is played, so each call plays
        // exactly one popup at most.
        for(int ii=0; ii<popups.Length; ii++)
        {
            if(uiAmazon.indexEncouragementPopup == ii)
            {
                uiAmazon.PlayEncouragementPopup(popups[ii]);
            }
        }
        uiAmazon.indexEncouragementPopup++;
        // Wrapping here keeps the index within the sequence length for the next call in the same
        // group.
        if(uiAmazon.indexEncouragementPopup >= popups.Length)
        {
            uiAmazon.indexEncouragementPopup = 0;
        }
        // Remembering the group lets the next call tell whether it must restart the cycle.
        uiAmazon.lastEncouragementPopup = uiAmazon.groupingEncouragementPopup;
    }

    /// <summary>
    /// Course levels not listed in any branch leave RenderSettings.skybox as it was before the
    /// call.
    /// </summary>
    void SetSkybox()
    {
        if(gameData.currentCourseLevel == 4 || gameData.currentCourseLevel == 5 || gameData.currentCourseLevel == 6 ||
           gameData.currentCourseLevel == 9 || gameData.currentCourseLevel == 11 || gameData.currentCourseLevel == 15)
        {
            RenderSettings.skybox = skyBoxCountryside;
        }
        else if(gameData.currentCourseLevel == 1 || gameData.currentCourseLevel == 2 || gameData.currentCourseLevel == 3 ||
                gameData.currentCourseLevel == 10 || gameData.currentCourseLevel == 14)
        {
            RenderSettings.skybox = skyBoxSuburb;
        }
        else if(gameData.currentCourseLevel == 7 || gameData.currentCourseLevel == 8 || gameData.currentCourseLevel == 12 ||
                gameData.currentCourseLevel == 13 || gameData.currentCourseLevel == 16)
        {
            RenderSettings.skybox = skyBoxFreeway;
        }
        else if(gameData.currentCourseLevel == 17 || gameData.currentCourseLevel == 18 || gameData.currentCourseLevel == 19)
        {
            RenderSettings.skybox = skyBoxSuburbSnowing;
        }
        else if(gameData.currentCourseLevel == 20 || gameData.currentCourseLevel == 21)
        {
            RenderSettings.skybox = skyBoxCountrysideSnowing;
        }
    }

    /// <summary>
    /// The triggers only take effect if the time and coin animators define "Show" and "Hide"
    /// transitions. The marker display and encouragement animation object are switched together
    /// with them.
    /// </summary>
    void ToggleRaceUI(bool argShouldDisplay)
    {
        if(argShouldDisplay)
        {
            timeDataAnimator.SetTrigger("Show");
            coinDataAnimator.SetTrigger("Show");
            uiAmazon.ShowSpeedBar();
            uiAmazon.encouragementAnim.gameObject.SetActive(true);
            // Only bars before the last four are enabled; the last four stay as they were. With
            // four or fewer bars, none are enabled.
            for(int ii=0; ii<uiAmazon.markerBarGO.Length -4; ii++)
            {
                uiAmazon.markerBarGO[ii].SetActive(true);
            }
            uiAmazon.markerDisplayGO.SetActive(true);
        }
        else
        {
            timeDataAnimator.SetTrigger("Hide");
            coinDataAnimator.SetTrigger("Hide");
            uiAmazon.HideSpeedBar();
            uiAmazon.encouragementAnim.gameObject.SetActive(false);
            // Hiding covers every bar, including the last four that showing leaves alone.
            for(int ii = 0; ii<uiAmazon.markerBarGO.Length; ii++)
            {
                uiAmazon.markerBarGO[ii].SetActive(false);
            }
            uiAmazon.markerDisplayGO.SetActive(false);
        }
    }

    /// <summary>
    /// During a cut scene every marker, foot and effect object is turned off. Otherwise the marker
    /// layout is rebuilt from scratch, so the result does not depend on the bars' previous state.
    /// </summary>
    void DisplayMarkerBars()
    {
        if(gameData.isCutScene)
        {
            for(int ii=0; ii<uiAmazon.markerBarGO.Length; ii++)
            {
                uiAmazon.markerBarGO[ii].SetActive(false);
            }
            uiAmazon.mightyEffectLeftGO.SetActive(false);
            uiAmazon.mightyEffectRightGO.SetActive(false);                
            uiAmazon.markerDisplayGO.SetActive(false);
            uiAmazon.footLeftGO.SetActive(false);
            uiAmazon.footRightGO.SetActive(false);
        }
        else
        {
            // Clearing all bars first makes sure the last four end up inactive before the loop
            // below re-enables the rest.
            for(int ii=0; ii<uiAmazon.markerBarGO.Length; ii++)
            {
                uiAmazon.markerBarGO[ii].SetActive(false);
            }

            for(int ii=0; ii<uiAmazon.markerBarGO.Length - 4; ii++)
            {
                uiAmazon.markerBarGO[ii].SetActive(true);
            }

            uiAmazon.markerDisplayGO.SetActive(true);
            // The foot and effect indicators are shown only while the race is still running.
            if(!gameData.raceCompleted)
            {
                // When the race is completed, this branch neither enables nor disables these four
                // objects, so they keep whatever state they had.
                uiAmazon.footLeftGO.SetActive(true);
                uiAmazon.footRightGO.SetActive(true);
                uiAmazon.mightyEffectLeftGO.SetActive(true);
                uiAmazon.mightyEffectRightGO.SetActive(true);
            }
        }
    }
    #endregion
    
    #region "Main Methods"
    /// <summary>
    /// Brings a scene back to the countdown state. It restarts the music, clears race data and
    /// distances, puts the runner's rigidbody at its start pose, and resets the combine, giant,
    /// hoardes and player helpers. It then recaptures the animated athlete's position as the
    /// movement baseline.
    /// </summary>
    void Reset()
    {
        if
        (
            gameData.currentCourseLevel == 17 || gameData.currentCourseLevel == 18 || 
            gameData.currentCourseLevel == 19 || gameData.currentCourseLevel == 20 || gameData.currentCourseLevel == 21
        )
        {
            // Course levels 17 to 21 use raceSndXmas and every other level uses raceSndNormal. The
            // clip is assigned before Play, so playback starts the chosen clip from the beginning.
            raceSourceNormal.clip = raceSndXmas;
        }
        else
        {
            raceSourceNormal.clip = raceSndNormal;
        }
        raceSourceNormal.Play();

        raceSourceNormal.volume = maxMusicVolume;
        raceSourceNormal.loop = true;
        currentAltitude = 0.0f;
     
        hyperspaceTubeGO.SetActive(false);

        language.SetUpLanguage();
      
        lastStartLoop = 0.0f;
        currentStartLoop = 0.0f;

        // The race goes back to RACE_3 with the countdown and race timers at zero and
        // raceCompleted cleared.
        gameData.raceCompleted = false;
        gameData.raceStatus = GameData.RACE_3;
        gameData.countdownTime = 0.0f;
        gameData.raceTime = 0.0f;
      
        uiAmazon.distanceTravelled = 0.0f;
        uiAmazon.tileDistanceTravelled = 0.0f;

        athleteAnim.setFinishAnims = false;
      
        mightyGymEffectStatus = 0;
        elapsedTimeWhiteZone = 0.0f;
        alphaValuePlane = 0.0f;

        // Detaching clears any parent the runner was attached to, so it no longer follows that
        // object after being placed. Turning gravity on restores normal physics.
        runnerRB.transform.parent = null;
        runnerRB.useGravity = true;

        combineMC.Reset();
        giantMC.Reset();
        hoardesMC.Reset();

        // Courses 7, 12, 13 and 16 start at the freeway marker. Course 8 starts there too and also
        // sets the tricycle flag. All other courses use runnerStartPos. Boxcart and snowboard
        // racing are switched off in every case.
        if(gameData.currentCourseLevel == 7 || gameData.currentCourseLevel == 12 || gameData.currentCourseLevel == 13 || gameData.currentCourseLevel == 16)
        {
            runnerRB.transform.position = freewayPosGO.transform.position;
            isBoxcartRacing = false;
            isSnowboardRacing = false;
            gameData.isTricycleRacing = false;
        }
        else if(gameData.currentCourseLevel == 8)
        {
            runnerRB.transform.position = freewayPosGO.transform.position;
            isBoxcartRacing = false;
            isSnowboardRacing = false;
            gameData.isTricycleRacing = true;
        }
        else
        {
            runnerRB.transform.position = runnerStartPos;
            isBoxcartRacing = false;
            isSnowboardRacing = false;
            gameData.isTricycleRacing = false;
        }

        // The runner starts in lane 1, facing 90 degrees of yaw, with linear and angular velocity
        // zeroed so no motion carries over into the countdown.
        gameData.currentLane = 1;
        runnerRB.transform.eulerAngles = new Vector3(0.0f, 90.0f, 0.0f);
        runnerRB.velocity = new Vector3(0.0f, 0.0f, 0.0f);
        runnerRB.angularVelocity = new Vector3(0.0f, 0.0f, 0.0f);
               
        CheckBackgroundLoop(); 
        playerRMC.Reset();       

        gameData.lastStepId = 0;
     
        airborneState.jumpStatus = 0;
        airborneState.isMightyLetterJump = false;    
        airborneState.isMightyGymEffect = false;
        loopIndex = 0;
        hasJumpedTwice = false;
        gameData.lastStepId = 0;
        twoFeetDown = false;
        twoFeetDownFirstTime = false;

        uiAmazon.ReadySetGoPosOffscreen();
        // This is read after the runner has been repositioned. Setting lastPos equal to it makes
        // any difference between the two start at zero.
        currentPos = athleteAnimGO.transform.position;
        lastPos = currentPos;
        firstTrack = true;
    }

    /// <summary>
    /// Returns the track-building state to its origin: the track counters and indices, the tile
    /// position at (0, 0), both waypoint cursors, the tricycle-turn check and the new-track timer.
    /// Nothing here touches the runner or race timing.
    /// </summary>
    void ResetWorld()
    {
        totalTrackNum = 0;
        currentTilePos = new Vector2(0.0f, 0.0f);
        currentRaceTrackIndex = 0;
        combineCurrentRaceTrackIndex = 0;
        trackWayPoint.currentWp = 0;
        mudslideWayPoint.currentWp = 0;
        checkForTricycleTurn = false;
        elapsedTimeNewTrack = 0.0f;
    }
                    
    /// <summary>
    /// Steps currentRaceCompassDirection by one quarter turn, wrapping within 0 to 3. Tiles in the
    /// first list count down and tiles in the second list count up; any other tile leaves the value
    /// unchanged. Example: 0 with tile 7 gives -1, which wraps to 3. 3 with tile 100 gives 4, which
    /// wraps to 0.
    /// </summary>
    void CalculateCurrentDirection(int tileId)
    {
        if(tileId == 103||
           tileId == 104||
           tileId == 105||
           tileId == 7||
           tileId == 9||
           tileId == 36||
           tileId == 42||
           tileId == 45||
           tileId == 55||
           tileId == 63||
           tileId == 79)
        {
            currentRaceCompassDirection--;
            if(currentRaceCompassDirection < 0)
            {
                currentRaceCompassDirection = 3;
            }
        }
        else if(tileId == 100||
                tileId == 101||
                tileId == 102||
                tileId == 8||
                tileId == 10||
                tileId == 37||
                tileId == 43||
                tileId == 46||
                tileId == 56||
                tileId == 21||
                tileId == 58||
                tileId == 64||
                tileId == 80)
        {
            currentRaceCompassDirection++;
            if(currentRaceCompassDirection == 4)
            {
                currentRaceCompassDirection = 0;
            }
        }
    }
      
    /// <summary>
    /// Uses the same tile lists and the same wrapping as CalculateCurrentDirection, but updates
    /// currentCompassDirection. The two counters change only when their own method is called, so
    /// they can differ.
    /// </summary>
    void CalculateDirection(int tileId)
    {
        if(tileId == 103||
           tileId == 104||
           tileId == 105||
           tileId == 7||
           tileId == 9||
           tileId == 36||
           tileId == 42||
           tileId == 45||
           tileId == 55||
           tileId == 63||
           tileId == 79)
        {
            currentCompassDirection--;
            if(currentCompassDirection < 0)
            {
                currentCompassDirection = 3;
            }
        }
        else if(tileId == 100||
                tileId == 101||
                tileId == 102||
                tileId == 8||
                tileId == 10||
                tileId == 37||
                tileId == 43||
                tileId == 46||
                tileId == 56||
                tileId == 21||
                tileId == 58||
                tileId == 64||
                tileId == 80)
        {
            currentCompassDirection++;
            if(currentCompassDirection == 4)
            {
                currentCompassDirection = 0;
            }
        }
    }

    /// <summary>
    /// Claims up to size free slots from the shared zombie pool, in pool order. Each claimed slot
    /// is marked active and its components are switched on. If fewer free slots exist, the
    /// remaining array entries stay null. Size 0 returns an empty array, and a negative size throws
    /// when the array is created.
    /// </summary>
    ZombieAI[] SetUpZombiePoolForTile(int size)
    {
        ZombieAI[] localZombieAIArr = new ZombieAI[size];

        // Loop throught zombie positions and assign them to array
        int arrayIndex = 0;
        for(int ii = 0; ii < zombiePoolActive.Length; ii++)
        {
            // A slot is taken only while the result still has room. Example: active flags [T, F,
            // F, T, F] with size 2 claim slots 1 and 2, and slot 4 stays free.
            if(!zombiePoolActive[ii] && arrayIndex < localZombieAIArr.Length){
                localZombieAIArr[arrayIndex] = zombiePoolAI[ii];
                zombiePoolActive[ii] = true;
                // _zombiePoolGroup is indexed in step with zombiePoolActive and zombiePoolAI, so
                // all three must keep the same length and order.
                _zombiePoolGroup[ii].ToggleComponents(true);
                arrayIndex ++;
            }
        }
        // Callers must expect null entries when the pool ran short. The claimed slots stay marked
        // active after this returns.
        return localZombieAIArr;
    }

    #endregion
}
