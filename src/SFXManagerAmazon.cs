/*
 * Plays the game's sound effects through six inspector-assigned AudioSources, each public method
 * putting a clip, usually picked at random from an inspector array, on one source and playing it
 * at the volume read from PlayerProfiles in Start. Sources are shared between methods, so starting
 * a sound cuts off whatever that source was playing. Update drives the timed effects from public
 * state fields: a single ceiling sound stopped after two seconds, a chamber drop sound repeated
 * until dropCount reaches 3, queued nature ambience while isAmbient is set, and a fade-in for the
 * finish celebration.
 */
using UnityEngine;

//
// SFXManager - a class to hold all the sound effects for the game in one monobehaviour.
//
public class SFXManagerAmazon : MonoBehaviour {

    // Inspector objects
    // The order does NOT need to be the order of when the game uses it. However, keeping it in
    // order of use should make it easier to read.

	public AudioSource audioSourceSFX;
	/// <summary>
	/// Second shared source, used by the zombie hit, wonderment, tricycle, heavy boulder, ceiling
	/// drop, door move and hippo mouth sounds, so any of them cuts off another.
	/// </summary>
	public AudioSource audioSourceSFX2;
	/// <summary>
	/// Third source, used by the single ceiling drop, chamber drop, debris, door slam and bad hippo
	/// jump sounds; Update stops it for the ceiling timer and watches it go silent to chain chamber
	/// drops.
	/// </summary>
	public AudioSource audioSourceSFX3;
	/// <summary>
	/// Fourth source, shared by nature ambience, zombie swoosh, hippo bounce and the finish
	/// celebration; a new nature clip starts only while it is silent.
	/// </summary>
	public AudioSource audioSourceSFX4;

	/// <summary>
	/// Only the looping boulder roll uses this source.
	/// </summary>
	public AudioSource audioSourceAmbient;
	/// <summary>
	/// While true, Update calls PlayAmbientNature every frame; StopAmbient clears it.
	/// </summary>
	public bool isAmbient = false;

	public AudioClip sndWonderment;
	public AudioSource audioSourceVoice;
	public AudioClip[] sndVoiceBoyHup;
	public AudioClip[] sndVoiceGirlHup;
    public AudioClip[] sndHudMsgAppear;
    public AudioClip sndButton3Clip;
    public AudioClip sndButton2Clip;
    public AudioClip sndStarterPistol;
    public AudioClip[] sndSlide;
    public AudioClip[] sndJump01;
    public AudioClip[] sndJump02;
    public AudioClip[] sndJump03;
	public AudioClip[] sndPickupBonus;
	public AudioClip[] sndPowerUp;
	public AudioClip[] sndCelebrateFinish;
	public AudioClip[] sndPoleGroan;
	public AudioClip	sndSkidToStop;

	public AudioClip sndBadHippoJump;
    public AudioClip[] sndHippoBounce;
    public AudioClip[] sndHippoMouthOpen;
    public AudioClip[] sndLandOnHippo;
    public AudioClip[] sndSomersaultAfterJumping;
	public AudioClip[] sndDoorMove;
	public AudioClip sndDoorSlam;
	public AudioClip[] sndBoulderHitHeavy;
	public AudioClip[] sndBoulderHitLight;
	public AudioClip    sndBoulderRollingLoop;
	public AudioClip[] sndBirdLoop;
	public AudioClip[] sndFrogLoop;
	public AudioClip[] sndMonkeyLoop;
	public AudioClip[] sndTigerLoop;
	public AudioClip[] sndWoodpeckerLoop;
	public AudioClip[] sndFallingDebris;
	public AudioClip	sndCeilingLoop;


	public int	   ambientVolumeFadeState = 0;

	/// <summary>
	/// 1 means Update is raising audioSourceSFX4's volume by Time.deltaTime per second; it becomes
	/// 2 on reaching maxSfxVolume, and 0 or 2 leave the volume alone.
	/// </summary>
	public int audioSourceVolumeFadeState = 0;

