/*
 * Sets up the achievements screen. On Start it prepares the language and loading helpers and
 * reloads achievement data for the current player profile. It then dresses the runner preview from
 * the profile's stored appearance ids and shows the profile's name. GoBackToLockerRoom hands the
 * Locker Room scene to the loading helper.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class AchievementsScript : MonoBehaviour
{
    public SFXManager sFX;

    public string sceneToLoad;
    public int currentPlayerProfile;
    [SerializeField] private SelectProfileGroup runnerProfile;

    public LanguageText language;
    public LoadingScript loadPrefab;

    public AchievementManager achievementManager;

    public Canvas uiCanvas;

    int numCoinsSpent = 0;

    void Start()
    {
        language.SetUpLanguage();
        loadPrefab.SetUpLoading();

        currentPlayerProfile = PlayerProfiles.GetCurrentPlayer();

		// Achievement data is reloaded for whichever profile is current, so progress shown belongs
		// to that player.
		achievementManager.ReloadAchievementData(currentPlayerProfile);

        // The stored SFX setting is forced on whenever this screen starts.
        PlayerPrefs.SetInt("settingsSFX", 1);

        int skinId = PlayerProfiles.GetSkinId(currentPlayerProfile);
        int gender = PlayerProfiles.GetGender(currentPlayerProfile);
        int topId = PlayerProfiles.GetTopId(currentPlayerProfile);
        int shortsId = PlayerProfiles.GetShortsId(currentPlayerProfile);
        int shoesId = PlayerProfiles.GetShoesId(currentPlayerProfile);
        int hairStyleId = PlayerProfiles.GetHairStyleId(currentPlayerProfile);
        int hairColId = PlayerProfiles.GetHairColId(currentPlayerProfile);
        int eyesId = PlayerProfiles.GetEyesId(currentPlayerProfile);
        int hatId = PlayerProfiles.GetHatId(currentPlayerProfile);

        runnerProfile.runnerOutfit.SetEyeCol(eyesId);
        runnerProfile.runnerOutfit.currentGender = gender;
        runnerProfile.runnerOutfit.SetSkin(skinId);
        runnerProfile.runnerOutfit.SetHairCol(hairColId);
        runnerProfile.runnerOutfit.PutOnHairStyle(hairStyleId);
        runnerProfile.runnerOutfit.PutOnHat(hatId, -1);

        // For a profile-style preview, the body is hidden after the outfit has been applied.
        if (runnerProfile.runnerOutfit.isProfile)
        {
            runnerProfile.runnerOutfit.HideBody();
        }


        runnerProfile.nameTextField.text = PlayerProfiles.GetName(currentPlayerProfile);
    }

    public void GoBackToLockerRoom()
    {
        sceneToLoad = "Locker Room";
        // The scene change goes through the loading prefab rather than a direct scene load.
        loadPrefab.DisplayLoading(sceneToLoad, 4);
    }
}
