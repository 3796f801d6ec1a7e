/*
 * Plays a scripted end-of-game cutscene on a fixed timeline and then loads the zombie mode
 * selection. Start dresses the runner from the saved profile, dresses two transformation
 * characters and the rescued kids, and puts every animation clip on layer 3. It also plays the
 * first camera shot and sets two zombies walking toward their end markers. Update then moves
 * cutSceneState from 1 to 11, each step firing once elapsedTimeScene passes an absolute time. Each
 * step switches camera shots, speech texts or active objects, and usually flashes a black overlay
 * that fades out again. State 11 or the Escape key calls SwitchToZombieModeSelect, which leaves by
 * destroying the scene.
 */
using UnityEngine;
using System; 
using System.Collections.Generic; 

public class FinaleZombieCutScene : MonoBehaviour
{
	public GameObject eveythingInSceneGO;
	public CustomizationMaterials _runnerCustomization;
	public LoadingScript loadPrefab;
	public LanguageText language;

	public AudioSource endMusic;

	public SpeechBubbleBehaviour speechBubble;
	/// <summary>
	/// Three localized lines filled by SetupEndingSpeechText. Update shows index 0 at the start of
	/// state 2, index 1 one second after state 4 begins, and index 2 four seconds after state 7
	/// begins.
	/// </summary>
	string[] speechTexts;

	[Header("Animations")]
	public Animation zombieSceneCamAnim;
	public Animation[] kidsAnim;
	public Animation playerAnim;
	public Animation teacherAnim;
	public Animation teacherFlickAnim;

	public GameObject teacherGO;
	public GameObject teacherFlickGO;

	public Animation[] zombieAnim;
	public Animation[] playerToZombieAnim;
	[Space(10)]
	public GameObject[] playerToZombieGO;
	public GameObject[] zombieGO; 	
	public GameObject[] zombieStartPosGO; 	
	public GameObject[] zombieEndPosGO; 	
	public GameObject[] zombieHitPosGO; 	

	public RunnerGetDressed runnerOutfit;
	public RunnerGetDressed[] playerToZombieOutfit;

	/// <summary>
	/// Overlay material. Each camera cut sets its alpha to 1, and Update lowers it back to 0 while
	/// fadeState is 1.
	/// </summary>
	public Material fadeOutBlack;
	/// <summary>
	/// Timeline step: 0 until Start sets 1, then 1 to 11 while playing, then 12 once leaving has
	/// begun, which also blocks the Escape key.
	/// </summary>
	public int cutSceneState;
	private float elapsedTime;
	/// <summary>
	/// Seconds since the first Update. Every threshold in Update is compared with this running
	/// total, not with time spent in the current state.
	/// </summary>
	private float elapsedTimeScene;
	private int currentPlayerProfile;

	private int debugOn;

	private float alphaFade;
	/// <summary>
	/// 1 while the overlay is fading out, 0 otherwise.
	/// </summary>
	private int fadeState;
	private bool canMeasureTime = true;

	[Header("Rescued Kids")]
	[SerializeField]
	private RunnerGetDressed[] _rescuedKids;
	private const int NUM_TOTAL_RESCUED_KIDS = 14;

	[SerializeField]
	private Transform[] _randomizedPositions;

