/*
 * Runs the race track's layered audio: Start begins an intro music clip at full music volume and
 * three looping tracks (race, crowd, quiet crowd) at silence. Public Fade methods set a per-track
 * status code and a starting volume, and Update moves each track's volume by Time.deltaTime per
 * second until it reaches 0 or its maximum, then sets the status back to 0. Update also swaps the
 * intro for the looping music clip once the intro stops playing.
 */
using UnityEngine;

public class SFXManagerTrackMusic : MonoBehaviour
{

    public AudioSource asTrackMusic;
    public AudioSource asTrackRace;
    public AudioSource asTrackCrowd;
    public AudioSource asTrackQuietCrowd;

    public AudioClip introMusic;
    public AudioClip musicLoop;
    public AudioClip raceLoop;
    public AudioClip crowdLoop;
    public AudioClip quietCrowdLoop;

    /// <summary>
    /// 0 until the music loop has been started, then 1, so the swap from the intro happens once.
    /// </summary>
    int musicLoopStart = 0;

    /// <summary>
    /// Status codes: 2 fades down, 3 fades up, 0 is idle; the 1 that Start gives music matches
    /// neither branch, so music holds at its volume.
    /// </summary>
    int musicStatus = 0;
    int raceStatus = 0;
    int crowdStatus = 0;
    int quietCrowdStatus = 0;

    /// <summary>
    /// Each fade value mirrors its track's volume, so the Fade methods test where a track stands by
    /// comparing these fields.
    /// </summary>
    float fadeMusic;
    float fadeRace;
    float fadeCrowd;
    float fadeQuietCrowd;


    /// <summary>
    /// Both are read once in Start; the music track is bounded by maxMusicVolume and the other
    /// three tracks by maxSfxVolume.
    /// </summary>
    float maxMusicVolume;
    float maxSfxVolume;

    void Start()
    {

	maxMusicVolume = PlayerProfiles.GetMusicVolume ();
	maxSfxVolume = PlayerProfiles.GetSfxVolume ();
	// Intro Music Clip
        asTrackMusic.clip = introMusic;
        // The intro is not set to loop, so Update can detect when it ends.
        asTrackMusic.Play();

        // Race clip
        asTrackRace.clip = raceLoop;
        asTrackRace.loop = true;
        asTrackRace.Play();

	// Crowd clip
	asTrackCrowd.clip = crowdLoop;
	asTrackCrowd.loop = true;
	asTrackCrowd.Play ();

	//  Quiet Crowd clip
	asTrackQuietCrowd.clip = quietCrowdLoop;
	asTrackQuietCrowd.loop = true;
	asTrackQuietCrowd.Play ();


        musicStatus = 1;
        fadeMusic = maxMusicVolume;
        asTrackMusic.volume = fadeMusic;



        raceStatus = 0;
        fadeRace = 0.0f;
        asTrackRace.volume = fadeRace;

	crowdStatus = 0;
	fadeCrowd = 0.0f;
	asTrackCrowd.volume = fadeCrowd;

	quietCrowdStatus = 0;
	fadeQuietCrowd = 0.0f;
	asTrackQuietCrowd.volume = fadeQuietCrowd;
    }

    /// <summary>
    /// Does nothing if the track is already silent; otherwise it jumps to full volume and fades
    /// down from there, so with maxSfxVolume 0.5 the fade takes about half a second.
    /// </summary>
    public void FadeDownRace()
    {

        if (fadeRace != 0.0f)
        {
            raceStatus = 2;
            fadeRace = maxSfxVolume;
            asTrackRace.volume = fadeRace;
        }

    } // end FadeDownRace

    public void FadeUpRace()
    {
        // The exact comparison works because Update clamps a finished fade-up to exactly
        // maxSfxVolume; any other value restarts the fade from 0.
        if (fadeRace != maxSfxVolume)
        {
            raceStatus = 3;
            fadeRace = 0.0f;
            asTrackRace.volume = fadeRace;
        }
    } // end FadeUpRace



    public void FadeDownMusic()
    {

        // Same pattern as the race fade, but bounded by the music volume.
        if (fadeMusic != 0.0f)
        {
            musicStatus = 2;
            fadeMusic = maxMusicVolume;
            asTrackMusic.volume = fadeMusic;
        }

    } // end FadeDownMusic

    public void FadeUpMusic()
    {
        if (fadeMusic != maxMusicVolume)
        {
            musicStatus = 3;
            fadeMusic = 0.0f;
            asTrackMusic.volume = fadeMusic;
        }
    } // end FadeUpMusic


    public void FadeDownCrowd()
    {
	print ("=>FadeDownCrowd, fadeCrowd = " + fadeCrowd);
	if (fadeCrowd != 0.0f)
	{
		crowdStatus = 2;
		fadeCrowd = maxSfxVolume;
		asTrackCrowd.volume = fadeCrowd;
	}
    } // end FadeDownCrowd

