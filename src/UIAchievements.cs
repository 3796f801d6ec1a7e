/*
 * Drives an achievements screen with two views: scrolling lists of achievement panels grouped by
 * type, and a trophy room of totem and rescued-kid buttons whose models turn with a touch drag.
 * Start wires the buttons, copies lifetime counters from the achievement manager into their tier
 * entries, then builds both views from the manager's achievement array. Both views read that array
 * through cached indices, so the confirm-delete path rebuilds them after clearing the data. One
 * shared popup serves achievement descriptions, locked-trophy hints and the delete confirmation,
 * and each opener sets which of its three buttons are visible.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class UIAchievements : MonoBehaviour
{
	
	#region Public Variables
	/// <summary>
	/// Supplies the achievementScreenText entries: 0 and 1 for the delete prompt, 2 as the progress
	/// format.
	/// </summary>
	public LanguageText languageText;
	public AchievementsScript achievementsScript;
	public SFXManager sFX;
	public Camera uiCam;
	#endregion

	#region Private Variables

	/// <summary>
	/// Hidden, together with the achievement background, while the trophy room is shown.
	/// </summary>
	[SerializeField]
	private ScrollRect _achievementScroller;
	[SerializeField]
	private RectTransform _achievementsContainer;
    
    /// <summary>
    /// Each header is activated by InitializeAchievementButtons only if at least one achievement of
    /// its type exists.
    /// </summary>
    [Header("Header GameObjects")]
    [SerializeField]
    private GameObject _stepsHeaderGO;
    [SerializeField]
    private GameObject _jumpsHeaderGO;
    [SerializeField]
    private GameObject _slidesHeaderGO;
    [SerializeField]
    private GameObject _coinsHeaderGO;
    [SerializeField]
    private GameObject _coinsSpentHeaderGO;
    [SerializeField]
    private GameObject _mightyRunsHeaderGO;
    [SerializeField]
    private GameObject _zombiesBashedHeaderGO;
    [SerializeField]
    private GameObject _escapesHeaderGO;
    [SerializeField]
    private GameObject _levelsCompletedHeaderGO;
    [SerializeField]
    private GameObject _amazonCompletionHeaderGO;
    [SerializeField]
    private GameObject _zombieCompletionHeaderGO;
    [SerializeField]
    private GameObject _goldMedalsWonHeaderGO;
    [SerializeField]
    private GameObject _specialHeaderGO;
    
    /// <summary>
    /// Each list container is activated when the first achievement of that type is met.
    /// </summary>
    [Header("Achievement Lists")]
	[SerializeField]
	private RectTransform _stepsList;
    [SerializeField]
    private RectTransform _jumpsList;
    [SerializeField]
    private RectTransform _slidesList;
    [SerializeField]
    private RectTransform _coinsList;
    [SerializeField]
    private RectTransform _coinsSpentList;
    [SerializeField]
    private RectTransform _mightyRunsList;
    [SerializeField]
    private RectTransform _zombiesBashedList;
    [SerializeField]
    private RectTransform _escapesList;
    [SerializeField]
    private RectTransform _levelsCompletedList;
    [SerializeField]
    private RectTransform _amazonCompletionList;
    [SerializeField]
    private RectTransform _zombieCompletionList;
    [SerializeField]
    private RectTransform _goldMedalsWonList;
    [SerializeField]
    private RectTransform _specialList;
    
    /// <summary>
    /// Filled in array order: the nth achievement of a type takes the nth panel, so each array
    /// needs at least as many entries as there are achievements of that type, or the indexing
    /// throws.
    /// </summary>
    [Header("Achievement Buttons")]
    [SerializeField]
    private AchievementPanelData[] _stepsAchievementButtons;
    [SerializeField]
    private AchievementPanelData[] _jumpsAchievementButtons;
    [SerializeField]
    private AchievementPanelData[] _slidesAchievementButtons;
    [SerializeField]
    private AchievementPanelData[] _coinsAchievementButtons;
    [SerializeField]
    private AchievementPanelData[] _coinsSpentAchievementButtons;
    [SerializeField]
    private AchievementPanelData[] _mightyRunsAchievementButtons;
    [SerializeField]
    private AchievementPanelData[] _zombiesBashedAchievementButtons;
    [SerializeField]
    private AchievementPanelData[] _escapesAchievementButtons;
    [SerializeField]
    private AchievementPanelData[] _levelsCompletedAchievementButtons;
    [SerializeField]
    private AchievementPanelData[] _amazonCompletionAchievementButtons;
    [SerializeField]
    private AchievementPanelData[] _zombieCompletionAchievementButtons;
    [SerializeField]
    private AchievementPanelData[] _goldMedalsWonAchievementButtons;
    [SerializeField]
    private AchievementPanelData[] _specialAchievementButtons;

    /// <summary>
    /// OK and Cancel share one handler that only hides the popup; Confirm clears the achievement
    /// data.
    /// </summary>
    [Header("Other Buttons")]
    [SerializeField]
    private Button _backButton;
    [SerializeField]
    private Button _displayDeletePopupButton;
	[SerializeField]
	private Button _okButton;
	[SerializeField]
	private Button _cancelDeleteProfilesButton;
	[SerializeField]
	private Button _confirmDeleteProfilesButton;

    [Header("Description Popup")]
    public Animator popupAnim;
    public Text popupTitleText;
    public Text popupBodyText;
    
    [Header("Toggling Achievements To Trophies")]
    [SerializeField]
    private Button _toggleTrophyButton;
    [SerializeField]
    private GameObject _achievementBackgroundGO;
    [SerializeField]
    private GameObject _trophyGroupGO;
    /// <summary>
    /// Turned about its Y axis by touch drags in Update and reset to identity whenever a trophy
    /// button is pressed.
    /// </summary>
    [SerializeField]
    private Transform _rotationPoint;
    /// <summary>
    /// A button's position in _totemButtons or _rescuedKidButtons is its totem or kid index: it
    /// picks the achievement, the label and the model, and it must match the index the button's
    /// click passes in.
    /// </summary>
    [SerializeField]
    private Button[] _totemButtons;
    [SerializeField]
    private Button[] _rescuedKidButtons;
    
    /// <summary>
    /// True while the achievement list is showing, meaning the next toggle goes to the trophy room.
    /// </summary>
    private bool switchToTrophies = true;

    private AchievementManager achievementManager;
    /// <summary>
    /// Same array as achievementManager.achievements, taken in InitializeAchievementButtons and
    /// released in OnDestroy.
    /// </summary>
    private AchievementData[] achievementData;

    /// <summary>
    /// Parallel to the totem and kid buttons: each slot holds the achievement index and whether it
    /// was unlocked when InitializeTrophyButtons last ran; clicks read these cached flags, not the
    /// manager.
    /// </summary>
    private int[] _totemAchievementIndex;
    private bool[] _hasTotemBeenCollected;
    private int[] _kidAchievementIndex;
    private bool[] _hasKidBeenRescued;

    private Vector3 previousMousePos = new Vector3();
    private Vector3 currentMousePos = new Vector3();
    #endregion

    #region Prefab GameObjects
    /// <summary>
    /// Also supplies the totem labels through GetTotemString.
    /// </summary>
    [SerializeField]
    private SetCollectable _totemPlaceholder;
    [SerializeField]
    private RunnerGetDressed _rescuedKidPlaceholder;
    #endregion
	
	#region Unity Functions

	/// <summary>
	/// Order matters: language strings are set up before any popup text is read, the manager is
	/// fetched before anything uses it, and lifetime counters are copied before the panels that
	/// read them are built.
	/// </summary>
	void Start ()
	{
        languageText.SetUpLanguage();
        
        _backButton.onClick.AddListener(OnClickBackButton);
        _displayDeletePopupButton.onClick.AddListener(ShowDeleteAchievementsConfirmationPopup);
        // OK shares the cancel handler; both only close the popup.
        _okButton.onClick.AddListener(OnClickCancelDeleteAchievementsButton);
        _cancelDeleteProfilesButton.onClick.AddListener(OnClickCancelDeleteAchievementsButton);
        _confirmDeleteProfilesButton.onClick.AddListener(OnClickConfirmDeleteAchievementsButton);

        this.achievementManager = achievementsScript.achievementManager;

        UpdateLifetimeAchievements();
		InitializeAchievementButtons();
        InitializeTrophyButtons();
    }

    /// <summary>
    /// Copies each lifetime counter into its tier entries. Entry 10 feeds steps 0 to 9, entry 18
    /// feeds jumps 11 to 17, and entry 40 feeds zombie bashes 34 to 39. If the achievement array is
    /// reordered, these indices must change with it.
    /// </summary>
    void UpdateLifetimeAchievements()
    {
        // Entry 10 is read, not written; the same total goes into every tier, so 5000 steps puts
        // 5000 into entries 0 through 9 alike.
        int totalSteps = achievementManager.achievements[10].achievementValue;
        achievementManager.achievements[0].SetAchievementValue(totalSteps);
        achievementManager.achievements[1].SetAchievementValue(totalSteps);
        achievementManager.achievements[2].SetAchievementValue(totalSteps);
        achievementManager.achievements[3].SetAchievementValue(totalSteps);
        achievementManager.achievements[4].SetAchievementValue(totalSteps);
        achievementManager.achievements[5].SetAchievementValue(totalSteps);
        achievementManager.achievements[6].SetAchievementValue(totalSteps);
        achievementManager.achievements[7].SetAchievementValue(totalSteps);
        achievementManager.achievements[8].SetAchievementValue(totalSteps);
        achievementManager.achievements[9].SetAchievementValue(totalSteps);

        // Entry 10, the steps total, sits between the two ranges and is left untouched by both
        // copies.
        int totalJumps = achievementManager.achievements[18].achievementValue;
        achievementManager.achievements[11].SetAchievementValue(totalJumps);
        achievementManager.achievements[12].SetAchievementValue(totalJumps);
        achievementManager.achievements[13].SetAchievementValue(totalJumps);
        achievementManager.achievements[14].SetAchievementValue(totalJumps);
        achievementManager.achievements[15].SetAchievementValue(totalJumps);
        achievementManager.achievements[16].SetAchievementValue(totalJumps);
        achievementManager.achievements[17].SetAchievementValue(totalJumps);

		int totalZombiesBashed = achievementManager.achievements[40].achievementValue;
		achievementManager.achievements[34].SetAchievementValue(totalZombiesBashed);
		achievementManager.achievements[35].SetAchievementValue(totalZombiesBashed);
		achievementManager.achievements[36].SetAchievementValue(totalZombiesBashed);
		achievementManager.achievements[37].SetAchievementValue(totalZombiesBashed);
		achievementManager.achievements[38].SetAchievementValue(totalZombiesBashed);
		achievementManager.achievements[39].SetAchievementValue(totalZombiesBashed);
    }
    
    /// <summary>
    /// Walks the whole achievement array once, keeping a running slot counter per type; for
    /// example, if entries 0 and 1 are STEPS and entry 11 is JUMPS, they take steps panels 0 and 1
    /// and jumps panel 0.
    /// </summary>
    void InitializeAchievementButtons()
	{
        achievementData = achievementManager.achievements;
        int l_StepIndex = 0, l_JumpIndex = 0, l_SlideIndex = 0, l_CoinIndex = 0, l_CoinsSpentIndex = 0, l_MightyRunIndex = 0,
            l_ZombiesBashedIndex = 0, l_EscapesIndex = 0, l_LevelsCompletedIndex = 0, l_AmazonCompletionIndex = 0, l_ZombieCompletionIndex = 0,
            l_GoldMedalsWonIndex = 0, l_SpecialIndex = 0;

        bool hasSteps = false, hasJumps = false, hasSlides = false, hasCoins = false, hasCoinsSpent = false, hasMightyRuns = false,
            hasZombiesBashed = false, hasEscapes = false, hasLevelsCompleted = false, hasAmazonCompletion = false, hasZombieCompletion = false,
            hasGoldMedalsWon = false, hasSpecialAchievement = false;

        for(int i = 0; i < achievementData.Length; ++i)
        {
            // A type with no case gets no panel here; the RESCUED_KIDS and TOTEMS cases are listed
            // but do nothing.
            switch(achievementData[i].achievementTypeID)
            {
                case (int)ACHIEVEMENT_TYPE.STEPS:
                    hasSteps = true;
                    _stepsList.gameObject.SetActive(true);
                    // The post-increment gives this achievement the current slot and advances the
                    // counter for the next one of its type.
                    InitializeButton(_stepsAchievementButtons[l_StepIndex++], i);
                    break;

                case (int)ACHIEVEMENT_TYPE.JUMPS:
                    hasJumps = true;
                    _jumpsList.gameObject.SetActive(true);
                    InitializeButton(_jumpsAchievementButtons[l_JumpIndex++], i);
                    break;

                case (int)ACHIEVEMENT_TYPE.SLIDES:
                    hasSlides = true;
                    _slidesList.gameObject.SetActive(true);
                    InitializeButton(_slidesAchievementButtons[l_SlideIndex++], i);
                    break;

                case (int)ACHIEVEMENT_TYPE.COINS:
                    hasCoins = true;
                    _coinsList.gameObject.SetActive(true);
                    InitializeButton(_coinsAchievementButtons[l_CoinIndex++], i);
                    break;

                case (int)ACHIEVEMENT_TYPE.COINS_SPENT:
                    hasCoinsSpent = true;
                    _coinsSpentList.gameObject.SetActive(true);
                    InitializeButton(_coinsSpentAchievementButtons[l_CoinsSpentIndex++], i);
                    break;

                case (int)ACHIEVEMENT_TYPE.MIGHTY_RUNS:
                    hasMightyRuns = true;
                    _mightyRunsList.gameObject.SetActive(true);
                    InitializeButton(_mightyRunsAchievementButtons[l_MightyRunIndex++], i);
                    break;

                case (int)ACHIEVEMENT_TYPE.ZOMBIES_BASHED:
                    hasZombiesBashed = true;
                    _zombiesBashedList.gameObject.SetActive(true);
                    InitializeButton(_zombiesBashedAchievementButtons[l_ZombiesBashedIndex++], i);
                    break;

                case (int)ACHIEVEMENT_TYPE.ESCAPES:
                    hasEscapes = true;
                    _escapesList.gameObject.SetActive(true);
                    InitializeButton(_escapesAchievementButtons[l_EscapesIndex++], i);
                    break;

                case (int)ACHIEVEMENT_TYPE.LEVELS_COMPLETED:
                    hasLevelsCompleted = true;
                    _levelsCompletedList.gameObject.SetActive(true);
                    InitializeButton(_levelsCompletedAchievementButtons[l_LevelsCompletedIndex++], i);
                    break;

                case (int)ACHIEVEMENT_TYPE.AMAZON_COMPLETION:
                    hasAmazonCompletion = true;
                    _amazonCompletionList.gameObject.SetActive(true);
                    InitializeButton(_amazonCompletionAchievementButtons[l_AmazonCompletionIndex++], i);
                    break;

                case (int)ACHIEVEMENT_TYPE.ZOMBIE_COMPLETION:
                    hasZombieCompletion = true;
                    _zombieCompletionList.gameObject.SetActive(true);
                    InitializeButton(_zombieCompletionAchievementButtons[l_ZombieCompletionIndex++], i);
                    break;

                case (int)ACHIEVEMENT_TYPE.GOLD_MEDALS_WON:
                    hasGoldMedalsWon = true;
                    _goldMedalsWonList.gameObject.SetActive(true);
                    InitializeButton(_goldMedalsWonAchievementButtons[l_GoldMedalsWonIndex++], i);
                    break;

                case (int)ACHIEVEMENT_TYPE.SPECIAL:
                    hasSpecialAchievement = true;
                    _specialList.gameObject.SetActive(true);
                    InitializeButton(_specialAchievementButtons[l_SpecialIndex++], i);
                    break;

				case (int)ACHIEVEMENT_TYPE.RESCUED_KIDS:
				break;

				case (int)ACHIEVEMENT_TYPE.TOTEMS:
				break;
            }
        }

        // Headers are turned on after the loop from the flags; none is turned off here, so a
        // header stays as it was when its type is absent.
        if(hasSteps)
            _stepsHeaderGO.gameObject.SetActive(true);
        if(hasJumps)
            _jumpsHeaderGO.gameObject.SetActive(true);
        if(hasSlides)
            _slidesHeaderGO.gameObject.SetActive(true);
        if(hasCoins)
            _coinsHeaderGO.gameObject.SetActive(true);
        if(hasCoinsSpent)
            _coinsSpentHeaderGO.gameObject.SetActive(true);
        if(hasMightyRuns)
            _mightyRunsHeaderGO.gameObject.SetActive(true);
        if(hasZombiesBashed)
            _zombiesBashedHeaderGO.gameObject.SetActive(true);
        if(hasEscapes)
            _escapesHeaderGO.gameObject.SetActive(true);
        if(hasLevelsCompleted)
            _levelsCompletedHeaderGO.gameObject.SetActive(true);
        if(hasAmazonCompletion)
            _amazonCompletionHeaderGO.gameObject.SetActive(true);
        if(hasZombieCompletion)
            _zombieCompletionHeaderGO.gameObject.SetActive(true);
        if(hasGoldMedalsWon)
            _goldMedalsWonHeaderGO.gameObject.SetActive(true);
        if(hasSpecialAchievement)
            _specialHeaderGO.gameObject.SetActive(true);
	}
    
    /// <summary>
    /// The four arrays are reallocated on every call, so running it again after a delete refreshes
    /// every cached index and unlock flag.
    /// </summary>
    void InitializeTrophyButtons()
    {
        _hasTotemBeenCollected = new bool[_totemButtons.Length];
        _totemAchievementIndex = new int[_totemButtons.Length];
        _hasKidBeenRescued = new bool[_rescuedKidButtons.Length];
        _kidAchievementIndex = new int[_rescuedKidButtons.Length];
        for(int i = 0; i < _totemButtons.Length; ++i)
        {
            // The manager maps totem position i to an achievement index, which must be in range
            // for the achievement array.
            _totemAchievementIndex[i] = achievementManager.GetCollectedTotemAchievementIndex(i);
            _hasTotemBeenCollected[i] = achievementManager.achievements[_totemAchievementIndex[i]].IsAchievementUnlocked();
            
            // Only locked buttons are recoloured; unlocked ones keep their current colour, which
            // this method does not reset.
            _totemButtons[i].GetComponent<UguiActions>().textStrings[0].text = _totemPlaceholder.GetTotemString(i);
            if(!_hasTotemBeenCollected[i])
            {
                _totemButtons[i].GetComponent<Image>().color = Color.red;
            }
        }
        for(int i = 0; i < _rescuedKidButtons.Length; ++i)
        {
            // Same mapping for kids, through GetRescuedKidAchievementIndex, with labels from the
            // premade character names.
            _kidAchievementIndex[i] = achievementManager.GetRescuedKidAchievementIndex(i);
            _hasKidBeenRescued[i] = achievementManager.achievements[_kidAchievementIndex[i]].IsAchievementUnlocked();

            _rescuedKidButtons[i].GetComponent<UguiActions>().textStrings[0].text = RunnerGetDressed.GetPremadeCharacterName(i);
            if(!_hasKidBeenRescued[i])
            {
                _rescuedKidButtons[i].GetComponent<Image>().color = Color.red;
            }
        }
    }

    /// <summary>
    /// Activates the panel, then passes it the manager, the language text and the achievement index
    /// to fill itself from.
    /// </summary>
    void InitializeButton(AchievementPanelData argButton, int argAchievementIndex)
    {
        argButton.gameObject.SetActive(true);
        argButton.Initialize(achievementManager, languageText, argAchievementIndex);
    }

    /// <summary>
    /// Touches over UI elements are ignored, so scrolling or pressing buttons does not spin the
    /// model; the first touch's horizontal delta in pixels becomes degrees about Y, so a 30-pixel
    /// drag turns it 30 degrees.
    /// </summary>
    void Update()
    {
        if(Input.touchCount > 0 && !EventSystem.current.IsPointerOverGameObject())
        {
            _rotationPoint.Rotate(0f, Input.GetTouch(0).deltaPosition.x, 0f);
        }

        // Escape, which Unity also reports for the Android back button, behaves like pressing
        // Back.
        if(Input.GetKeyDown(KeyCode.Escape))
        {
            OnClickBackButton();
        }
    }
	
	/// <summary>
	/// Writes pending PlayerPrefs to disk when the app is paused, since a paused mobile app can be
	/// closed without a normal quit.
	/// </summary>
	void OnApplicationPause(bool pauseStatus)
	{
		if(pauseStatus == true)
		{
			PlayerPrefs.Save();
		}
	}
    #endregion
    
    #region ButtonFunctions
    /// <summary>
    /// Both placeholders are hidden first, so no model lingers across views. The button's label and
    /// sprite name the view being switched to: going to trophies shows "TROPHIES" and sprite 1, and
    /// going back shows "ACHIEVEMENTS" and sprite 0.
    /// </summary>
    public void ToggleTrophyScreen()
    {
        sFX.ButtonClick();
        _toggleTrophyButton.GetComponent<UguiActions>().Pulse();
        ToggleTotemPlaceholder(false);

        if(switchToTrophies)
        {
            switchToTrophies = false;
            // The achievement scroller and its background are hidden together while the trophy
            // group is shown, and the reverse happens on the way back.
            _achievementScroller.gameObject.SetActive(false);
            _achievementBackgroundGO.SetActive(false);
            _toggleTrophyButton.GetComponent<UguiActions>().textStrings[0].text = "TROPHIES";
            _toggleTrophyButton.image.sprite = _toggleTrophyButton.GetComponent<UguiActions>().sprites[1];
            _trophyGroupGO.SetActive(true);
        }
        else
        {
            switchToTrophies = true;
            _achievementScroller.gameObject.SetActive(true);
            _achievementBackgroundGO.SetActive(true);
            _toggleTrophyButton.GetComponent<UguiActions>().textStrings[0].text = "ACHIEVEMENTS";
            _toggleTrophyButton.image.sprite = _toggleTrophyButton.GetComponent<UguiActions>().sprites[0];
            _trophyGroupGO.SetActive(false);
        }
    }

    /// <summary>
    /// The rotation is reset before a model is shown, so each selection starts unrotated. A
    /// collected totem shows its model; otherwise the placeholder is hidden and a hint popup opens.
    /// The check uses the flag cached by InitializeTrophyButtons.
    /// </summary>
    public void OnClickTotemButton(int argTotemIndex)
    {
        sFX.ButtonClick();
        _totemButtons[argTotemIndex].GetComponent<UguiActions>().Pulse();
        _rotationPoint.localRotation = Quaternion.identity;
        if(_hasTotemBeenCollected[argTotemIndex])
        {
            ToggleTotemPlaceholder(true);
            // SetItemVisible selects the model for this totem index on the placeholder.
            _totemPlaceholder.SetItemVisible(argTotemIndex);
        }
        else
        {
            ToggleTotemPlaceholder(false);
            ShowCollectedTotemPopup(argTotemIndex);
        }
    }

    /// <summary>
    /// Keeps the two placeholders exclusive: the kid model is hidden whatever the argument.
    /// </summary>
    void ToggleTotemPlaceholder(bool argTotemIsActive)
    {
        _totemPlaceholder.gameObject.SetActive(argTotemIsActive);
        _rescuedKidPlaceholder.gameObject.SetActive(false);
    }

    /// <summary>
    /// Mirrors OnClickTotemButton for kids: a rescued kid is shown dressed as its premade
    /// character, and otherwise a hint popup opens.
    /// </summary>
    public void OnClickRescuedKidButton(int argCharacterIndex)
    {
        sFX.ButtonClick();
        _rescuedKidButtons[argCharacterIndex].GetComponent<UguiActions>().Pulse();
        _rotationPoint.localRotation = Quaternion.identity;
		if(_hasKidBeenRescued[argCharacterIndex])
        {
            ToggleRescuedKidPlaceholder(true);
            _rescuedKidPlaceholder.DressUpPremadeCharacter(argCharacterIndex, false);
        }
        else
        {
            ToggleRescuedKidPlaceholder(false);
            ShowRescuedKidPopup(argCharacterIndex);
        }
    }

    /// <summary>
    /// Mirror of ToggleTotemPlaceholder: the totem model is always hidden.
    /// </summary>
    void ToggleRescuedKidPlaceholder(bool argRescuedKidIsActive)
    {
        _rescuedKidPlaceholder.gameObject.SetActive(argRescuedKidIsActive);
        _totemPlaceholder.gameObject.SetActive(false);
    }

    /// <summary>
    /// Also reached from Escape in Update, so the keyboard path plays the same sound and pulse.
    /// </summary>
    void OnClickBackButton()
    {
        sFX.ButtonExit();
        _backButton.GetComponent<UguiActions>().Pulse();

        achievementsScript.GoBackToLockerRoom();
    }

	/// <summary>
	/// Shows only OK. Below the unlock value, the body is achievementScreenText[2] formatted with
	/// the current value and the target as arguments 0 and 1, so 120 of 500 passes 120 and 500.
	/// </summary>
	public void ShowDescriptionPopup(int argAchievementIndex)
	{
        _okButton.gameObject.SetActive(true);
		_cancelDeleteProfilesButton.gameObject.SetActive(false);
		_confirmDeleteProfilesButton.gameObject.SetActive(false);
        
        // The index must be valid for achievementManager.achievements, or the lookup throws.
        AchievementData l_achievement = achievementManager.achievements[argAchievementIndex];
        popupTitleText.text = l_achievement.achievementTitle;

        // Meeting the target exactly counts as reached, since the comparison is >=.
        if(l_achievement.achievementValue >= l_achievement.unlockConditionValue)
            popupBodyText.text = l_achievement.achievementDescription;
        else
            popupBodyText.text = string.Format(languageText.achievementScreenText[2], l_achievement.achievementValue, l_achievement.unlockConditionValue);

        // Every popup opener fires Normal on all three buttons' animators, hidden ones included,
        // before showing the popup.
        _okButton.GetComponent<Animator>().SetTrigger("Normal");
        _cancelDeleteProfilesButton.GetComponent<Animator>().SetTrigger("Normal");
        _confirmDeleteProfilesButton.GetComponent<Animator>().SetTrigger("Normal");
		popupAnim.SetTrigger("Show");	
	}

    /// <summary>
    /// Built from the kid's premade name in fixed English text rather than from languageText.
    /// </summary>
    public void ShowRescuedKidPopup(int argRescuedKidIndex)
    {
        _okButton.gameObject.SetActive(true);
        _cancelDeleteProfilesButton.gameObject.SetActive(false);
        _confirmDeleteProfilesButton.gameObject.SetActive(false);

        string l_characterName = RunnerGetDressed.GetPremadeCharacterName(argRescuedKidIndex);
        // For a name N, the title reads "GO FIND N!" and the body "YOU HAVE NOT YET RESCUED N."
        popupTitleText.text = "GO FIND " + l_characterName + "!";
        popupBodyText.text = "YOU HAVE NOT YET RESCUED " + l_characterName + ".";

        _okButton.GetComponent<Animator>().SetTrigger("Normal");
        _cancelDeleteProfilesButton.GetComponent<Animator>().SetTrigger("Normal");
        _confirmDeleteProfilesButton.GetComponent<Animator>().SetTrigger("Normal");
        popupAnim.SetTrigger("Show");
    }

    /// <summary>
    /// Title and body are fixed English text, not taken from languageText.
    /// </summary>
    public void ShowCollectedTotemPopup(int argCollectedTotemIndex)
    {
        _okButton.gameObject.SetActive(true);
        _cancelDeleteProfilesButton.gameObject.SetActive(false);
        _confirmDeleteProfilesButton.gameObject.SetActive(false);
        
        popupTitleText.text = "GO FIND THE TREASURE!";
        popupBodyText.text = "YOU HAVE NOT YET COLLECTED THIS TREASURE IN AMAZON ADVENTURE'S STORY MODE.";

        _okButton.GetComponent<Animator>().SetTrigger("Normal");
        _cancelDeleteProfilesButton.GetComponent<Animator>().SetTrigger("Normal");
        _confirmDeleteProfilesButton.GetComponent<Animator>().SetTrigger("Normal");
        popupAnim.SetTrigger("Show");
    }

	/// <summary>
	/// Swaps the popup to Cancel and Confirm only, with title and body from
	/// achievementScreenText[0] and [1].
	/// </summary>
	void ShowDeleteAchievementsConfirmationPopup()
	{
        // Hiding OK matters because the other openers turn it back on; each opener sets all three
        // visibilities itself.
        _okButton.gameObject.SetActive(false);
        _cancelDeleteProfilesButton.gameObject.SetActive(true);
        _confirmDeleteProfilesButton.gameObject.SetActive(true);

        sFX.ButtonClick();
        _displayDeletePopupButton.GetComponent<UguiActions>().Pulse();
		popupTitleText.text = languageText.achievementScreenText[0];
		popupBodyText.text = languageText.achievementScreenText[1];

        _okButton.GetComponent<Animator>().SetTrigger("Normal");
        _cancelDeleteProfilesButton.GetComponent<Animator>().SetTrigger("Normal");
        _confirmDeleteProfilesButton.GetComponent<Animator>().SetTrigger("Normal");
		popupAnim.SetTrigger("Show");
	}

	/// <summary>
	/// Shared by OK and Cancel, so both buttons pulse whichever was pressed; the popup closes
	/// without touching any data.
	/// </summary>
	void OnClickCancelDeleteAchievementsButton()
	{
        _okButton.GetComponent<UguiActions>().Pulse();
        _cancelDeleteProfilesButton.GetComponent<UguiActions>().Pulse();
		sFX.ButtonClick();

		popupAnim.SetTrigger("Hide");
	}

	/// <summary>
	/// Wired in Start to the Confirm button of the delete popup; the popup hides only after both
	/// views are rebuilt.
	/// </summary>
	void OnClickConfirmDeleteAchievementsButton()
	{
        _confirmDeleteProfilesButton.GetComponent<UguiActions>().Pulse();
		sFX.ButtonClick();
		// After the data is deleted, the buttons and the trophy room are re-initialized so they
		// reflect the cleared values.
		achievementManager.DeleteAchievementData();
        InitializeAchievementButtons();
        InitializeTrophyButtons();

		popupAnim.SetTrigger("Hide");
	}
    
    /// <summary>
    /// Nulls every panel slot, then each of the 13 arrays, plus achievementData, dropping this
    /// component's references; the panels themselves are not destroyed here. Unity assigns
    /// serialized arrays, so their Length is readable.
    /// </summary>
    void OnDestroy()
    {
        for(int i = 0; i < _stepsAchievementButtons.Length; ++i)
            _stepsAchievementButtons[i] = null;
        _stepsAchievementButtons = null;

        for(int i = 0; i < _jumpsAchievementButtons.Length; ++i)
            _jumpsAchievementButtons[i] = null;
        _jumpsAchievementButtons = null;

        for(int i = 0; i < _slidesAchievementButtons.Length; ++i)
            _slidesAchievementButtons[i] = null;
        _slidesAchievementButtons = null;

        for(int i = 0; i < _coinsAchievementButtons.Length; ++i)
            _coinsAchievementButtons[i] = null;
        _coinsAchievementButtons = null;

        for(int i = 0; i < _coinsSpentAchievementButtons.Length; ++i)
            _coinsSpentAchievementButtons[i] = null;
        _coinsSpentAchievementButtons = null;

        for(int i = 0; i < _mightyRunsAchievementButtons.Length; ++i)
            _mightyRunsAchievementButtons[i] = null;
        _mightyRunsAchievementButtons = null;

        for(int i = 0; i < _zombiesBashedAchievementButtons.Length; ++i)
            _zombiesBashedAchievementButtons[i] = null;
        _zombiesBashedAchievementButtons = null;

        for(int i = 0; i < _escapesAchievementButtons.Length; ++i)
            _escapesAchievementButtons[i] = null;
        _escapesAchievementButtons = null;

        for(int i = 0; i < _levelsCompletedAchievementButtons.Length; ++i)
            _levelsCompletedAchievementButtons[i] = null;
        _levelsCompletedAchievementButtons = null;

        for(int i = 0; i < _amazonCompletionAchievementButtons.Length; ++i)
            _amazonCompletionAchievementButtons[i] = null;
        _amazonCompletionAchievementButtons = null;

        for(int i = 0; i < _zombieCompletionAchievementButtons.Length; ++i)
            _zombieCompletionAchievementButtons[i] = null;
        _zombieCompletionAchievementButtons = null;

        for(int i = 0; i < _goldMedalsWonAchievementButtons.Length; ++i)
            _goldMedalsWonAchievementButtons[i] = null;
        _goldMedalsWonAchievementButtons = null;

        for(int i = 0; i < _specialAchievementButtons.Length; ++i)
            _specialAchievementButtons[i] = null;
        _specialAchievementButtons = null;

        // Only this component's reference is cleared; the manager keeps its own reference to the
        // array.
        achievementData = null;
    }
    #endregion
}