	private void Start()
	{
		debugOn = PlayerPrefs.GetInt ("debugOn");

		if (debugOn == 1) {
		}

		// The overlay starts fully transparent so the first shot is visible.
		alphaFade = 0;
		fadeOutBlack.color = new Color (0, 0, 0, alphaFade);

		language.SetUpLanguage ();
		loadPrefab.SetUpLoading ();

		SetupEndingSpeechText ();

		endMusic.volume = PlayerProfiles.GetMusicVolume();
		

		//*************************************************************
		//************** PLAYER RUNNER CUSTOMIZATION START *************
		currentPlayerProfile = PlayerProfiles.GetCurrentPlayer();

		print("=>currentPlayerProfile = " + currentPlayerProfile);

		int currentSkinId = PlayerProfiles.GetSkinId (currentPlayerProfile);
		int currentGenderId = PlayerProfiles.GetGender (currentPlayerProfile);
		int currentTopId = PlayerProfiles.GetTopId (currentPlayerProfile);
		int currentBottomsId = PlayerProfiles.GetShortsId (currentPlayerProfile);
		int currentShoesId = PlayerProfiles.GetShoesId (currentPlayerProfile);
		int currentHairStyleId = PlayerProfiles.GetHairStyleId (currentPlayerProfile);
		int currentHairColId = PlayerProfiles.GetHairColId (currentPlayerProfile);
		int currentEyesId = PlayerProfiles.GetEyesId (currentPlayerProfile);
		int currentSocksId = PlayerProfiles.GetSocksId (currentPlayerProfile);
		int currentWristbandId = PlayerProfiles.GetWristbandId (currentPlayerProfile);
		int currentHatId = PlayerProfiles.GetHatId (currentPlayerProfile);

		print("=>CURRENT currentGenderId = " + currentGenderId);
		print("=>CURRENT currentSkinId = " + currentSkinId);
		print("=>CURRENT currentTopId = " + currentTopId);
		print("=>CURRENT currentBottomsId = " + currentBottomsId);
		print("=>CURRENT currentShoesId = " + currentShoesId);
		print("=>CURRENT currentHairStyleId = " + currentHairStyleId);
		print("=>CURRENT currentHairColId = " + currentHairColId);
		print("=>CURRENT currentEyesId = " + currentEyesId);
		print("=>CURRENT currentSocksId = " + currentSocksId);
		print("=>CURRENT currentWristbandId = " + currentWristbandId);
		print("=>CURRENT currentHatId = " + currentHatId);

		runnerOutfit.SetEyeCol (currentEyesId);
		runnerOutfit.currentGender = currentGenderId;
		runnerOutfit.SetSkin (currentSkinId);
		runnerOutfit.ActiveGender (currentGenderId);
		runnerOutfit.PutOnShorts (currentBottomsId);
		runnerOutfit.PutOnTop (currentTopId);
		runnerOutfit.PutOnShoes (currentShoesId);
		runnerOutfit.SetHairCol(currentHairColId);
		runnerOutfit.PutOnHairStyle(currentHairStyleId);
		runnerOutfit.PutOnSocks(currentSocksId);
		runnerOutfit.PutOnWristbands(currentWristbandId);
		runnerOutfit.PutOnHat(currentHatId,-1);
		runnerOutfit.DestroyUnusedBodyParts ();
		runnerOutfit.DestroyBoxkart ();
		runnerOutfit.DestroyTricycle ();
		runnerOutfit.DestroySpiderWeb ();
		runnerOutfit.DestroyTempleDoor ();
		//DESTROY OFF GETDRESSED SCRIPT!
		Destroy(runnerOutfit.GetComponent<RunnerGetDressed>());
		//*************************************************************
		//************** PLAYER RUNNER CUSTOMIZATION END **************


		//*************************************************************
		//************** FROM TURNING PLAYER INTO ZOMBIE RUNNER START ***********

			// Dress up character for the player transition to zombie
		playerToZombieOutfit[0].DressUpPremadeCharacter(UnityEngine.Random.Range(0, 14), false);
		// The integer overload of Random.Range excludes its upper bound. Each of the two
		// transformation characters therefore gets a premade index from 0 to 13, picked
		// independently, so both can be the same.
		playerToZombieOutfit[1].DressUpPremadeCharacter(UnityEngine.Random.Range(0, 14), false);

		//*************************************************************
		//************** PLAYER RUNNER CUSTOMIZATION END *************

		_runnerCustomization.DestroyCustomizationManager();

		// Every clip in this scene goes on layer 3. Because Animation.Play by default stops other
		// clips on the same layer, each later Play call replaces what that object was playing.
		// Each named clip must exist on its Animation component: the indexer returns null for an
		// unknown name, and setting layer on it then throws.
		teacherAnim["Talk 1 Loop, short"].layer = 3;
		teacherAnim["Talk 1 Loop, short"].wrapMode = WrapMode.Loop; 

		teacherAnim["Cheer Loop"].layer = 3;
		teacherAnim["Cheer Loop"].wrapMode = WrapMode.Loop; 

		teacherFlickAnim["Flick Switch"].layer = 3;
		teacherFlickAnim["Flick Switch"].wrapMode = WrapMode.Once; 

		playerAnim["Idle 3 - standing"].layer = 3;
		playerAnim["Idle 3 - standing"].wrapMode = WrapMode.Loop; 

		// kidsAnim needs at least nine entries. The kids cycle through three idle variants by
		// index, 0 to 8.
		kidsAnim[0]["Idle 1 - standing"].layer = 3;
		kidsAnim[0]["Idle 1 - standing"].wrapMode = WrapMode.Loop; 
		kidsAnim[1]["Idle 2 - standing"].layer = 3;
		kidsAnim[1]["Idle 2 - standing"].wrapMode = WrapMode.Loop; 
		kidsAnim[2]["Idle 3 - standing"].layer = 3;
		kidsAnim[2]["Idle 3 - standing"].wrapMode = WrapMode.Loop; 
		kidsAnim[3]["Idle 1 - standing"].layer = 3;
		kidsAnim[3]["Idle 1 - standing"].wrapMode = WrapMode.Loop; 
		kidsAnim[4]["Idle 2 - standing"].layer = 3;
		kidsAnim[4]["Idle 2 - standing"].wrapMode = WrapMode.Loop; 
		kidsAnim[5]["Idle 3 - standing"].layer = 3;
		kidsAnim[5]["Idle 3 - standing"].wrapMode = WrapMode.Loop; 
		kidsAnim[6]["Idle 1 - standing"].layer = 3;
		kidsAnim[6]["Idle 1 - standing"].wrapMode = WrapMode.Loop; 
		kidsAnim[7]["Idle 2 - standing"].layer = 3;
		kidsAnim[7]["Idle 2 - standing"].wrapMode = WrapMode.Loop; 
		kidsAnim[8]["Idle 3 - standing"].layer = 3;
		kidsAnim[8]["Idle 3 - standing"].wrapMode = WrapMode.Loop; 

		// These celebration clips are only configured here. Update plays them when state 8 ends at
		// 14.97 seconds.
		teacherAnim["Standing Celebrate Finish 1"].layer = 3;
		teacherAnim["Standing Celebrate Finish 1"].wrapMode = WrapMode.Loop; 
		playerAnim["Standing Celebrate Finish 1"].layer = 3;
		playerAnim["Standing Celebrate Finish 1"].wrapMode = WrapMode.Loop; 
		kidsAnim[0]["Standing Celebrate Finish 2"].layer = 3;
		kidsAnim[0]["Standing Celebrate Finish 2"].wrapMode = WrapMode.Loop; 
		kidsAnim[1]["Standing Celebrate Finish 1"].layer = 3;
		kidsAnim[1]["Standing Celebrate Finish 1"].wrapMode = WrapMode.Loop; 
		kidsAnim[2]["Standing Celebrate Finish 1"].layer = 3;
		kidsAnim[2]["Standing Celebrate Finish 1"].wrapMode = WrapMode.Loop; 
		kidsAnim[3]["Gesture 3 - standing"].layer = 3;
		kidsAnim[3]["Gesture 3 - standing"].wrapMode = WrapMode.Loop; 
		kidsAnim[4]["Standing Celebrate Finish 1"].layer = 3;
		kidsAnim[4]["Standing Celebrate Finish 1"].wrapMode = WrapMode.Loop; 
		kidsAnim[5]["Standing Celebrate Finish 1"].layer = 3;
		kidsAnim[5]["Standing Celebrate Finish 1"].wrapMode = WrapMode.Loop; 
		kidsAnim[6]["Gesture 2 - standing"].layer = 3;
		kidsAnim[6]["Gesture 2 - standing"].wrapMode = WrapMode.Loop; 
		kidsAnim[7]["Standing Celebrate Finish 1"].layer = 3;
		kidsAnim[7]["Standing Celebrate Finish 1"].wrapMode = WrapMode.Loop; 
		kidsAnim[8]["Gesture 1 - standing"].layer = 3;
		kidsAnim[8]["Gesture 1 - standing"].wrapMode = WrapMode.Loop; 

		// These looping idles and the teacher's talk loop run until the celebration. Only the
		// teacher's loop is restarted in between, in state 5.
		kidsAnim[0].Play ("Idle 1 - standing");
		kidsAnim[1].Play ("Idle 2 - standing");
		kidsAnim[2].Play ("Idle 3 - standing");
		kidsAnim[3].Play ("Idle 1 - standing");
		kidsAnim[4].Play ("Idle 2 - standing");
		kidsAnim[5].Play ("Idle 3 - standing");
		kidsAnim[6].Play ("Idle 1 - standing");
		kidsAnim[7].Play ("Idle 2 - standing");
		kidsAnim[8].Play ("Idle 3 - standing");
		playerAnim.Play ("Idle 3 - standing");
		teacherAnim.Play ("Talk 1 Loop, short");

		// Eight camera shots, each set to play once. Start plays shot 1, and Update plays shots 2
		// to 8 as the states advance.
		zombieSceneCamAnim["Zombie_Finale_Shot_01"].layer = 3;
		zombieSceneCamAnim["Zombie_Finale_Shot_01"].wrapMode = WrapMode.Once;
		zombieSceneCamAnim["Zombie_Finale_Shot_02"].layer = 3;
		zombieSceneCamAnim["Zombie_Finale_Shot_02"].wrapMode = WrapMode.Once;
		zombieSceneCamAnim["Zombie_Finale_Shot_03"].layer = 3;
		zombieSceneCamAnim["Zombie_Finale_Shot_03"].wrapMode = WrapMode.Once;
		zombieSceneCamAnim["Zombie_Finale_Shot_04"].layer = 3;
		zombieSceneCamAnim["Zombie_Finale_Shot_04"].wrapMode = WrapMode.Once;
		zombieSceneCamAnim["Zombie_Finale_Shot_05"].layer = 3;
		zombieSceneCamAnim["Zombie_Finale_Shot_05"].wrapMode = WrapMode.Once;
		zombieSceneCamAnim["Zombie_Finale_Shot_06"].layer = 3;
		zombieSceneCamAnim["Zombie_Finale_Shot_06"].wrapMode = WrapMode.Once;
		zombieSceneCamAnim["Zombie_Finale_Shot_07"].layer = 3;
		zombieSceneCamAnim["Zombie_Finale_Shot_07"].wrapMode = WrapMode.Once;
		zombieSceneCamAnim["Zombie_Finale_Shot_08"].layer = 3;
		zombieSceneCamAnim["Zombie_Finale_Shot_08"].wrapMode = WrapMode.Once;
		zombieSceneCamAnim.Play ("Zombie_Finale_Shot_01");

		// The transformation clips play once, started in state 6.
		playerToZombieAnim[0]["Zombie Transition"].layer = 3;
		playerToZombieAnim[0]["Zombie Transition"].wrapMode = WrapMode.Once; 
		playerToZombieAnim[1]["Zombie Transition"].layer = 3;
		playerToZombieAnim[1]["Zombie Transition"].wrapMode = WrapMode.Once; 

		zombieAnim[0]["Zombie Walk Move Left"].layer = 3;
		zombieAnim[0]["Zombie Walk Move Left"].wrapMode = WrapMode.Once; 
		zombieAnim[0]["Zombie Walk Move Right"].layer = 3;
		zombieAnim[0]["Zombie Walk Move Right"].wrapMode = WrapMode.Once; 
		zombieAnim[0]["Idle 1"].layer = 3;
		zombieAnim[0]["Idle 1"].wrapMode = WrapMode.Once; 
		// PlayQueued by default waits for earlier clips to finish, so zombie 0 walks six one-shot
		// steps in a row, alternating left and right.
		zombieAnim[0].Play ("Zombie Walk Move Left");
		zombieAnim[0].PlayQueued ("Zombie Walk Move Right");
		zombieAnim[0].PlayQueued ("Zombie Walk Move Left");
		zombieAnim[0].PlayQueued ("Zombie Walk Move Right");
		zombieAnim[0].PlayQueued ("Zombie Walk Move Left");
		zombieAnim[0].PlayQueued ("Zombie Walk Move Right");

		zombieAnim[1]["Zombie Walk Move Left"].layer = 3;
		zombieAnim[1]["Zombie Walk Move Left"].wrapMode = WrapMode.Once; 
		zombieAnim[1]["Zombie Walk Move Right"].layer = 3;
		zombieAnim[1]["Zombie Walk Move Right"].wrapMode = WrapMode.Once; 
		zombieAnim[1]["Idle 1"].layer = 3;
		zombieAnim[1]["Idle 1"].wrapMode = WrapMode.Once;
		// Zombie 1 starts on the opposite step, so the pair do not move in step.
		zombieAnim[1].Play ("Zombie Walk Move Right");
		zombieAnim[1].PlayQueued ("Zombie Walk Move Left");
		zombieAnim[1].PlayQueued ("Zombie Walk Move Right");
		zombieAnim[1].PlayQueued ("Zombie Walk Move Left");
		zombieAnim[1].PlayQueued ("Zombie Walk Move Right");
		zombieAnim[1].PlayQueued ("Zombie Walk Move Left");

		// Setting state 1 here means the first Update already checks the 3.33 second threshold.
		cutSceneState = 1;
		// The zombies start at their start markers, while the two transformation characters stay
		// hidden until state 7 at 11.9 seconds.
		zombieGO[0].transform.position = zombieStartPosGO[0].transform.position;
		zombieGO[1].transform.position = zombieStartPosGO[1].transform.position;
		playerToZombieGO[0].SetActive(false);
		playerToZombieGO[1].SetActive(false);
		// Both zombies glide to their end markers over 9 seconds. The move is finished before
		// state 6 at 10.2 seconds teleports them to the hit markers, so the tween does not move
		// them afterwards.
		LeanTween.move(zombieGO[0], zombieEndPosGO[0].transform.position, 9f);
		LeanTween.move(zombieGO[1], zombieEndPosGO[1].transform.position, 9f);
		
		// dress up the rescued kids
		SetUpCharacters();
		

		// The talking teacher is shown and the switch-flicking teacher hidden. States 4 and 5 swap
		// them and then swap them back.
		teacherGO.SetActive(true);
		teacherFlickGO.SetActive(false);
		

}

