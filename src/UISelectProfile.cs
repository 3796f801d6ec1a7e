/*
 * Runs the profile selection screen. Start wires up the settings and playmat buttons and restores
 * the playmat toggle from PlayerPrefs. Each click handler plays a sound, then acts only while
 * selectProfile.fadeOut is 0: it pulses the pressed button, centers on a profile where relevant,
 * writes choices to PlayerPrefs, and asks selectProfile.loadPrefab to load the next scene. Setting
 * fadeOut to 1 before loading makes later clicks and Escape presses skip their work, so only one
 * load starts.
 */
using UnityEngine;
using UnityEngine.UI;

public class UISelectProfile : MonoBehaviour
{
    public SelectProfile selectProfile;
    public SFXManager sFX;

    [Header("Use Playmat Button")]
    [SerializeField] private UguiActions _usePlayMatBtn;
    /// <summary>
    /// Cached copy of the stored "useMat" preference, where 1 means the playmat button is selected
    /// and 0 means it is not.
    /// </summary>
    private int useMat;

    [Header("Settings Button")]
    [SerializeField] private Button _settingsButton;

    [Header("Profile Buttons")]
    [SerializeField] private Button[] _profileButtons;

    private void Start()
    {
        Initialize();
    }

    private void Initialize()
    {
        _settingsButton.onClick.AddListener(OnSettingsClicked);
        _usePlayMatBtn.GetComponent<Button>().onClick.AddListener(TogglePlayMatButton);
        SetupMatButton();
    }

    private void SetupMatButton()
    {
        // An unset key reads as 0, so the button starts unselected; any stored value other than 0
        // or 1 leaves the button in its scene state.
        useMat = PlayerPrefs.GetInt("useMat");
        if (useMat == 0)
            _usePlayMatBtn.SelectButton(false);
        else if (useMat == 1)
            _usePlayMatBtn.SelectButton(true);
    }

    private void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            OnSettingsClicked();
        }
    }

    private void TogglePlayMatButton()
    {
        _usePlayMatBtn.ToggleButton();
        _usePlayMatBtn.Pulse(0.0F);
        sFX.ButtonClick();
        // The toggle runs first, so isSelected already holds the new state when it is saved as 1
        // or 0.
        if (_usePlayMatBtn.isSelected)
            PlayerPrefs.SetInt("useMat", 1);
        else
            PlayerPrefs.SetInt("useMat", 0);
    }

    public void OnNewButtonClicked()
    {
        sFX.ButtonExit();
        if (selectProfile.fadeOut == 0)
        {
            // The profile count is used as the zero-based index of the new slot, one past the last
            // profile; with 3 profiles it centers on index 3.
            int numProfiles = PlayerPrefs.GetInt("numProfiles");
            selectProfile.CenterOnProfile(numProfiles);
            // The "newProfile" key is set to 1 here and to 0 in OnProfileClicked, which records
            // which path started the load.
            PlayerPrefs.SetInt("newProfile", 1);

            // For a new profile, the last button in _profileButtons is the one pulsed.
            BlindScaleProfile blindScaleProfile = _profileButtons[_profileButtons.Length - 1].gameObject.GetComponent<BlindScaleProfile>();
            blindScaleProfile.Pulse();
            string sceneToLoad = "Locker Room";
            selectProfile.fadeOut = 1;
            print("New Profile=>LOAD SCENE: sceneToLoad = " + sceneToLoad);
            selectProfile.loadPrefab.DisplayLoading(sceneToLoad, 4);
        }
    }

    /// <summary>
    /// profileID is one-based and is shifted to zero-based for centering and for _profileButtons,
    /// so profile 1 uses element 0.
    /// </summary>
    public void OnProfileClicked(int profileID = 1)
    {
        sFX.ButtonExit();
        if (selectProfile.fadeOut == 0)
        {
            selectProfile.CenterOnProfile(profileID - 1);
            PlayerPrefs.SetInt("newProfile", 0);

            _profileButtons[profileID - 1].transform.GetComponent<BlindScaleProfile>().Pulse();
            
            PlayerProfiles.SetCurrentPlayer(profileID);

            selectProfile.sceneToLoad = "Locker Room";

            selectProfile.fadeOut = 1;
            print("Profile #" + profileID + "=>LOAD SCENE: sceneToLoad = " + selectProfile.sceneToLoad);
            selectProfile.loadPrefab.DisplayLoading(selectProfile.sceneToLoad, 4);
        }
    }

    public void OnSettingsClicked()
    {
        sFX.ButtonExit();
        if (selectProfile.fadeOut == 0)
        {
            _settingsButton.GetComponent<BlindScaleProfile>().Pulse();
            selectProfile.sceneToLoad = "Settings";

            selectProfile.fadeOut = 1;
            print("SettingsButton=>LOAD SCENE: sceneToLoad = " + selectProfile.sceneToLoad);
            selectProfile.loadPrefab.DisplayLoading(selectProfile.sceneToLoad, 4);
        }
    }
}
