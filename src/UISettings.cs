/*
 * Runs the settings screen. Start localizes the header, shows the debug, demo and tutorial flags
 * from PlayerPrefs as labels, loads the saved volumes into the sliders and builds the version
 * text. Slider changes take effect at once on the live sound effect source and the menu music, but
 * they are written to PlayerProfiles only on the back and tutorial exits. One popup, shown and
 * hidden with deletionPopupAnim triggers, serves the delete confirmation, the no-profiles notice
 * and the manual path notice. Its buttons get listeners each time it opens and lose them through
 * RemoveClickListeners when it closes.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

public class UISettings : MonoBehaviour
{
    public WorldTileMap worldMap;
    public LanguageText languageText;
    public SettingsScript settingsScript;
    public Button[] settingsButtons;

    private MenuMusic musicSource;

    /// <summary>
    /// Level ranges used by ClearAllLevels and UnlockAllLevels: levels 1 to 5, levels 6 to 16, and
    /// zombie courses running on to 21 through the bonus levels.
    /// </summary>
    private const int NUM_LEVELS_ALREADY_UNLOCKED = 5;
    private const int NUM_LEVELS = 16;
    private const int NUM_BONUS_ZOMBIE_LEVELS = 5;

    /// <summary>
    /// Base file name for the manual copy written to Application.persistentDataPath.
    /// </summary>
    private const string namePDF = "Manual";

    [Header("Text")]
    public Text headerText;
    public Text popupMessage;
    [Header("Delete Profiles Popup")]
    public Button confirmDeleteProfilesButton;
    public Button cancelDeleteProfilesButton;
    public Button okButton;
    public Animator deletionPopupAnim;
    [Header("Buttons")]
    public Slider sfxSlider;
    /// <summary>
    /// Holds the live slider value; it reaches PlayerProfiles only when a saving exit runs.
    /// </summary>
    private float sfxVolume;
    public Slider musicSlider;
    private float musicVolume;
    public Button instructionManualButton;
    public Button replayTutorialButton;
    public Button deleteProfilesButton;
    public Button backButton;
    public Button debugScreenToggleButton;
    public GameObject settingsParentGO;
    public GameObject oldSettingsParentGO;
    /// <summary>
    /// When true, the next toggle shows the old settings panel; the flag flips after every toggle.
    /// </summary>
    private bool showOldSettings = true;

    [Header("Previous UI Buttons")]
    public Button unlockAllLevelsButton;
    public Button clearAllLevelsButton;
    public Button debugButton, demoButton, toggleFtueButton;
    public Button oldTutorialButton, oldDeleteProfilesButton;
    public Text debugText, demoText, ftueText;

    [Header("Legalese Group")]
    public Text developmentText;
    private string productName = "Mighty Runner™";
    private string versionNumber = "Version ";
    private string developmentInfo = "Developed and Published by\nWELLAVAN Pacific, Inc.";

    private void Start()
    {
        languageText.SetUpLanguage();
        // The panel toggle button is hidden whenever the old settings panel is already active at
        // start.
        if (oldSettingsParentGO.activeInHierarchy == true)
            debugScreenToggleButton.gameObject.SetActive(false);

        headerText.text = languageText.gameButtonMsgText[36];
        // Unset keys read as 0, so debug and demo start labelled OFF and the tutorial ON; stored
        // values other than 0 or 1 leave the label text unchanged.
        int debugOn = PlayerPrefs.GetInt("debugOn");
        if (debugOn == 0)
            debugText.text = "DEBUG OFF";
        else if (debugOn == 1)
            debugText.text = "DEBUG ON";

        int demoOn = PlayerPrefs.GetInt("demoOn");
        if (demoOn == 0)
            demoText.text = "DEMO OFF";
        else if (demoOn == 1)
            demoText.text = "DEMO ON";

        int ftueOff = PlayerPrefs.GetInt("ftueOff");
        if (ftueOff == 0)
            ftueText.text = "FTUE ON";
        else if (ftueOff == 1)
            ftueText.text = "FTUE OFF";

        sfxVolume = PlayerProfiles.GetSfxVolume();
        sfxSlider.value = sfxVolume;
        musicVolume = PlayerProfiles.GetMusicVolume();
        musicSlider.value = musicVolume;

        // The lambdas ignore the value passed in and let the handlers read the sliders directly.
        sfxSlider.onValueChanged.AddListener((a) => { OnSfxVolumeChange(); });
        musicSlider.onValueChanged.AddListener((a) => { OnMusicVolumeChange(); });

        // This lookup can find no MenuMusic, which is why OnMusicVolumeChange checks for null.
        musicSource = GameObject.FindObjectOfType<MenuMusic>();

        developmentText.text = productName + "\n"
            + versionNumber + Application.version + "\n\n"
            + developmentInfo;
    }

    public void OnClickBackButton()
    {
        backButton.GetComponent<BlindScaleProfile>().Pulse();

        settingsScript.sFX.ButtonExit();

        // Volumes are written only here and in the two tutorial handlers, so these exits are what
        // store the slider changes.
        PlayerProfiles.SetMusicVolume(musicVolume);
        PlayerProfiles.SetSfxVolume(sfxVolume);
        settingsScript.SelectProfile();
    }

    private void OnSfxVolumeChange()
    {
        sfxVolume = sfxSlider.value;
        // Applies to the live sound effect source at once, before anything is saved.
        settingsScript.sFX.audioSourceSFX.volume = sfxVolume;
    }

    private void OnMusicVolumeChange()
    {
        musicVolume = musicSlider.value;
        if (musicSource != null)
        {
            // The music source gets the slider value both as an immediate change and as
            // maxMusicVolume.
            musicSource.SettingsVolumeChange(musicVolume);
            musicSource.maxMusicVolume = musicVolume;
        }
    }

    public void OnClickInstructionManualButton()
    {
        instructionManualButton.GetComponent<BlindScaleProfile>().Pulse();

        settingsScript.sFX.ButtonClick();

        // The manual is stored as a TextAsset under Resources and written out as a real .pdf file
        // so Application.OpenURL has a file path to open. File.WriteAllBytes overwrites any
        // earlier copy.
        var pdfContent = Resources.Load("PDFs/Manual", typeof(TextAsset)) as TextAsset;
        string path = Application.persistentDataPath + "/" + namePDF +".pdf";
        File.WriteAllBytes(path, pdfContent.bytes);

        Application.OpenURL(path);

        const int maxCharacters = 25;
        // Wraps the already opened path into 25-character lines for display only, and each line
        // starts with a newline. For example, a 60-character path gives numLines 2 by integer
        // division; floatLines 2.4 raises it to 3, and the slices start at 0, 25 and 50, with the
        // last taking the remaining 10 characters.
        if(path.Length > maxCharacters)
        { //add line break
            string newPath = string.Empty;
            int numLines = path.Length / maxCharacters;
            float floatLines = (float)path.Length / (float)maxCharacters;
            if (floatLines > numLines) { numLines++; }

            int start = 0;
            string[] slices = new string[numLines];
            for (int i = 0; i < numLines; i++)
            {
                start = i * maxCharacters;
                if (i == (numLines - 1))
                    slices[i] = path.Substring(start);
                else
                    slices[i] = path.Substring(start, maxCharacters);

                newPath += System.Environment.NewLine + slices[i];
            }
            path = newPath;
        }

        // settingsText[2] is a format string whose {0} receives the wrapped path.
        popupMessage.text = string.Format(languageText.settingsText[2], path);
        deletionPopupAnim.SetTrigger("Show");

        confirmDeleteProfilesButton.gameObject.SetActive(false);
        cancelDeleteProfilesButton.gameObject.SetActive(false);
        okButton.gameObject.SetActive(true);
        // OK closes the popup through the cancel handler, which also removes the listeners added
        // here.
        okButton.onClick.AddListener(OnClickCancelDeleteProfilesButton);
        okButton.GetComponent<Animator>().SetTrigger("Normal");
    }

    public void OnClickReplayTutorialButton()
    {
        replayTutorialButton.GetComponent<BlindScaleProfile>().Pulse();

        settingsScript.sFX.ButtonExit();

        PlayerProfiles.SetMusicVolume(musicVolume);
        PlayerProfiles.SetSfxVolume(sfxVolume);

        // With no profiles, the tutorial is not started and a notice popup with only an OK button
        // is shown instead.
        int numProfiles = PlayerPrefs.GetInt("numProfiles");
        if (numProfiles == 0)
            NoProfilesForTutorial();
        else
            settingsScript.SelectTutorial();
    }

    private void NoProfilesForTutorial()
    {
        popupMessage.text = languageText.settingsText[1];
        deletionPopupAnim.SetTrigger("Show");

        confirmDeleteProfilesButton.gameObject.SetActive(false);
        cancelDeleteProfilesButton.gameObject.SetActive(false);
        okButton.gameObject.SetActive(true);
        okButton.onClick.AddListener(OnClickCancelDeleteProfilesButton);
        okButton.GetComponent<Animator>().SetTrigger("Normal");
    }

    /// <summary>
    /// Opens the popup in confirm mode, with confirm and cancel visible and OK hidden. Listeners
    /// are attached on every opening and removed when either choice is made.
    /// </summary>
    public void OnClickDeleteProfilesButton()
    {
        popupMessage.text = languageText.settingsText[0];
        deleteProfilesButton.GetComponent<BlindScaleProfile>().Pulse();

        settingsScript.sFX.ButtonClick();

        deletionPopupAnim.SetTrigger("Show");

        confirmDeleteProfilesButton.gameObject.SetActive(true);
        cancelDeleteProfilesButton.gameObject.SetActive(true);
        okButton.gameObject.SetActive(false);
        confirmDeleteProfilesButton.onClick.AddListener(OnClickConfirmDeleteProfilesButton);
        cancelDeleteProfilesButton.onClick.AddListener(OnClickCancelDeleteProfilesButton);
        confirmDeleteProfilesButton.GetComponent<Animator>().SetTrigger("Normal");
        cancelDeleteProfilesButton.GetComponent<Animator>().SetTrigger("Normal");
    }

    public void OnClickConfirmDeleteProfilesButton()
    {

        print("DeleteProfilesButton=>DELETE PROFILES");
        confirmDeleteProfilesButton.GetComponent<BlindScaleProfile>().Pulse();

        settingsScript.sFX.ButtonClick();
        // Removing listeners before deleting leaves the popup buttons with no runtime handlers for
        // the next opening.
        RemoveClickListeners();
        settingsScript.DeleteAllProfiles();
        deletionPopupAnim.SetTrigger("Hide");
    }

    private void RemoveClickListeners()
    {
        // RemoveAllListeners clears the listeners added at runtime by the popup openers.
        okButton.onClick.RemoveAllListeners();
        confirmDeleteProfilesButton.onClick.RemoveAllListeners();
        cancelDeleteProfilesButton.onClick.RemoveAllListeners();
    }

    public void OnClickCancelDeleteProfilesButton()
    {
        // Pulses both cancel and OK, because this one handler serves whichever of them the popup
        // is showing.
        cancelDeleteProfilesButton.GetComponent<BlindScaleProfile>().Pulse();
        okButton.GetComponent<BlindScaleProfile>().Pulse();
        settingsScript.sFX.ButtonClick();
        RemoveClickListeners();
        deletionPopupAnim.SetTrigger("Hide");
    }

    public void OnClickToggleDebugMenuButton()
    {
        // Switches between the two button panels, so exactly one of them is active after each
        // call.
        if (showOldSettings)
        {
            settingsParentGO.SetActive(false);
            oldSettingsParentGO.SetActive(true);
        }
        else
        {
            settingsParentGO.SetActive(true);
            oldSettingsParentGO.SetActive(false);
        }
        showOldSettings = !showOldSettings;
    }

    //Old
    public void OnClickUnlockLevelsButton()
    {
        unlockAllLevelsButton.GetComponent<BlindScaleProfile>().Pulse();

        settingsScript.sFX.ButtonClick();
        UnlockAllLevels();
    }

    public void OnClickClearLevelsButton()
    {
        clearAllLevelsButton.GetComponent<BlindScaleProfile>().Pulse();

        settingsScript.sFX.ButtonClick();
        ClearAllLevels();
    }

    public void OnClickDebugButton()
    {
        debugButton.GetComponent<BlindScaleProfile>().Pulse();

        settingsScript.sFX.ButtonClick();
        int debugOn = PlayerPrefs.GetInt("debugOn");
        // Flips the stored flag between 0 and 1; any other stored value is left as it is and the
        // label stays unchanged.
        if (debugOn == 0)
        {
            PlayerPrefs.SetInt("debugOn", 1);
            debugText.text = "DEBUG ON";
        }
        else if (debugOn == 1)
        {
            PlayerPrefs.SetInt("debugOn", 0);
            debugText.text = "DEBUG OFF";
        }
    }

    public void OnClickOldTutorialButton()
    {
        oldTutorialButton.GetComponent<BlindScaleProfile>().Pulse();

        settingsScript.sFX.ButtonExit();


        PlayerProfiles.SetMusicVolume(musicVolume);
        PlayerProfiles.SetSfxVolume(sfxVolume);
        // Unlike OnClickReplayTutorialButton, this starts the tutorial without checking
        // numProfiles.
        settingsScript.SelectTutorial();
    }

    public void OnClickOldDeleteProfilesButton()
    {
        // Same confirm-mode popup as OnClickDeleteProfilesButton, differing only in which button
        // is pulsed.
        popupMessage.text = languageText.settingsText[0];
        oldDeleteProfilesButton.GetComponent<BlindScaleProfile>().Pulse();

        settingsScript.sFX.ButtonClick();

        deletionPopupAnim.SetTrigger("Show");

        confirmDeleteProfilesButton.gameObject.SetActive(true);
        cancelDeleteProfilesButton.gameObject.SetActive(true);
        okButton.gameObject.SetActive(false);
        confirmDeleteProfilesButton.onClick.AddListener(OnClickConfirmDeleteProfilesButton);
        cancelDeleteProfilesButton.onClick.AddListener(OnClickCancelDeleteProfilesButton);
        confirmDeleteProfilesButton.GetComponent<Animator>().SetTrigger("Normal");
        cancelDeleteProfilesButton.GetComponent<Animator>().SetTrigger("Normal");
    }

    public void OnClickDemoButton()
    {
        demoButton.GetComponent<BlindScaleProfile>().Pulse();

        settingsScript.sFX.ButtonClick();
        int demoOn = PlayerPrefs.GetInt("demoOn");
        if (demoOn == 0)
        {
            PlayerPrefs.SetInt("demoOn", 1);
            demoText.text = "DEMO ON";
        }
        else if (demoOn == 1)
        {
            PlayerPrefs.SetInt("demoOn", 0);
            demoText.text = "DEMO OFF";
        }
    }

    public void OnClickToggleTutorialButton()
    {
        toggleFtueButton.GetComponent<BlindScaleProfile>().Pulse();

        settingsScript.sFX.ButtonClick();
        // The flag is inverted, so 1 means the tutorial is off and 0 means it is on.
        int ftueOff = PlayerPrefs.GetInt("ftueOff");
        if (ftueOff == 1)
        {
            PlayerPrefs.SetInt("ftueOff", 0);
            ftueText.text = "FTUE ON";
        }
        else if (ftueOff == 0)
        {
            PlayerPrefs.SetInt("ftueOff", 1);
            ftueText.text = "FTUE OFF";
        }
    }

    //Clear all Level high scores
    private void ClearAllLevels()
    {
        // Every name is set to "--". Times are -1 for levels 1 to 5, 0 for levels 6 to 16, and -1
        // for zombie bonus levels 17 to 21. Amazon courses stop at 16, and ftueCompleted is reset
        // to 0 at the end.
        for (int i = 1; i <= NUM_LEVELS_ALREADY_UNLOCKED; ++i)
        {
            PlayerProfiles.SetBestAmazonCourseName(i, "--");
            PlayerProfiles.SetBestAmazonCourseTime(i, -1f);
            PlayerProfiles.SetBestZombieCourseName(i, "--");
            PlayerProfiles.SetBestZombieCourseTime(i, -1f);
        }
        for (int i = NUM_LEVELS_ALREADY_UNLOCKED + 1; i <= NUM_LEVELS; ++i)
        {
            PlayerProfiles.SetBestAmazonCourseName(i, "--");
            PlayerProfiles.SetBestAmazonCourseTime(i, 0f);
            PlayerProfiles.SetBestZombieCourseName(i, "--");
            PlayerProfiles.SetBestZombieCourseTime(i, 0f);
        }
        for (int i = NUM_LEVELS + 1; i <= NUM_LEVELS + NUM_BONUS_ZOMBIE_LEVELS; ++i)
        {
            PlayerProfiles.SetBestZombieCourseName(i, "--");
            PlayerProfiles.SetBestZombieCourseTime(i, -1f);
        }
        PlayerPrefs.SetInt("ftueCompleted", 0);
    }

    //Unlock all Levels
    private void UnlockAllLevels()
    {
        // The current profile number and name are only printed; the writes below do not use them.
        int currentPlayerProfile = PlayerProfiles.GetCurrentPlayer();
        print("=>currentPlayerProfile = " + currentPlayerProfile);

        string currentPlayerName = PlayerProfiles.GetName(currentPlayerProfile);
        print("=>currentPlayerName = " + currentPlayerName);

        // Each Set...CompleteTime call runs before the loop that reads worldMap.levelCompleteTime
        // at index i - 1, since levels are one-based. The Amazon loop reads indices 0 to 15.
        worldMap.SetAmazonCompleteTime();
        for (int i = 1; i <= NUM_LEVELS; ++i)
        {
            PlayerProfiles.SetBestAmazonCourseName(i, "UNLOCKED");
            PlayerProfiles.SetBestAmazonCourseTime(i, worldMap.levelCompleteTime[i - 1]);
        }

        worldMap.SetZombieCompleteTime();
        // The zombie loop covers the 16 regular levels plus 5 bonus levels, reading
        // levelCompleteTime indices 0 to 20.
        for (int i = 1; i <= NUM_LEVELS + NUM_BONUS_ZOMBIE_LEVELS; ++i)
        {
            PlayerProfiles.SetBestZombieCourseName(i, "UNLOCKED");
            PlayerProfiles.SetBestZombieCourseTime(i, worldMap.levelCompleteTime[i - 1]);
        }
    }

}