	/// <summary>
	/// While true, Update calls ChamberDrop each time audioSourceSFX3 is silent, so one call chains
	/// further plays.
	/// </summary>
	public bool isChamberDrop = false;
	/// <summary>
	/// This class only increments dropCount, so once it has reached 3 each later ChamberDrop call
	/// plays a single time and clears isChamberDrop at once.
	/// </summary>
	public int dropCount = 0;
	/// <summary>
	/// 0 means ready, 1 means playing and being timed in Update, 2 means finished; only 0 lets
	/// CeilingDropSingle play.
	/// </summary>
	public int ceilingDropSingle = 0;
	public float elapsedTimeCeilingDrop = 0.0f;

	public AudioClip sndBoxcarLoop;

	public AudioClip[] sndTricycleSqueek04;

	public AudioClip[] sndZombieHit04;
	public AudioClip[] sndZombieSwoosh05;

	/// <summary>
	/// Read once in Start, so methods called before Start play at volume 0 and later profile
	/// changes are not seen here.
	/// </summary>
	private float maxSfxVolume;


    // Use this for initialization
    void Start () {

		maxSfxVolume = PlayerProfiles.GetSfxVolume ();

	}


    /// <summary>
    /// Random.Range with int bounds excludes the upper bound, so a 3-clip array yields 0, 1 or 2;
    /// an empty array yields 0 and the lookup throws. The other random pickers here work the same
    /// way.
    /// </summary>
    public void PlayZombieHit()
    {
	//play random hit sound
	audioSourceSFX2.clip = sndZombieHit04[Random.Range(0, sndZombieHit04.Length)];
	audioSourceSFX2.volume = maxSfxVolume;
	audioSourceSFX2.Play();
    } // end PlayZombieHit

	/// <summary>
	/// Plays on the fourth source, so it cuts off a nature clip, and no new nature clip starts
	/// until the swoosh ends.
	/// </summary>
	public void PlayZombieSwoosh()
	{
		//play random swoosh
		audioSourceSFX4.clip = sndZombieSwoosh05[Random.Range(0, sndZombieSwoosh05.Length)];
		audioSourceSFX4.volume = maxSfxVolume;
		audioSourceSFX4.Play();
	} // end PlayZombieSwoosh


	/// <summary>
	/// 1 picks a boy clip and 2 a girl clip; any other value leaves the source's current clip in
	/// place and replays it.
	/// </summary>
	public void PlayVoiceHup(int gender)
	{

		if (gender == 1)
		{
			audioSourceVoice.clip = sndVoiceBoyHup[Random.Range (0, sndVoiceBoyHup.Length)];
		} // boy
		else if (gender == 2)
		{
			audioSourceVoice.clip = sndVoiceGirlHup[Random.Range (0, sndVoiceGirlHup.Length)];
		} // girl


		audioSourceVoice.volume = maxSfxVolume;
		audioSourceVoice.Play();

	} // end PlayVoiceHup

	public void PlayWonderMent()
	{

		audioSourceSFX2.clip = sndWonderment;
		audioSourceSFX2.volume = maxSfxVolume;
		audioSourceSFX2.Play();

	} // end PlayWonderMent

    /// <summary>
    /// Stops the second source whatever it is playing, so it also cuts off a hit, door or ceiling
    /// sound started after the wonderment clip.
    /// </summary>
    public void StopWonderMent()
    {
        audioSourceSFX2.Stop();

    } // end StopWonderMent

	public void PlayTricycleSqueek()
	{

		audioSourceSFX2.clip = sndTricycleSqueek04[Random.Range (0, sndTricycleSqueek04.Length)];
        audioSourceSFX2.volume = maxSfxVolume;
        audioSourceSFX2.Play();

	} // end PlayTricycleSqueek

	public void BoulderHitHeavy()
	{
        audioSourceSFX2.clip = sndBoulderHitHeavy[Random.Range(0, sndBoulderHitHeavy.Length)];
        audioSourceSFX2.volume = maxSfxVolume;
        audioSourceSFX2.Play();

    } // end BoulderHitHeavy

    /// <summary>
    /// Loops on the ambient source at 30 percent of the SFX volume; with maxSfxVolume 0.8 that is
    /// 0.24. The volume is set right after Play, within the same frame.
    /// </summary>
    public void PlayBoulderRolling()
    {
	audioSourceAmbient.clip = sndBoulderRollingLoop;
	audioSourceAmbient.loop = true;
	audioSourceAmbient.Play ();
	audioSourceAmbient.volume = 0.3f * maxSfxVolume;

}// end PlayBoulder rolling