	/// <summary>
	/// Copies the first element of entries 15, 16 and 17 of levelStoryOutroZombie. That table
	/// therefore needs at least 18 rows, each with an element at index 0, or this throws.
	/// </summary>
	private void SetupEndingSpeechText ()
	{
		speechTexts = new string[3];
		speechTexts[0] = language.levelStoryOutroZombie[15][0];
		speechTexts[1] = language.levelStoryOutroZombie[16][0];
		speechTexts[2] = language.levelStoryOutroZombie[17][0];
	}

	/// <summary>
	/// Dresses each rescued kid as the premade character matching its array index, so kid 0 gets
	/// preset 0, kid 1 gets preset 1, and so on. It then destroys only the RunnerGetDressed
	/// component, leaving the kid's object in the scene.
	/// </summary>
	private void SetUpCharacters() {
		// create list of used outfits
		List<int> _runnerParts = new List<int>();

		// set up the rescued characters to wear different outfits
		for(int i = 0; i < _rescuedKids.Length; i++) {

			// assign a premade character
			_rescuedKids[i].DressUpPremadeCharacter(i, false);
			print( "rescuedKidIndex = " + i );

			// destroy character part altering script
			Destroy(_rescuedKids[i]);

			
		}

	}

	private void Update()
	{
		// The state checks below are chained with else-if, so at most one state advances per
		// frame. After a long frame, the overdue states catch up one frame at a time.
		elapsedTimeScene = elapsedTimeScene + Time.deltaTime;

		// Alpha drops by 2 per second, so a cut that sets it to 1 clears in about half a second.
		// At 30 fps, for example, that is about 0.067 per frame over 15 frames.
		if ( fadeState == 1 ) 
		{
			alphaFade = alphaFade - (Time.deltaTime * 2);
			fadeOutBlack.color = new Color (0, 0, 0, alphaFade);

			if ( alphaFade <= 0.0f ) 
			{
				fadeState = 0; 
			}
		}
		
				//***
				//STATE 1 = == Hello! My name is Teacher! I will help lead you. ==
				if ( cutSceneState == 1 )
				{
					// Cuts to shot 2 behind a full black flash and opens the speech bubble with
					// the first text.
					if ( elapsedTimeScene >= 3.33f )
					{
						alphaFade = 1.0f;
						fadeOutBlack.color = new Color (0, 0, 0, alphaFade);
						fadeState = 1;
						print ("=>switch to Stage 2: elapsedTimeScene = " + elapsedTimeScene);
						zombieSceneCamAnim.Play ("Zombie_Finale_Shot_02");

						cutSceneState = 2;
						
						speechBubble.Initialize(speechTexts[0]);

					}
				}

				//=>why is there a puddle?!?
				else if ( cutSceneState == 2 )
				{
					if ( elapsedTimeScene >= 4.83f )
					{
						alphaFade = 1.0f;
						fadeOutBlack.color = new Color (0, 0, 0, alphaFade);
						fadeState = 1;
						print ("=>switch to Stage 3: elapsedTimeScene = " + elapsedTimeScene);
						zombieSceneCamAnim.Play ("Zombie_Finale_Shot_03");

						cutSceneState = 3; 
					}
				}

				//=>teacher flicks the switch
				else if ( cutSceneState == 3 )
				{
					// This step has no fade. The bubble hides at once and reopens with the second
					// text one second later, at about 6.45 seconds, after state 4 has already cut
					// to shot 4 at 6 seconds.
					if ( elapsedTimeScene >= 5.45f )
					{
						cutSceneState = 4;
						teacherFlickAnim.Play ("Flick Switch");
						speechBubble.gameObject.SetActive(false);
						LeanTween.delayedCall( 1.0f, () => {
							speechBubble.gameObject.SetActive(true);
							speechBubble.Initialize(speechTexts[1]);
						});
						
					}
				}

				//STATE 4 == cutaway to zombies ==
				else if ( cutSceneState == 4 )
				{
					if ( elapsedTimeScene >= 6f )
					{
						alphaFade = 1.0f;
						fadeOutBlack.color = new Color (0, 0, 0, alphaFade);
						fadeState = 1;
						print ("=>switch to Stage 4: elapsedTimeScene = " + elapsedTimeScene);
						zombieSceneCamAnim.Play ("Zombie_Finale_Shot_04");
						cutSceneState = 5;
						// The teachers swap so the switch-flicking teacher is visible during the
						// zombie shot. The next state swaps them back.
						teacherGO.SetActive(false);
						teacherFlickGO.SetActive(true);

					}
				}

				//STATE 5 == cutaway back to you 
				else if ( cutSceneState == 5 )
				{
					if ( elapsedTimeScene >= 8.06f )
					{
						speechBubble.gameObject.SetActive(false);
						teacherGO.SetActive(true);
						teacherFlickGO.SetActive(false);
						
						// Restarts the talk loop on the restored teacher, since that teacher
						// object was inactive during the previous shot.
						teacherAnim.Play ("Talk 1 Loop, short");
						
						alphaFade = 1.0f;
						fadeOutBlack.color = new Color (0, 0, 0, alphaFade);
						fadeState = 1;
						print ("=>switch to Stage 5: elapsedTimeScene = " + elapsedTimeScene);
						cutSceneState = 6;
						zombieSceneCamAnim.Play ("Zombie_Finale_Shot_05");

					}
				}

				//STATE 6: teacher pushes kids, player transforms
				else if ( cutSceneState == 6 )
				{
					if ( elapsedTimeScene >= 10.2f )
					{
						alphaFade = 1.0f;
						fadeOutBlack.color = new Color (0, 0, 0, alphaFade);
						fadeState = 1;
						playerToZombieAnim [0].Play ("Zombie Transition");
						playerToZombieAnim [1].Play ("Zombie Transition");
						print ("=>switch to Stage 6: elapsedTimeScene = " + elapsedTimeScene);
						zombieSceneCamAnim.Play ("Zombie_Finale_Shot_06");
						//move the zombie positions directly to teacher
						zombieGO[0].transform.position = zombieHitPosGO[0].transform.position;
						zombieGO[0].transform.rotation = zombieHitPosGO[0].transform.rotation;
						zombieGO[1].transform.position = zombieHitPosGO[1].transform.position;
						zombieGO[1].transform.rotation = zombieHitPosGO[1].transform.rotation;
						zombieAnim[0].Stop ();
						zombieAnim[0].Play ("Idle 1");
						zombieAnim[1].Stop ();
						zombieAnim[1].Play ("Idle 1");
						cutSceneState = 7;

						// The third text appears four seconds later, at about 14.2 seconds, just
						// before the celebration at 14.97 seconds.
						LeanTween.delayedCall( 4.0f, () => {
							speechBubble.gameObject.SetActive(true);
							speechBubble.Initialize(speechTexts[2]);
						});
						
					}
				}

				//STATE 7: we see the 'pushing', then we hide
				else if ( cutSceneState == 7 )
				{
					if ( elapsedTimeScene >= 11.9f )
					{
						// The zombies are swapped for the transformation characters, with no fade
						// and no camera change.
						zombieGO[0].SetActive(false);
						zombieGO[1].SetActive(false);
						playerToZombieGO[0].SetActive(true);
						playerToZombieGO[1].SetActive(true);
						cutSceneState = 8;
					}
				}
		
				//STATE 8: everybody celebrates
				else if ( cutSceneState == 8 )
				{
					if ( elapsedTimeScene >= 14.97f )
					{
						alphaFade = 1.0f;
						fadeOutBlack.color = new Color (0, 0, 0, alphaFade);
						fadeState = 1; 

						print ("=>switch to Stage 7: elapsedTimeScene = " + elapsedTimeScene);
						zombieSceneCamAnim.Play ("Zombie_Finale_Shot_07");
						
						cutSceneState = 9;

						// Each character is stopped first and then switched to the looping
						// celebration clip configured for it in Start.
						kidsAnim[0].Stop ();
						kidsAnim[1].Stop ();
						kidsAnim[2].Stop ();
						kidsAnim[3].Stop ();
						kidsAnim[4].Stop ();
						kidsAnim[5].Stop ();
						kidsAnim[6].Stop ();
						kidsAnim[7].Stop ();
						kidsAnim[8].Stop ();
						playerAnim.Stop ();
						teacherAnim.Stop ();

					
						kidsAnim[0].Play ("Standing Celebrate Finish 2");
						kidsAnim[1].Play ("Standing Celebrate Finish 1");
						kidsAnim[2].Play ("Standing Celebrate Finish 1");
						kidsAnim[3].Play ("Gesture 3 - standing");
						kidsAnim[4].Play ("Standing Celebrate Finish 1");
						kidsAnim[5].Play ("Standing Celebrate Finish 1");
						kidsAnim[6].Play ("Gesture 2 - standing");
						kidsAnim[7].Play ("Standing Celebrate Finish 1");
						kidsAnim[8].Play ("Gesture 1 - standing");
						playerAnim.Play ("Standing Celebrate Finish 1");
						teacherAnim.Play ("Cheer Loop");
					
						
					}
				}

				//==last state ==
				else if ( cutSceneState == 9 )
				{
					if ( elapsedTimeScene >= 18.78f )
					{
						// The bubble is hidden for the final shot, which holds from 18.78 seconds
						// until 32 seconds.
						speechBubble.gameObject.SetActive(false);
						alphaFade = 1.0f;
						fadeOutBlack.color = new Color (0, 0, 0, alphaFade);
						fadeState = 1;
						
						print ("=>switch to Stage 8: elapsedTimeScene = " + elapsedTimeScene);
						zombieSceneCamAnim.Play ("Zombie_Finale_Shot_08");
						
						cutSceneState = 10;
					}
				}

				//==we decide to pass on 'restart or exit' prompt; instead, we are running...
				else if ( cutSceneState == 10 )
				{
					if ( elapsedTimeScene >= 32.0f )
					{
						print ("=>switch to Stage 9: elapsedTimeScene = " + elapsedTimeScene);
						cutSceneState = 11;
						elapsedTime = 0;
						
					}
				}

				else if ( cutSceneState == 11 )
				{
					// This runs on the frame after state 10 ends.
					SwitchToZombieModeSelect();

				}
		
				
		
		//ESCAPE KEY!
		if ( Input.GetKeyDown(KeyCode.Escape) && cutSceneState < 12 )
		{
			

				// Escape skips the rest of the scene. The cutSceneState < 12 check prevents a
				// second call, for example when state 11 already called SwitchToZombieModeSelect
				// earlier in the same frame, because Destroy takes effect only at frame end.
				SwitchToZombieModeSelect();
						
		}
		
		
		
	}

	/// <summary>
	/// Records course 1 for the current profile, shows the loading display, and sets state 12. It
	/// then destroys the scene root and this object. Those destructions are deferred to the end of
	/// the frame, so the rest of the current Update still runs before GC.Collect forces a
	/// collection.
	/// </summary>
	private void SwitchToZombieModeSelect ()
	{
		
				PlayerProfiles.SetPlayerCurrentRaceCourse(currentPlayerProfile, 1);
					
				loadPrefab.DisplayLoading("Zombie Mode Select",4);
				cutSceneState = 12;
				Destroy (eveythingInSceneGO); 
				Destroy (gameObject); 
				GC.Collect();
	}

	void OnApplicationPause(bool pauseStatus) 
	{
		
		// Saves preferences only when the app goes into pause, not when it resumes.
		if(pauseStatus) 
		{
			
			PlayerPrefs.Save();
		}
		

	}
}
