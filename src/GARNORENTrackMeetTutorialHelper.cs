/*
 * Runs a step-by-step coached tutorial over the track meet screens, with progress saved as an int
 * under the PlayerPrefs key "tutorialStage". BeginTutorialSequence reads that key and dispatches
 * to one Begin method per stage. Each method starts a chain: it shows the coach and a speech
 * bubble line, then registers a text-finished callback that either arms a reusable button or
 * schedules a LeanTween delayed call for the next step. When a chain ends, it writes the next
 * stage to PlayerPrefs, so the next BeginTutorialSequence call resumes from there. The chains
 * share the coach position, the speech bubble, the dimming background and the disableInput flag.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class GARNORENTrackMeetTutorialHelper : MonoBehaviour
{
	/// <summary>
	/// The values are saved to PlayerPrefs as their ints (INTRO = 0 through NONE = 16), so
	/// reordering or inserting members changes what every saved stage means. BeginTutorialSequence
	/// has no case for NONE, so calling it with NONE saved does nothing.
	/// </summary>
	public enum TUTORIAL_STATES
	{
		INTRO,
		RACE_100_METER,
		DURING_100_METER,
		AFTER_100_METER,
		INTRO_TO_200_METER,
		RACE_200_METER,
		DURING_200_METER,
		AFTER_200_METER,
		INTRO_TO_HURDLES_1,
		RACE_HURDLES_1,
		DURING_HURDLES_1,
		AFTER_HURDLES_1,
		INTRO_TO_HURDLES_2,
		RACE_HURDLES_2,
		DURING_HURDLES_2,
		AFTER_HURDLES_2,
		NONE
	}

	/// <summary>
	/// ToggleTutorialBG is the only method in this class that writes it, and it always copies the
	/// background's active state into it.
	/// </summary>
	public bool disableInput;

	/// <summary>
	/// Reloaded from PlayerPrefs in Start and at each BeginTutorialSequence call. The step handlers
	/// assign it and then persist it straight away, so the field and the saved key match after each
	/// step.
	/// </summary>
	public GARNORENTrackMeetTutorialHelper.TUTORIAL_STATES currentTutorialState;

	/// <summary>
	/// Gates TutorialHint. It is cleared before the 100 m and first hurdles briefings and in
	/// BeginAfterHurdles1Sequence. It is set once a briefing is dismissed and in
	/// BeginDuringHurdles1Sequence.
	/// </summary>
	public bool canDisplayTutorialHint;

	/// <summary>
	/// Set in Start from the saved stage (SetInitialTutorialStage) and written back to
	/// "tutorialStage". BeginTutorialSequence reads that key, so this value decides which sequence
	/// runs.
	/// </summary>
	private int initialTutorialStage;

	public SelraRaTrackMeet trackMeet;

	public UITrackAndField uiTrackMeet;

	[Header("References to Tutorial UI")]
	[SerializeField]
	private GameObject tutorialCoach;

	[SerializeField]
	private GameObject tutorialBackgroundGO;

	[SerializeField]
	private SpeechBubbleBehaviour speechBubble;

	/// <summary>
	/// Fetched in Start. Every method that shows or hides the bubble goes through it, so they must
	/// not run before Start has.
	/// </summary>
	private CanvasGroup _speechBubbleGroup;

	private const float TRANSPARENT_VALUE = 0f;

	private const float OPAQUE_VALUE = 1f;

	/// <summary>
	/// The alpha passed to SetTutorialBGAlpha while the dark background dims the scene.
	/// </summary>
	private const float BG_DARK_VALUE = 0.6f;

	[Header("Tutorial Buttons")]
	public Button buttonContinue;

	public Button buttonPlay;

	public Button buttonNext;

	public Button buttonRetry;

	public Button buttonEvents;

	public Button buttonSelectWorld;

	public Button button100Meter;

	public Button button200Meter;

	public Button buttonHurdles;

	public bool DEBUG = true;

	/// <summary>
	/// Both coach positions share x and z and differ only in y (-20 hidden, -8.5 shown). Showing or
	/// hiding the coach is an instant local-position jump, not a tween.
	/// </summary>
	private Vector3 COACH_POSITION_OFFSCREEN = new Vector3(-6.7f, -20f, 5f);

	private Vector3 COACH_POSITION_ONSCREEN = new Vector3(-6.7f, -8.5f, 5f);

	/// <summary>
	/// The order matters here. The raw saved stage is read first, SetInitialTutorialStage
	/// normalises it, and the result is written back, so BeginTutorialSequence later sees the
	/// normalised value. For example, a saved 5 (RACE_200_METER) is rewritten as 0 and the tutorial
	/// restarts at INTRO, while a saved 8 (INTRO_TO_HURDLES_1) is kept. A missing key reads as 0,
	/// which is INTRO.
	/// </summary>
	private void Start()
	{
		this.currentTutorialState = (GARNORENTrackMeetTutorialHelper.TUTORIAL_STATES)PlayerPrefs.GetInt("tutorialStage");
		this.initialTutorialStage = this.SetInitialTutorialStage();
		PlayerPrefs.SetInt("tutorialStage", this.initialTutorialStage);
		this._speechBubbleGroup = this.speechBubble.GetComponent<CanvasGroup>();
	}

	/// <summary>
	/// Only the four intro stages survive a restart. Every race, during, after or NONE stage maps
	/// to 0 (INTRO). A session interrupted mid-race therefore restarts the whole tutorial, and a
	/// completed tutorial saved as NONE (16) also maps back to INTRO when this component starts.
	/// </summary>
	private int SetInitialTutorialStage()
	{
		switch (this.currentTutorialState)
		{
		case GARNORENTrackMeetTutorialHelper.TUTORIAL_STATES.INTRO:
		case GARNORENTrackMeetTutorialHelper.TUTORIAL_STATES.INTRO_TO_200_METER:
		case GARNORENTrackMeetTutorialHelper.TUTORIAL_STATES.INTRO_TO_HURDLES_1:
		case GARNORENTrackMeetTutorialHelper.TUTORIAL_STATES.INTRO_TO_HURDLES_2:
			return (int)this.currentTutorialState;
		default:
			return 0;
		}
	}

	/// <summary>
	/// Keeps the background's active state and the disableInput flag in step; changing one without
	/// the other would let them diverge.
	/// </summary>
	public void ToggleTutorialBG(bool isActive)
	{
		this.tutorialBackgroundGO.SetActive(isActive);
		this.disableInput = isActive;
	}

	/// <summary>
	/// Alpha and raycast blocking are switched together, so a hidden bubble also stops catching
	/// clicks meant for the UI beneath it.
	/// </summary>
	private void ToggleCanvasGroup(CanvasGroup argCanvasGroup, bool toggleOn)
	{
		argCanvasGroup.alpha = ((!toggleOn) ? TRANSPARENT_VALUE : OPAQUE_VALUE);
		argCanvasGroup.blocksRaycasts = toggleOn;
	}

	/// <summary>
	/// Looks up the CanvasGroup on every call, so the background object must carry one. It changes
	/// only the alpha, not the active state, so callers that want the dim overlay also call
	/// ToggleTutorialBG(true).
	/// </summary>
	public void SetTutorialBGAlpha(float alphaValue)
	{
		this.tutorialBackgroundGO.GetComponent<CanvasGroup>().alpha = alphaValue;
	}

	public void SetSpeechBubbleText(string bubbleText)
	{
		this.speechBubble.Initialize(bubbleText);
	}

	public void SetSpeechBubbleOnTextFinished(SpeechBubbleBehaviour.OnTextFinished argTextFinishedAction)
	{
		this.speechBubble.SetOnTextFinishedCallback(argTextFinishedAction);
	}

	/// <summary>
	/// Shows a one-off hint during a race. The coach appears over an undimmed background (alpha 0),
	/// and ToggleTutorialBG is not called, so disableInput is left as it is. When the text
	/// finishes, CloseTutorialHint hides everything 3 s later. The call does nothing while
	/// canDisplayTutorialHint is false.
	/// </summary>
	public void TutorialHint(string argHintMessage)
	{
		if (this.canDisplayTutorialHint)
		{
			this.SetTutorialBGAlpha(TRANSPARENT_VALUE);
			this.tutorialCoach.transform.localPosition = this.COACH_POSITION_ONSCREEN;
			this.ToggleCanvasGroup(this._speechBubbleGroup, true);
			this.SetSpeechBubbleOnTextFinished(new SpeechBubbleBehaviour.OnTextFinished(this.CloseTutorialHint));
			this.SetSpeechBubbleText(argHintMessage);
		}
	}

	/// <summary>
	/// The 3 s delay keeps the finished hint readable before the text is cleared, the bubble hidden
	/// and the coach moved off-screen.
	/// </summary>
	private void CloseTutorialHint()
	{
		LeanTween.delayedCall(3f, delegate()
		{
			this.speechBubble.speechBubbleText.text = string.Empty;
			this.ToggleCanvasGroup(this._speechBubbleGroup, false);
			this.tutorialCoach.transform.localPosition = this.COACH_POSITION_OFFSCREEN;
			this.SetTutorialBGAlpha(TRANSPARENT_VALUE);
		});
	}

	/// <summary>
	/// The stage comes from PlayerPrefs, not from the field, so whatever the previous step saved
	/// decides the sequence. Values with no case (NONE or anything out of range) start nothing.
	/// </summary>
	public void BeginTutorialSequence()
	{
		this.currentTutorialState = (GARNORENTrackMeetTutorialHelper.TUTORIAL_STATES)PlayerPrefs.GetInt("tutorialStage");
		switch (this.currentTutorialState)
		{
		case GARNORENTrackMeetTutorialHelper.TUTORIAL_STATES.INTRO:
			this.BeginIntroductionSequence();
			break;
		case GARNORENTrackMeetTutorialHelper.TUTORIAL_STATES.RACE_100_METER:
			this.BeginPre100MeterSequence();
			break;
		case GARNORENTrackMeetTutorialHelper.TUTORIAL_STATES.DURING_100_METER:
			this.BeginDuring100MeterSequence();
			break;
		case GARNORENTrackMeetTutorialHelper.TUTORIAL_STATES.AFTER_100_METER:
			this.BeginAfter100MeterSequence();
			break;
		case GARNORENTrackMeetTutorialHelper.TUTORIAL_STATES.INTRO_TO_200_METER:
			this.BeginIntro200MeterSequence();
			break;
		case GARNORENTrackMeetTutorialHelper.TUTORIAL_STATES.RACE_200_METER:
			this.BeginPre200MeterSequence();
			break;
		case GARNORENTrackMeetTutorialHelper.TUTORIAL_STATES.DURING_200_METER:
			this.BeginDuring200MeterSequence();
			break;
		case GARNORENTrackMeetTutorialHelper.TUTORIAL_STATES.AFTER_200_METER:
			this.BeginAfter200MeterSequence();
			break;
		case GARNORENTrackMeetTutorialHelper.TUTORIAL_STATES.INTRO_TO_HURDLES_1:
			this.BeginIntroHurdles1Sequence();
			break;
		case GARNORENTrackMeetTutorialHelper.TUTORIAL_STATES.RACE_HURDLES_1:
			this.BeginPreHurdles1Sequence();
			break;
		case GARNORENTrackMeetTutorialHelper.TUTORIAL_STATES.DURING_HURDLES_1:
			this.BeginDuringHurdles1Sequence();
			break;
		case GARNORENTrackMeetTutorialHelper.TUTORIAL_STATES.AFTER_HURDLES_1:
			this.BeginAfterHurdles1Sequence();
			break;
		case GARNORENTrackMeetTutorialHelper.TUTORIAL_STATES.INTRO_TO_HURDLES_2:
			this.BeginIntroHurdles2Sequence();
			break;
		case GARNORENTrackMeetTutorialHelper.TUTORIAL_STATES.RACE_HURDLES_2:
			this.BeginPreHurdles2Sequence();
			break;
		case GARNORENTrackMeetTutorialHelper.TUTORIAL_STATES.DURING_HURDLES_2:
			this.BeginDuringHurdles2Sequence();
			break;
		case GARNORENTrackMeetTutorialHelper.TUTORIAL_STATES.AFTER_HURDLES_2:
			this.BeginAfterHurdles2Sequence();
			break;
		}
	}

	/// <summary>
	/// Starts the intro chain: dim background at 0.6 and tutorialText[0]. Each finished line arms
	/// Continue for the next line ([1], [2], [3]), and the last one arms the 100 m button.
	/// </summary>
	public void BeginIntroductionSequence()
	{
		this.tutorialCoach.transform.localPosition = this.COACH_POSITION_ONSCREEN;
		this.ToggleCanvasGroup(this._speechBubbleGroup, true);
		this.ToggleTutorialBG(true);
		this.SetTutorialBGAlpha(BG_DARK_VALUE);
		this.SetSpeechBubbleText(this.trackMeet.language.tutorialText[0]);
		this.SetSpeechBubbleOnTextFinished(new SpeechBubbleBehaviour.OnTextFinished(this.IntroductionSequence2));
	}

	/// <summary>
	/// The same Continue button serves many steps, so its listeners are removed before one is
	/// added; otherwise an earlier step's handler would fire too. Follow-up lines clear
	/// shouldAnimateIn, and only BeginTemporaryOutroSequence sets it back to true.
	/// </summary>
	private void IntroductionSequence2()
	{
		this.buttonContinue.onClick.RemoveAllListeners();
		this.buttonContinue.gameObject.SetActive(true);
		this.buttonContinue.onClick.AddListener(delegate()
		{
			this.buttonContinue.gameObject.SetActive(false);
			this.trackMeet.sFX.ButtonClick();
			this.speechBubble.shouldAnimateIn = false;
			this.SetSpeechBubbleText(this.trackMeet.language.tutorialText[1]);
			this.SetSpeechBubbleOnTextFinished(new SpeechBubbleBehaviour.OnTextFinished(this.IntroductionSequence3));
		});
	}

	private void IntroductionSequence3()
	{
		this.buttonContinue.onClick.RemoveAllListeners();
		this.buttonContinue.gameObject.SetActive(true);
		this.buttonContinue.onClick.AddListener(delegate()
		{
			this.buttonContinue.gameObject.SetActive(false);
			this.trackMeet.sFX.ButtonClick();
			this.speechBubble.shouldAnimateIn = false;
			this.SetSpeechBubbleText(this.trackMeet.language.tutorialText[2]);
			this.SetSpeechBubbleOnTextFinished(new SpeechBubbleBehaviour.OnTextFinished(this.IntroductionSequence4));
		});
	}

	private void IntroductionSequence4()
	{
		this.buttonContinue.onClick.RemoveAllListeners();
		this.buttonContinue.gameObject.SetActive(true);
		this.buttonContinue.onClick.AddListener(delegate()
		{
			this.buttonContinue.gameObject.SetActive(false);
			this.trackMeet.sFX.ButtonClick();
			this.speechBubble.shouldAnimateIn = false;
			this.SetSpeechBubbleText(this.trackMeet.language.tutorialText[3]);
			this.SetSpeechBubbleOnTextFinished(new SpeechBubbleBehaviour.OnTextFinished(this.IntroductionSequenceFinish));
		});
	}

	/// <summary>
	/// A click on the 100 m button saves RACE_100_METER and hides the coach and bubble. It only
	/// drops the background alpha to 0 and does not deactivate it, so disableInput stays true.
	/// </summary>
	private void IntroductionSequenceFinish()
	{
		this.button100Meter.onClick.RemoveAllListeners();
		this.button100Meter.gameObject.SetActive(true);
		this.button100Meter.onClick.AddListener(delegate()
		{
			this.button100Meter.gameObject.SetActive(false);
			this.trackMeet.sFX.ButtonClick();
			this.currentTutorialState = GARNORENTrackMeetTutorialHelper.TUTORIAL_STATES.RACE_100_METER;
			PlayerPrefs.SetInt("tutorialStage", (int)this.currentTutorialState);
			this.buttonContinue.gameObject.SetActive(false);
			this.speechBubble.speechBubbleText.text = string.Empty;
			this.ToggleCanvasGroup(this._speechBubbleGroup, false);
			this.tutorialCoach.transform.localPosition = this.COACH_POSITION_OFFSCREEN;
			this.SetTutorialBGAlpha(TRANSPARENT_VALUE);
			// selectedEvent is 1-based and the button array is 0-based. Event 1 pulses
			// selectEventBtnGO[0], the 200 m step's event 2 pulses [1], and the hurdles steps'
			// event 4 pulses [3].
			this.uiTrackMeet.checkButtonPulseCompleted = 1;
			this.uiTrackMeet.selectedEvent = 1;
			this.uiTrackMeet.selectEventBtnGO[this.uiTrackMeet.selectedEvent - 1].GetComponent<UguiActions>().Pulse(0f);
		});
	}

	/// <summary>
	/// Hints are turned off first. After 0.5 s the Play button is armed. Its click dims and
	/// activates the background, starts the race, and then runs the briefing in
	/// Pre100MeterSequence2 while the game is already in race mode.
	/// </summary>
	public void BeginPre100MeterSequence()
	{
		this.canDisplayTutorialHint = false;
		LeanTween.delayedCall(0.5f, delegate()
		{
			this.buttonPlay.onClick.RemoveAllListeners();
			this.buttonPlay.gameObject.SetActive(true);
			this.buttonPlay.onClick.AddListener(delegate()
			{
				this.buttonPlay.gameObject.SetActive(false);
				this.SetTutorialBGAlpha(BG_DARK_VALUE);
				this.ToggleTutorialBG(true);
				this.trackMeet.sFX.ButtonClick();
				MonoBehaviour.print("====>runnerCamera.depth = 4");
				// Hands the view from the director's game camera to the runner camera. Depth 4
				// makes it render after any camera with a lower depth.
				this.uiTrackMeet.trackMeet1.camDirector.gameCamera.enabled = false;
				this.uiTrackMeet.trackMeet1.runnerCamera.enabled = true;
				this.uiTrackMeet.trackMeet1.runnerCamera.depth = 4f;
				this.uiTrackMeet.StartBringOffNamePanels();
				this.uiTrackMeet.BringOnFeet();
				this.trackMeet.SetGameState(GameData.GAME_RACE_MODE);
				this.uiTrackMeet.sfxTrackMusic.FadeDownMusic();
				this.uiTrackMeet.sfxTrackMusic.FadeUpCrowd();
				this.Pre100MeterSequence2();
			});
		});
	}

	/// <summary>
	/// Briefing lines: tutorialText[4], then Continue to [5], then Continue to the finish handler.
	/// </summary>
	public void Pre100MeterSequence2()
	{
		this.tutorialCoach.transform.localPosition = this.COACH_POSITION_ONSCREEN;
		this.ToggleCanvasGroup(this._speechBubbleGroup, true);
		this.SetSpeechBubbleText(this.trackMeet.language.tutorialText[4]);
		this.SetSpeechBubbleOnTextFinished(new SpeechBubbleBehaviour.OnTextFinished(this.Pre100MeterSequence3));
	}

	private void Pre100MeterSequence3()
	{
		this.buttonContinue.onClick.RemoveAllListeners();
		this.buttonContinue.gameObject.SetActive(true);
		this.buttonContinue.onClick.AddListener(delegate()
		{
			this.trackMeet.sFX.ButtonClick();
			this.buttonContinue.gameObject.SetActive(false);
			this.speechBubble.shouldAnimateIn = false;
			this.SetSpeechBubbleText(this.trackMeet.language.tutorialText[5]);
			this.SetSpeechBubbleOnTextFinished(new SpeechBubbleBehaviour.OnTextFinished(this.Pre100MeterSequenceFinish));
		});
	}

	/// <summary>
	/// Dismissing the briefing saves DURING_100_METER, deactivates the background (clearing
	/// disableInput) and enables hints for the race.
	/// </summary>
	private void Pre100MeterSequenceFinish()
	{
		this.buttonContinue.onClick.RemoveAllListeners();
		this.buttonContinue.gameObject.SetActive(true);
		this.buttonContinue.onClick.AddListener(delegate()
		{
			this.currentTutorialState = GARNORENTrackMeetTutorialHelper.TUTORIAL_STATES.DURING_100_METER;
			PlayerPrefs.SetInt("tutorialStage", (int)this.currentTutorialState);
			this.trackMeet.sFX.ButtonClick();
			this.buttonContinue.gameObject.SetActive(false);
			this.ToggleTutorialBG(false);
			this.speechBubble.speechBubbleText.text = string.Empty;
			this.ToggleCanvasGroup(this._speechBubbleGroup, false);
			this.tutorialCoach.transform.localPosition = this.COACH_POSITION_OFFSCREEN;
			this.canDisplayTutorialHint = true;
		});
	}

	/// <summary>
	/// Shows tutorialText[6]. The during-race chain advances on timers instead of buttons: 3 s
	/// after [6] finishes comes [7], 2 s after that [8], and 2 s later the close. This adds 7 s of
	/// waiting on top of the typing time.
	/// </summary>
	public void BeginDuring100MeterSequence()
	{
		this.tutorialCoach.transform.localPosition = this.COACH_POSITION_ONSCREEN;
		this.ToggleCanvasGroup(this._speechBubbleGroup, true);
		this.SetSpeechBubbleText(this.trackMeet.language.tutorialText[6]);
		this.SetSpeechBubbleOnTextFinished(new SpeechBubbleBehaviour.OnTextFinished(this.During100MeterSequence2));
	}

	private void During100MeterSequence2()
	{
		LeanTween.delayedCall(3f, delegate()
		{
			this.speechBubble.shouldAnimateIn = false;
			this.SetSpeechBubbleText(this.trackMeet.language.tutorialText[7]);
			this.SetSpeechBubbleOnTextFinished(new SpeechBubbleBehaviour.OnTextFinished(this.During100MeterSequence3));
		});
	}

	private void During100MeterSequence3()
	{
		LeanTween.delayedCall(2f, delegate()
		{
			this.speechBubble.shouldAnimateIn = false;
			this.SetSpeechBubbleText(this.trackMeet.language.tutorialText[8]);
			this.SetSpeechBubbleOnTextFinished(new SpeechBubbleBehaviour.OnTextFinished(this.During100MeterSequenceFinish));
		});
	}

	/// <summary>
	/// The close saves AFTER_100_METER and hides the coach and bubble. The background's active
	/// state is not touched here.
	/// </summary>
	private void During100MeterSequenceFinish()
	{
		LeanTween.delayedCall(2f, delegate()
		{
			this.currentTutorialState = GARNORENTrackMeetTutorialHelper.TUTORIAL_STATES.AFTER_100_METER;
			PlayerPrefs.SetInt("tutorialStage", (int)this.currentTutorialState);
			this.speechBubble.speechBubbleText.text = string.Empty;
			this.ToggleCanvasGroup(this._speechBubbleGroup, false);
			this.tutorialCoach.transform.localPosition = this.COACH_POSITION_OFFSCREEN;
			this.SetTutorialBGAlpha(TRANSPARENT_VALUE);
		});
	}

	/// <summary>
	/// Activates the background and arms Next. Its click calls trackMeet.NextButton, and 1 s later
	/// After100MeterSequenceFinish arms the Events button.
	/// </summary>
	public void BeginAfter100MeterSequence()
	{
		this.ToggleTutorialBG(true);
		this.buttonNext.onClick.RemoveAllListeners();
		this.buttonNext.gameObject.SetActive(true);
		this.buttonNext.onClick.AddListener(delegate()
		{
			this.buttonNext.gameObject.SetActive(false);
			this.trackMeet.sFX.ButtonClick();
			this.trackMeet.NextButton();
			LeanTween.delayedCall(1f, new Action(this.After100MeterSequenceFinish));
		});
	}

	/// <summary>
	/// An Events click saves INTRO_TO_200_METER before calling SelectEvent, so the event screen
	/// that follows resumes at the 200 m intro.
	/// </summary>
	private void After100MeterSequenceFinish()
	{
		this.buttonEvents.onClick.RemoveAllListeners();
		this.buttonEvents.gameObject.SetActive(true);
		this.buttonEvents.onClick.AddListener(delegate()
		{
			this.buttonEvents.gameObject.SetActive(false);
			this.currentTutorialState = GARNORENTrackMeetTutorialHelper.TUTORIAL_STATES.INTRO_TO_200_METER;
			PlayerPrefs.SetInt("tutorialStage", (int)this.currentTutorialState);
			this.trackMeet.sFX.ButtonClick();
			this.trackMeet.SelectEvent();
			this.uiTrackMeet.StartBringOffMainGameButtons();
		});
	}

	/// <summary>
	/// Intro for the 200 m event: dim background, tutorialText[9], and Continue clears the coach
	/// before arming the 200 m button.
	/// </summary>
	public void BeginIntro200MeterSequence()
	{
		this.ToggleTutorialBG(true);
		this.SetTutorialBGAlpha(BG_DARK_VALUE);
		this.tutorialCoach.transform.localPosition = this.COACH_POSITION_ONSCREEN;
		this.ToggleCanvasGroup(this._speechBubbleGroup, true);
		this.SetSpeechBubbleText(this.trackMeet.language.tutorialText[9]);
		this.SetSpeechBubbleOnTextFinished(new SpeechBubbleBehaviour.OnTextFinished(this.Intro200MeterSequence2));
	}

	private void Intro200MeterSequence2()
	{
		this.buttonContinue.onClick.RemoveAllListeners();
		this.buttonContinue.gameObject.SetActive(true);
		this.buttonContinue.onClick.AddListener(delegate()
		{
			this.trackMeet.sFX.ButtonClick();
			this.buttonContinue.gameObject.SetActive(false);
			this.speechBubble.speechBubbleText.text = string.Empty;
			this.ToggleCanvasGroup(this._speechBubbleGroup, false);
			this.tutorialCoach.transform.localPosition = this.COACH_POSITION_OFFSCREEN;
			this.SetTutorialBGAlpha(TRANSPARENT_VALUE);
			this.Intro200MeterSequence3();
		});
	}

	public void Intro200MeterSequence3()
	{
		this.button200Meter.onClick.RemoveAllListeners();
		this.button200Meter.gameObject.SetActive(true);
		this.button200Meter.onClick.AddListener(delegate()
		{
			this.button200Meter.gameObject.SetActive(false);
			// The button is deactivated before this check. A click while uiStatusOff equals
			// UI_BRING_OFF_SELECT_EVENT_IN_PROGRESS only hides the button; RACE_200_METER is not
			// saved and no event button pulses.
			if (this.uiTrackMeet.uiStatusOff != UITrackAndField.UI_BRING_OFF_SELECT_EVENT_IN_PROGRESS)
			{
				this.currentTutorialState = GARNORENTrackMeetTutorialHelper.TUTORIAL_STATES.RACE_200_METER;
				PlayerPrefs.SetInt("tutorialStage", (int)this.currentTutorialState);
				this.trackMeet.sFX.ButtonClick();
				this.buttonContinue.gameObject.SetActive(false);
				this.speechBubble.speechBubbleText.text = string.Empty;
				this.ToggleCanvasGroup(this._speechBubbleGroup, false);
				this.tutorialCoach.transform.localPosition = this.COACH_POSITION_OFFSCREEN;
				this.SetTutorialBGAlpha(TRANSPARENT_VALUE);
				this.uiTrackMeet.checkButtonPulseCompleted = 1;
				this.uiTrackMeet.selectedEvent = 2;
				this.uiTrackMeet.selectEventBtnGO[this.uiTrackMeet.selectedEvent - 1].GetComponent<UguiActions>().Pulse(0f);
			}
		});
	}

	/// <summary>
	/// Unlike the 100 m race there is no briefing. The Play click saves DURING_200_METER
	/// immediately, starts the race the same way, and deactivates the background.
	/// canDisplayTutorialHint is not changed here.
	/// </summary>
	public void BeginPre200MeterSequence()
	{
		LeanTween.delayedCall(0.5f, delegate()
		{
			this.buttonPlay.onClick.RemoveAllListeners();
			this.buttonPlay.gameObject.SetActive(true);
			this.buttonPlay.onClick.AddListener(delegate()
			{
				this.buttonPlay.gameObject.SetActive(false);
				this.currentTutorialState = GARNORENTrackMeetTutorialHelper.TUTORIAL_STATES.DURING_200_METER;
				PlayerPrefs.SetInt("tutorialStage", (int)this.currentTutorialState);
				this.trackMeet.sFX.ButtonClick();
				MonoBehaviour.print("====>runnerCamera.depth = 4");
				this.uiTrackMeet.trackMeet1.camDirector.gameCamera.enabled = false;
				this.uiTrackMeet.trackMeet1.runnerCamera.enabled = true;
				this.uiTrackMeet.trackMeet1.runnerCamera.depth = 4f;
				this.uiTrackMeet.StartBringOffNamePanels();
				this.uiTrackMeet.BringOnFeet();
				this.trackMeet.SetGameState(GameData.GAME_RACE_MODE);
				this.uiTrackMeet.sfxTrackMusic.FadeDownMusic();
				this.uiTrackMeet.sfxTrackMusic.FadeUpCrowd();
				this.ToggleTutorialBG(false);
			});
		});
	}

	/// <summary>
	/// Waits 5 s into the race, then shows tutorialText[10]. One second after that line finishes,
	/// the close handler saves AFTER_200_METER and hides the coach.
	/// </summary>
	public void BeginDuring200MeterSequence()
	{
		LeanTween.delayedCall(5f, delegate()
		{
			this.tutorialCoach.transform.localPosition = this.COACH_POSITION_ONSCREEN;
			this.ToggleCanvasGroup(this._speechBubbleGroup, true);
			this.SetSpeechBubbleText(this.trackMeet.language.tutorialText[10]);
			this.SetSpeechBubbleOnTextFinished(new SpeechBubbleBehaviour.OnTextFinished(this.During200MeterSequenceFinish));
		});
	}

	private void During200MeterSequenceFinish()
	{
		LeanTween.delayedCall(1f, delegate()
		{
			this.currentTutorialState = GARNORENTrackMeetTutorialHelper.TUTORIAL_STATES.AFTER_200_METER;
			PlayerPrefs.SetInt("tutorialStage", (int)this.currentTutorialState);
			this.speechBubble.speechBubbleText.text = string.Empty;
			this.ToggleCanvasGroup(this._speechBubbleGroup, false);
			this.tutorialCoach.transform.localPosition = this.COACH_POSITION_OFFSCREEN;
			this.SetTutorialBGAlpha(TRANSPARENT_VALUE);
		});
	}

	/// <summary>
	/// Same Next-then-Events flow as after the 100 m race; the Events click here saves
	/// INTRO_TO_HURDLES_1.
	/// </summary>
	public void BeginAfter200MeterSequence()
	{
		this.ToggleTutorialBG(true);
		this.buttonNext.onClick.RemoveAllListeners();
		this.buttonNext.gameObject.SetActive(true);
		this.buttonNext.onClick.AddListener(delegate()
		{
			this.buttonNext.gameObject.SetActive(false);
			this.trackMeet.sFX.ButtonClick();
			this.trackMeet.NextButton();
			LeanTween.delayedCall(1f, new Action(this.After200MeterSequenceFinish));
		});
	}

	private void After200MeterSequenceFinish()
	{
		this.buttonEvents.onClick.RemoveAllListeners();
		this.buttonEvents.gameObject.SetActive(true);
		this.buttonEvents.onClick.AddListener(delegate()
		{
			this.buttonEvents.gameObject.SetActive(false);
			this.currentTutorialState = GARNORENTrackMeetTutorialHelper.TUTORIAL_STATES.INTRO_TO_HURDLES_1;
			PlayerPrefs.SetInt("tutorialStage", (int)this.currentTutorialState);
			this.trackMeet.sFX.ButtonClick();
			this.trackMeet.SelectEvent();
			this.uiTrackMeet.StartBringOffMainGameButtons();
		});
	}

	/// <summary>
	/// Hurdles intro: dim background and tutorialText[11], then Continue clears the coach and arms
	/// the hurdles button.
	/// </summary>
	public void BeginIntroHurdles1Sequence()
	{
		this.ToggleTutorialBG(true);
		this.SetTutorialBGAlpha(BG_DARK_VALUE);
		this.tutorialCoach.transform.localPosition = this.COACH_POSITION_ONSCREEN;
		this.ToggleCanvasGroup(this._speechBubbleGroup, true);
		this.SetSpeechBubbleText(this.trackMeet.language.tutorialText[11]);
		this.SetSpeechBubbleOnTextFinished(new SpeechBubbleBehaviour.OnTextFinished(this.IntroHurdles1Sequence2));
	}

	private void IntroHurdles1Sequence2()
	{
		this.buttonContinue.onClick.RemoveAllListeners();
		this.buttonContinue.gameObject.SetActive(true);
		this.buttonContinue.onClick.AddListener(delegate()
		{
			this.trackMeet.sFX.ButtonClick();
			this.buttonContinue.gameObject.SetActive(false);
			this.speechBubble.speechBubbleText.text = string.Empty;
			this.ToggleCanvasGroup(this._speechBubbleGroup, false);
			this.tutorialCoach.transform.localPosition = this.COACH_POSITION_OFFSCREEN;
			this.SetTutorialBGAlpha(TRANSPARENT_VALUE);
			this.IntroHurdles1Sequence3();
		});
	}

	public void IntroHurdles1Sequence3()
	{
		this.buttonHurdles.onClick.RemoveAllListeners();
		this.buttonHurdles.gameObject.SetActive(true);
		this.buttonHurdles.onClick.AddListener(delegate()
		{
			this.buttonHurdles.gameObject.SetActive(false);
			// Same guard as the 200 m button: during a select-event bring-off, the click only
			// hides the button and saves nothing.
			if (this.uiTrackMeet.uiStatusOff != UITrackAndField.UI_BRING_OFF_SELECT_EVENT_IN_PROGRESS)
			{
				this.currentTutorialState = GARNORENTrackMeetTutorialHelper.TUTORIAL_STATES.RACE_HURDLES_1;
				PlayerPrefs.SetInt("tutorialStage", (int)this.currentTutorialState);
				this.trackMeet.sFX.ButtonClick();
				this.buttonContinue.gameObject.SetActive(false);
				this.speechBubble.speechBubbleText.text = string.Empty;
				this.ToggleCanvasGroup(this._speechBubbleGroup, false);
				this.tutorialCoach.transform.localPosition = this.COACH_POSITION_OFFSCREEN;
				this.SetTutorialBGAlpha(TRANSPARENT_VALUE);
				this.uiTrackMeet.checkButtonPulseCompleted = 1;
				this.uiTrackMeet.selectedEvent = 4;
				this.uiTrackMeet.selectEventBtnGO[this.uiTrackMeet.selectedEvent - 1].GetComponent<UguiActions>().Pulse(0f);
			}
		});
	}

	/// <summary>
	/// Mirrors BeginPre100MeterSequence: hints off, Play armed after 0.5 s, race started, then a
	/// single briefing line (tutorialText[12]) before Continue.
	/// </summary>
	public void BeginPreHurdles1Sequence()
	{
		this.canDisplayTutorialHint = false;
		LeanTween.delayedCall(0.5f, delegate()
		{
			this.buttonPlay.onClick.RemoveAllListeners();
			this.buttonPlay.gameObject.SetActive(true);
			this.buttonPlay.onClick.AddListener(delegate()
			{
				this.buttonPlay.gameObject.SetActive(false);
				this.SetTutorialBGAlpha(BG_DARK_VALUE);
				this.ToggleTutorialBG(true);
				this.trackMeet.sFX.ButtonClick();
				MonoBehaviour.print("====>runnerCamera.depth = 4");
				this.uiTrackMeet.trackMeet1.camDirector.gameCamera.enabled = false;
				this.uiTrackMeet.trackMeet1.runnerCamera.enabled = true;
				this.uiTrackMeet.trackMeet1.runnerCamera.depth = 4f;
				this.uiTrackMeet.StartBringOffNamePanels();
				this.uiTrackMeet.BringOnFeet();
				this.trackMeet.SetGameState(GameData.GAME_RACE_MODE);
				this.uiTrackMeet.sfxTrackMusic.FadeDownMusic();
				this.uiTrackMeet.sfxTrackMusic.FadeUpCrowd();
				this.PreHurdles1Sequence2();
			});
		});
	}

	public void PreHurdles1Sequence2()
	{
		this.tutorialCoach.transform.localPosition = this.COACH_POSITION_ONSCREEN;
		this.ToggleCanvasGroup(this._speechBubbleGroup, true);
		this.SetSpeechBubbleText(this.trackMeet.language.tutorialText[12]);
		this.SetSpeechBubbleOnTextFinished(new SpeechBubbleBehaviour.OnTextFinished(this.PreHurdles1SequenceFinish));
	}

	/// <summary>
	/// Dismissing the briefing saves DURING_HURDLES_1, sets the alpha to 0, deactivates the
	/// background and re-enables hints.
	/// </summary>
	private void PreHurdles1SequenceFinish()
	{
		this.buttonContinue.onClick.RemoveAllListeners();
		this.buttonContinue.gameObject.SetActive(true);
		this.buttonContinue.onClick.AddListener(delegate()
		{
			this.currentTutorialState = GARNORENTrackMeetTutorialHelper.TUTORIAL_STATES.DURING_HURDLES_1;
			PlayerPrefs.SetInt("tutorialStage", (int)this.currentTutorialState);
			this.trackMeet.sFX.ButtonClick();
			this.buttonContinue.gameObject.SetActive(false);
			this.SetTutorialBGAlpha(TRANSPARENT_VALUE);
			this.ToggleTutorialBG(false);
			this.speechBubble.speechBubbleText.text = string.Empty;
			this.ToggleCanvasGroup(this._speechBubbleGroup, false);
			this.tutorialCoach.transform.localPosition = this.COACH_POSITION_OFFSCREEN;
			this.canDisplayTutorialHint = true;
		});
	}

	/// <summary>
	/// Shows nothing. It enables hints and saves AFTER_HURDLES_1 at once, so during this race the
	/// coach speaks only through TutorialHint, and the next dispatch goes straight to the
	/// after-race step.
	/// </summary>
	public void BeginDuringHurdles1Sequence()
	{
		this.canDisplayTutorialHint = true;
		this.currentTutorialState = GARNORENTrackMeetTutorialHelper.TUTORIAL_STATES.AFTER_HURDLES_1;
		PlayerPrefs.SetInt("tutorialStage", (int)this.currentTutorialState);
	}

	/// <summary>
	/// Hints are turned off, then the Next-then-Events flow runs; the Events click saves
	/// INTRO_TO_HURDLES_2.
	/// </summary>
	public void BeginAfterHurdles1Sequence()
	{
		this.canDisplayTutorialHint = false;
		this.ToggleTutorialBG(true);
		this.buttonNext.onClick.RemoveAllListeners();
		this.buttonNext.gameObject.SetActive(true);
		this.buttonNext.onClick.AddListener(delegate()
		{
			this.buttonNext.gameObject.SetActive(false);
			this.trackMeet.sFX.ButtonClick();
			this.trackMeet.NextButton();
			LeanTween.delayedCall(1f, new Action(this.AfterHurdles1SequenceFinish));
		});
	}

	private void AfterHurdles1SequenceFinish()
	{
		this.buttonEvents.onClick.RemoveAllListeners();
		this.buttonEvents.gameObject.SetActive(true);
		this.buttonEvents.onClick.AddListener(delegate()
		{
			this.buttonEvents.gameObject.SetActive(false);
			this.currentTutorialState = GARNORENTrackMeetTutorialHelper.TUTORIAL_STATES.INTRO_TO_HURDLES_2;
			PlayerPrefs.SetInt("tutorialStage", (int)this.currentTutorialState);
			this.trackMeet.sFX.ButtonClick();
			this.trackMeet.SelectEvent();
			this.uiTrackMeet.StartBringOffMainGameButtons();
		});
	}

	/// <summary>
	/// Second hurdles intro: tutorialText[14], then Continue arms the hurdles button again.
	/// </summary>
	public void BeginIntroHurdles2Sequence()
	{
		this.ToggleTutorialBG(true);
		this.SetTutorialBGAlpha(BG_DARK_VALUE);
		this.tutorialCoach.transform.localPosition = this.COACH_POSITION_ONSCREEN;
		this.ToggleCanvasGroup(this._speechBubbleGroup, true);
		this.SetSpeechBubbleText(this.trackMeet.language.tutorialText[14]);
		this.SetSpeechBubbleOnTextFinished(new SpeechBubbleBehaviour.OnTextFinished(this.IntroHurdles2Sequence2));
	}

	private void IntroHurdles2Sequence2()
	{
		this.buttonContinue.onClick.RemoveAllListeners();
		this.buttonContinue.gameObject.SetActive(true);
		this.buttonContinue.onClick.AddListener(delegate()
		{
			this.trackMeet.sFX.ButtonClick();
			this.buttonContinue.gameObject.SetActive(false);
			this.speechBubble.speechBubbleText.text = string.Empty;
			this.ToggleCanvasGroup(this._speechBubbleGroup, false);
			this.tutorialCoach.transform.localPosition = this.COACH_POSITION_OFFSCREEN;
			this.SetTutorialBGAlpha(TRANSPARENT_VALUE);
			this.IntroHurdles2Sequence3();
		});
	}

	public void IntroHurdles2Sequence3()
	{
		this.buttonHurdles.onClick.RemoveAllListeners();
		this.buttonHurdles.gameObject.SetActive(true);
		this.buttonHurdles.onClick.AddListener(delegate()
		{
			this.buttonHurdles.gameObject.SetActive(false);
			if (this.uiTrackMeet.uiStatusOff != UITrackAndField.UI_BRING_OFF_SELECT_EVENT_IN_PROGRESS)
			{
				this.currentTutorialState = GARNORENTrackMeetTutorialHelper.TUTORIAL_STATES.RACE_HURDLES_2;
				PlayerPrefs.SetInt("tutorialStage", (int)this.currentTutorialState);
				this.trackMeet.sFX.ButtonClick();
				this.buttonContinue.gameObject.SetActive(false);
				this.speechBubble.speechBubbleText.text = string.Empty;
				this.ToggleCanvasGroup(this._speechBubbleGroup, false);
				this.tutorialCoach.transform.localPosition = this.COACH_POSITION_OFFSCREEN;
				this.SetTutorialBGAlpha(TRANSPARENT_VALUE);
				this.uiTrackMeet.checkButtonPulseCompleted = 1;
				// Uses event 4 again, so it pulses the same selectEventBtnGO[3] as the first
				// hurdles step.
				this.uiTrackMeet.selectedEvent = 4;
				this.uiTrackMeet.selectEventBtnGO[this.uiTrackMeet.selectedEvent - 1].GetComponent<UguiActions>().Pulse(0f);
			}
		});
	}

	/// <summary>
	/// Mirrors BeginPre200MeterSequence: no briefing, DURING_HURDLES_2 saved on Play, and the
	/// background deactivated once the race starts.
	/// </summary>
	public void BeginPreHurdles2Sequence()
	{
		LeanTween.delayedCall(0.5f, delegate()
		{
			this.buttonPlay.onClick.RemoveAllListeners();
			this.buttonPlay.gameObject.SetActive(true);
			this.buttonPlay.onClick.AddListener(delegate()
			{
				this.buttonPlay.gameObject.SetActive(false);
				this.currentTutorialState = GARNORENTrackMeetTutorialHelper.TUTORIAL_STATES.DURING_HURDLES_2;
				PlayerPrefs.SetInt("tutorialStage", (int)this.currentTutorialState);
				this.trackMeet.sFX.ButtonClick();
				MonoBehaviour.print("====>runnerCamera.depth = 4");
				this.uiTrackMeet.trackMeet1.camDirector.gameCamera.enabled = false;
				this.uiTrackMeet.trackMeet1.runnerCamera.enabled = true;
				this.uiTrackMeet.trackMeet1.runnerCamera.depth = 4f;
				this.uiTrackMeet.StartBringOffNamePanels();
				this.uiTrackMeet.BringOnFeet();
				this.trackMeet.SetGameState(GameData.GAME_RACE_MODE);
				this.uiTrackMeet.sfxTrackMusic.FadeDownMusic();
				this.uiTrackMeet.sfxTrackMusic.FadeUpCrowd();
				this.ToggleTutorialBG(false);
			});
		});
	}

	/// <summary>
	/// One second into the race it shows tutorialText[15]. One second after that line finishes,
	/// DuringHurdles2SequenceFinish saves AFTER_HURDLES_2.
	/// </summary>
	public void BeginDuringHurdles2Sequence()
	{
		LeanTween.delayedCall(1f, delegate()
		{
			this.tutorialCoach.transform.localPosition = this.COACH_POSITION_ONSCREEN;
			this.ToggleCanvasGroup(this._speechBubbleGroup, true);
			this.SetSpeechBubbleText(this.trackMeet.language.tutorialText[15]);
			this.SetSpeechBubbleOnTextFinished(new SpeechBubbleBehaviour.OnTextFinished(this.DuringHurdles2SequenceFinish));
		});
	}

	private void DuringHurdles2SequenceFinish()
	{
		LeanTween.delayedCall(1f, delegate()
		{
			this.currentTutorialState = GARNORENTrackMeetTutorialHelper.TUTORIAL_STATES.AFTER_HURDLES_2;
			PlayerPrefs.SetInt("tutorialStage", (int)this.currentTutorialState);
			this.speechBubble.speechBubbleText.text = string.Empty;
			this.ToggleCanvasGroup(this._speechBubbleGroup, false);
			this.tutorialCoach.transform.localPosition = this.COACH_POSITION_OFFSCREEN;
			this.SetTutorialBGAlpha(TRANSPARENT_VALUE);
		});
	}

	/// <summary>
	/// Next calls trackMeet.NextButton as in the other after-race steps, but 1 s later it starts
	/// the outro chain instead of arming Events.
	/// </summary>
	public void BeginAfterHurdles2Sequence()
	{
		this.ToggleTutorialBG(true);
		this.buttonNext.onClick.RemoveAllListeners();
		this.buttonNext.gameObject.SetActive(true);
		this.buttonNext.onClick.AddListener(delegate()
		{
			this.buttonNext.gameObject.SetActive(false);
			this.trackMeet.sFX.ButtonClick();
			this.trackMeet.NextButton();
			LeanTween.delayedCall(1f, new Action(this.BeginTemporaryOutroSequence));
		});
	}

	/// <summary>
	/// Arms Events. Its click saves NONE, calls SelectEvent and brings off the main game buttons.
	/// </summary>
	private void AfterHurdles2SequenceFinish()
	{
		this.buttonEvents.onClick.RemoveAllListeners();
		this.buttonEvents.gameObject.SetActive(true);
		this.buttonEvents.onClick.AddListener(delegate()
		{
			this.buttonEvents.gameObject.SetActive(false);
			this.currentTutorialState = GARNORENTrackMeetTutorialHelper.TUTORIAL_STATES.NONE;
			PlayerPrefs.SetInt("tutorialStage", (int)this.currentTutorialState);
			this.trackMeet.sFX.ButtonClick();
			this.trackMeet.SelectEvent();
			this.uiTrackMeet.StartBringOffMainGameButtons();
		});
	}

	/// <summary>
	/// The background is still active from BeginAfterHurdles2Sequence, so only its alpha is raised
	/// back to 0.6. shouldAnimateIn is set to true again before tutorialText[17], then Continue
	/// shows [18].
	/// </summary>
	private void BeginTemporaryOutroSequence()
	{
		this.SetTutorialBGAlpha(BG_DARK_VALUE);
		this.tutorialCoach.transform.localPosition = this.COACH_POSITION_ONSCREEN;
		this.ToggleCanvasGroup(this._speechBubbleGroup, true);
		this.speechBubble.shouldAnimateIn = true;
		this.SetSpeechBubbleText(this.trackMeet.language.tutorialText[17]);
		this.SetSpeechBubbleOnTextFinished(new SpeechBubbleBehaviour.OnTextFinished(this.TemporaryOutroSequence2));
	}

	private void TemporaryOutroSequence2()
	{
		this.buttonContinue.onClick.RemoveAllListeners();
		this.buttonContinue.gameObject.SetActive(true);
		this.buttonContinue.onClick.AddListener(delegate()
		{
			this.trackMeet.sFX.ButtonClick();
			this.buttonContinue.gameObject.SetActive(false);
			this.speechBubble.shouldAnimateIn = false;
			this.SetSpeechBubbleText(this.trackMeet.language.tutorialText[18]);
			this.SetSpeechBubbleOnTextFinished(new SpeechBubbleBehaviour.OnTextFinished(this.TemporaryOutroSequence3));
		});
	}

	/// <summary>
	/// The last Continue clears the coach, bubble and dimming, then hands off to the Select World
	/// button.
	/// </summary>
	private void TemporaryOutroSequence3()
	{
		this.buttonContinue.onClick.RemoveAllListeners();
		this.buttonContinue.gameObject.SetActive(true);
		this.buttonContinue.onClick.AddListener(delegate()
		{
			this.trackMeet.sFX.ButtonClick();
			this.buttonContinue.gameObject.SetActive(false);
			this.speechBubble.speechBubbleText.text = string.Empty;
			this.ToggleCanvasGroup(this._speechBubbleGroup, false);
			this.tutorialCoach.transform.localPosition = this.COACH_POSITION_OFFSCREEN;
			this.SetTutorialBGAlpha(TRANSPARENT_VALUE);
			this.TemporaryTutorialEndForTesting();
		});
	}

	/// <summary>
	/// A click saves NONE before leaving. Because Start maps a saved NONE back to 0, a later Start
	/// on this component resets the stage to INTRO.
	/// </summary>
	private void TemporaryTutorialEndForTesting()
	{
		this.buttonSelectWorld.onClick.RemoveAllListeners();
		this.buttonSelectWorld.gameObject.SetActive(true);
		this.buttonSelectWorld.onClick.AddListener(delegate()
		{
			this.buttonSelectWorld.gameObject.SetActive(false);
			this.currentTutorialState = GARNORENTrackMeetTutorialHelper.TUTORIAL_STATES.NONE;
			PlayerPrefs.SetInt("tutorialStage", (int)this.currentTutorialState);
			this.ExitTutorial();
		});
	}

	/// <summary>
	/// Unlocks the achievement at index 92 of the manager's list, plays the exit sound and calls
	/// trackMeet.SelectWorld.
	/// </summary>
	private void ExitTutorial()
	{
		this.trackMeet.achievementManager.achievements[92].UnlockAchievement();
		this.trackMeet.sFX.ButtonExit();
		this.trackMeet.SelectWorld();
	}
}