	public void StopBoulderRolling()
	{

		// Clearing loop as well as stopping leaves the ambient source non-looping for any later
		// clip.
		audioSourceAmbient.loop = false;
		audioSourceAmbient.Stop ();


	} // end StopBoulderRolling



	/// <summary>
	/// Does nothing while the fourth source is busy, so calling it every frame from Update starts a
	/// new clip only after the last one ends.
	/// </summary>
	public void PlayAmbientNature()
	{
		if (!audioSourceSFX4.isPlaying) {

			// Each of the five animal groups is equally likely, whatever the number of clips in
			// its array.
			int randIndex = Random.Range (0, 5); // 0, 1, 2, 3, 4
			int randIndexType;

			if (randIndex == 0) {
				randIndexType = Random.Range (0, sndBirdLoop.Length);
				audioSourceSFX4.clip = sndBirdLoop [randIndexType];
			} // bird
			else if (randIndex == 1) {
				randIndexType = Random.Range (0, sndFrogLoop.Length);
				audioSourceSFX4.clip = sndFrogLoop [randIndexType];
			} // frog
			else if (randIndex == 2) {
				randIndexType = Random.Range (0, sndMonkeyLoop.Length);
				audioSourceSFX4.clip = sndMonkeyLoop [randIndexType];
			} // monkey
			else if (randIndex == 3) {
				randIndexType = Random.Range (0, sndTigerLoop.Length);
				audioSourceSFX4.clip = sndTigerLoop [randIndexType];
			} // tiger
			else if (randIndex == 4) {
				randIndexType = Random.Range (0, sndWoodpeckerLoop.Length);
				audioSourceSFX4.clip = sndWoodpeckerLoop [randIndexType];
			} // woodpecker

			// Not looping, so the clip ends and the next frame's call can pick a different animal.
			audioSourceSFX4.loop = false;
			audioSourceSFX4.Play ();
			// Nature clips play at 60 percent of the SFX volume; with maxSfxVolume 1.0 that is
			// 0.6.
			audioSourceSFX4.volume = 0.6f * maxSfxVolume;
		}

	} // end PlayAmbientNature


	/// <summary>
	/// Clearing isAmbient stops Update from starting new nature clips; a clip already playing runs
	/// to its end.
	/// </summary>
	public void StopAmbient()
	{
		ambientVolumeFadeState = 10;
		isAmbient = false;
	}


	public void CeilingDropSingle()
	{
		if (ceilingDropSingle == 0)
		{
			ceilingDropSingle = 1;
			audioSourceSFX3.clip = sndCeilingLoop;
			audioSourceSFX3.volume = maxSfxVolume;
			// Pitch is set back to 1 because ChamberDrop leaves this source at 0.4.
			audioSourceSFX3.pitch = 1.0f;
			audioSourceSFX3.Play ();
			elapsedTimeCeilingDrop = 0.0f;
		}

	} // end CeilingDropSingle

    /// <summary>
    /// Untimed and repeatable, unlike CeilingDropSingle; StopCeilingDrop stops it.
    /// </summary>
    public void CeilingDrop()
    {
	audioSourceSFX2.clip = sndCeilingLoop;
	audioSourceSFX2.volume = maxSfxVolume;
	audioSourceSFX2.pitch = 1.0f;
	audioSourceSFX2.Play ();

    } // end CeilingDrop

	public void StopCeilingDrop()
	{
		audioSourceSFX2.Stop ();

	}  // end StopCeilingDrop

	public void ChamberDrop()
	{
		isChamberDrop = true;

		audioSourceSFX3.clip = sndDoorMove[Random.Range (0, sndDoorMove.Length)];
		audioSourceSFX3.volume = maxSfxVolume;
		// Pitch 0.4 plays the door clip lower and slower; it stays set on this source for later
		// clips until a method here sets pitch again.
		audioSourceSFX3.pitch = 0.4f;
		audioSourceSFX3.Play();

		dropCount++;
		print ("=>ChamberDrop: dropCount = " + dropCount);

		// Trace from dropCount 0: the first call plays and makes it 1, Update calls twice more as
		// each clip ends, and the third play makes it 3 and clears the flag.
		if (dropCount >= 3)
		{
			isChamberDrop = false;
		}
	} // end ChamberDrop