    public void FadeUpCrowd()
    {
        if (fadeCrowd != maxSfxVolume)
        {
            crowdStatus = 3;
            fadeCrowd = 0.0f;
            asTrackCrowd.volume = fadeCrowd;
        }
    } // end FadeUpCrowd

    public void FadeDownQuietCrowd()
    {
	if (fadeQuietCrowd != 0.0f)
	{
		quietCrowdStatus = 2;
		fadeQuietCrowd = maxSfxVolume;
		asTrackQuietCrowd.volume = fadeQuietCrowd;
	}
    } // end FadeDownQuietCrowd

    public void FadeUpQuietCrowd()
    {
        if (fadeQuietCrowd != maxSfxVolume)
        {
            quietCrowdStatus = 3;
            fadeQuietCrowd = 0.0f;
            asTrackQuietCrowd.volume = fadeQuietCrowd;
        }
    } // end FadeUpQuietCrowd

    /// <summary>
    /// Crowd down and quiet crowd up run at the same time because each track has its own status and
    /// fade value.
    /// </summary>
    public void QuietenCrowd()
    {
	print ("=>QUIETEN CROWD");
	FadeDownCrowd ();
	FadeUpQuietCrowd ();
    } // end QuietenCrowd

    public void RaiseTheCrowd()
    {
    	print ("=>RAISE THE CROWD");
	FadeUpCrowd ();
	FadeDownQuietCrowd ();

    } // end RaiseTheCrowd


    void Update()
    {

        //------------------ raceStatus ----------------

        if (raceStatus == 2)
        {
            // Starting at 1.0, the volume reaches 0 after about one second, roughly 60 frames at
            // 60 frames per second.
            fadeRace -= Time.deltaTime;
            asTrackRace.volume = fadeRace;
            if (fadeRace <= 0.0f)
            {
                // Clamped to exactly 0 so the guard in the matching FadeDown method sees the track
                // as silent.
                fadeRace = 0.0f;
                asTrackRace.volume = fadeRace;
                raceStatus = 0;
            }

        }
        else if (raceStatus == 3)
        {
            fadeRace += Time.deltaTime;
            asTrackRace.volume = fadeRace;
            if (fadeRace >= maxSfxVolume)
            {
                fadeRace = maxSfxVolume;
                asTrackRace.volume = fadeRace;
                raceStatus = 0;
            }

        }

        //------------------ musicStatus ----------------

        if (musicStatus == 2)
        {
            fadeMusic -= Time.deltaTime;
            asTrackMusic.volume = fadeMusic;
            if (fadeMusic <= 0.0f)
            {
                fadeMusic = 0.0f;
                asTrackMusic.volume = fadeMusic;
                musicStatus = 0;
            }

        }
        else if (musicStatus == 3)
        {
            fadeMusic += Time.deltaTime;
            asTrackMusic.volume = fadeMusic;
            if (fadeMusic >= maxMusicVolume)
            {
                fadeMusic = maxMusicVolume;
                asTrackMusic.volume = fadeMusic;
                musicStatus = 0;
            }

        }


	//------------------ crowdStatus ----------------

	if (crowdStatus == 2)
	{
	    fadeCrowd -= Time.deltaTime;
	    asTrackCrowd.volume = fadeCrowd;
	    if (fadeCrowd <= 0.0f)
	    {
		fadeCrowd = 0.0f;
		asTrackCrowd.volume = fadeCrowd;
		crowdStatus = 0;
	    }

	}
	else if (crowdStatus == 3)
	{
	    fadeCrowd += Time.deltaTime;
	    asTrackCrowd.volume = fadeCrowd;
	    if (fadeCrowd >= maxSfxVolume)
	    {
		fadeCrowd = maxSfxVolume;
		asTrackCrowd.volume = fadeCrowd;
		crowdStatus = 0;
	    }
	}

	//------------------ quietCrowdStatus ----------------

	if (quietCrowdStatus == 2)
	{
	    fadeQuietCrowd -= Time.deltaTime;
	    asTrackQuietCrowd.volume = fadeQuietCrowd;
	    if (fadeQuietCrowd <= 0.0f)
	    {
		fadeQuietCrowd = 0.0f;
		asTrackQuietCrowd.volume = fadeQuietCrowd;
		quietCrowdStatus = 0;
	    }

	}
	else if (quietCrowdStatus == 3)
	{
	    fadeQuietCrowd += Time.deltaTime;
	    asTrackQuietCrowd.volume = fadeQuietCrowd;
	    if (fadeQuietCrowd >= maxSfxVolume)
	    {
		fadeQuietCrowd = maxSfxVolume;
		asTrackQuietCrowd.volume = fadeQuietCrowd;
		quietCrowdStatus = 0;
	    }

	}


		//-----------  PLAY Music LOOP  ----------------

		if (musicLoopStart == 0 && !asTrackMusic.isPlaying)
		{
			// Music Loop Filler
			asTrackMusic.clip = musicLoop;
			asTrackMusic.Play();
			asTrackMusic.loop = true;
			// Once this is 1, a later silence of the music track does not restart the loop.
			musicLoopStart = 1;
		}

    }

}