	public void FallingDevris()
	{
		// Shares the third source with chamber drops, so while isChamberDrop is set the next drop
		// waits until this clip ends.
		audioSourceSFX3.clip = sndFallingDebris[Random.Range (0, sndFallingDebris.Length)];
		audioSourceSFX3.volume = maxSfxVolume;
		audioSourceSFX3.Play();

	} // end FallingDevris

	/// <summary>
	/// The index is used as given, so it must be within sndDoorMove's range.
	/// </summary>
	public void DoorMove(int index)
	{
		audioSourceSFX2.clip = sndDoorMove[index];
		audioSourceSFX2.volume = maxSfxVolume;
		audioSourceSFX2.pitch = 1.0f;
		audioSourceSFX2.Play();

	} // end DoorMove

	public void DoorSlam()
	{
        audioSourceSFX3.clip = sndDoorSlam;
        audioSourceSFX3.volume = maxSfxVolume;
        audioSourceSFX3.Play();

    } // end DoorSlam

	public void MouthOpenHippo()
	{

		audioSourceSFX2.clip = sndHippoMouthOpen[Random.Range (0, sndHippoMouthOpen.Length)];
		audioSourceSFX2.volume = maxSfxVolume;
		audioSourceSFX2.pitch = 1.0f;
		audioSourceSFX2.Play();

	} // end MouthOpenHippo


    /// <summary>
    /// The somersault and hippo bounce use different sources so both sound together.
    /// </summary>
    public void JumpFromHippo()
    {
        audioSourceSFX.clip = sndSomersaultAfterJumping[Random.Range(0, sndSomersaultAfterJumping.Length)];
	audioSourceSFX.volume = maxSfxVolume;
	audioSourceSFX.Play();

	audioSourceSFX4.clip = sndHippoBounce[Random.Range(0, sndHippoBounce.Length)];
	audioSourceSFX4.loop = false;
	audioSourceSFX4.volume = maxSfxVolume;
	audioSourceSFX4.Play();

    } // end JumpFromHippo

    public void LandOnHippo()
    {
        audioSourceSFX.clip = sndLandOnHippo[Random.Range(0, sndLandOnHippo.Length)];
	audioSourceSFX.volume = maxSfxVolume;
	audioSourceSFX.Play();

	audioSourceSFX4.clip = sndHippoBounce[Random.Range(0, sndHippoBounce.Length)];
	audioSourceSFX4.loop = false;
	audioSourceSFX4.volume = maxSfxVolume;
	audioSourceSFX4.Play();

    } // end LandOnHippo

    public void BadTimingHippoJump()
    {
        audioSourceSFX3.clip = sndBadHippoJump;
	audioSourceSFX3.volume = maxSfxVolume;
        audioSourceSFX3.Play();

    } // end BadTimingHippoJump

    public void SkidToStop()
    {
        audioSourceSFX.clip = sndSkidToStop;
	audioSourceSFX.volume = maxSfxVolume;
	audioSourceSFX.Play();

    } // end SkidToStop


    public void CelebrateFinish()
    {
        audioSourceSFX4.clip = sndCelebrateFinish[Random.Range(0, sndCelebrateFinish.Length)];
        // The clip starts silent and Update raises it by Time.deltaTime per second; with
        // maxSfxVolume 0.8 it reaches full volume in about 0.8 seconds.
        audioSourceSFX4.Play();

	audioSourceSFX4.volume = 0.0f;
	audioSourceSFX4.loop = false;

	audioSourceVolumeFadeState = 1;

    } // end CelebrateFinish

    public void PlayPoleGroan()
    {
        audioSourceSFX.clip = sndPoleGroan[Random.Range(0, sndPoleGroan.Length)];
        audioSourceSFX.volume = maxSfxVolume;
        audioSourceSFX.Play();

    } // end PlayPoleGroan

    public void Slide()
    {
        audioSourceSFX.clip = sndSlide[Random.Range(0, sndSlide.Length)];
        audioSourceSFX.volume = maxSfxVolume;
        audioSourceSFX.Play();

    } // end Slide

    public void StarterPistol()
    {

        audioSourceSFX.clip = sndStarterPistol;
	audioSourceSFX.volume = maxSfxVolume;
        audioSourceSFX.Play();

    } // end StarterPistol

    public void GoodHop()
    {
        // Random choice from the power-up clips, while PowerUp always plays the first one.
        audioSourceSFX.clip = sndPowerUp[Random.Range(0, sndPowerUp.Length)];
        audioSourceSFX.volume = maxSfxVolume;
        audioSourceSFX.Play();

    } // end GoodHop

    public void PowerUp()
    {
        audioSourceSFX.clip = sndPowerUp[0];
        audioSourceSFX.volume = maxSfxVolume;
        audioSourceSFX.Play();

    } // end PowerUp

    public void PickupCoin()
    {
        // Fixed index 1 needs at least two bonus clips; plays at 20 percent volume.
        audioSourceSFX.clip = sndPickupBonus[1];
	audioSourceSFX.volume = 0.2f * maxSfxVolume;
        audioSourceSFX.Play();

    } // end PickupCoin

    public void PickupGem()
    {
        // Fixed index 2 needs at least three bonus clips; plays at 50 percent volume.
        audioSourceSFX.clip = sndPickupBonus[2];
	audioSourceSFX.volume = 0.5f * maxSfxVolume;
        audioSourceSFX.Play();

    } // end PickupGem

    public void Jump01()
    {
        audioSourceSFX.clip = sndJump01[Random.Range(0, sndJump01.Length)];
	audioSourceSFX.volume = maxSfxVolume;
        audioSourceSFX.Play();

    } // end Jump01

    public void Jump02()
    {
        audioSourceSFX.clip = sndJump02[Random.Range(0, sndJump02.Length)];
        audioSourceSFX.volume = maxSfxVolume;
        audioSourceSFX.Play();

    } // end Jump02

    public void Jump03()
    {
        audioSourceSFX.clip = sndJump03[Random.Range(0, sndJump03.Length)];
        audioSourceSFX.volume = maxSfxVolume;
        audioSourceSFX.Play();

    } // end Jump03

    public void ButtonClick()
    {
        audioSourceSFX.clip = sndButton2Clip;
        audioSourceSFX.volume = maxSfxVolume;
        audioSourceSFX.Play();

    } // end ButtonClick


    public void ButtonExit()
    {
        audioSourceSFX.clip = sndButton3Clip;
        audioSourceSFX.volume = maxSfxVolume;
        audioSourceSFX.Play();

    } // end ButtonExit

    // Update is called once per frame
    void Update () {

	//---------------- ceiling single  -------------------

	if (ceilingDropSingle == 1)
	{
		// At 60 frames per second deltaTime is about 0.0167, so the sound is stopped after roughly
		// 120 frames.
		elapsedTimeCeilingDrop += Time.deltaTime;
		if (elapsedTimeCeilingDrop >= 2.0f)
		{
			ceilingDropSingle = 2;
			audioSourceSFX3.Stop ();
		}
	}


	//--------------  chamber drop sfx  -------------------

	if (isChamberDrop == true && audioSourceSFX3.isPlaying == false)
	{
		// Reached only while the third source is silent, so each drop starts after the previous
		// clip ends.
		ChamberDrop ();
	}

	//------------------  Ambient - nature  -------------------

	if (isAmbient)
	{
		PlayAmbientNature ();
	}

	//----------------- AMBIENT VOLUME -------------------




	if (audioSourceVolumeFadeState == 1)
	{
		// Rises by one volume unit per second of frame time.
		audioSourceSFX4.volume += Time.deltaTime;
		if (audioSourceSFX4.volume >= maxSfxVolume)
		{
			audioSourceVolumeFadeState = 2;
			// Clamped so the final volume equals maxSfxVolume exactly.
			audioSourceSFX4.volume = maxSfxVolume;
		}
	} // 1


    } // in update
}
