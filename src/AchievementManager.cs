/*
 * Holds the game's fixed table of achievements and drives two on-screen notices: a top banner and
 * a centre popup. Awake sizes the achievements array from the ACHIEVEMENTS enum.
 * InitializeAchievements then fills every slot with an AchievementData built from a goal, a reward
 * and display text, and the stored per-profile data is read back for the current profile. Reload,
 * delete and copy-down all loop over the same array and leave the per-profile work to
 * AchievementData's methods. The popup methods write text into serialized UI fields and fire
 * Animator triggers, and the centre popup's button listeners stay attached until CloseCenterPopup
 * clears them.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

/// <summary>
/// As a MonoBehaviour, its Awake runs when the component loads. Other code should read achievements
/// only after that, because the array does not exist before Awake builds it.
/// </summary>
public class AchievementManager : MonoBehaviour {
    /// <summary>
    /// Stays null until SetLanguageText is called. Only the two centre-popup methods read it, to
    /// pick localized button labels, so showing either popup earlier throws a
    /// NullReferenceException.
    /// </summary>
    private LanguageText languageText;

    [Header ("Top Popdown Achievement")]
    [SerializeField]
    private Animator _topPanelAnim;
    [SerializeField]
    private Text _topAchievementText;

    [Header ("Center Popup Achievement")]
    [SerializeField]
    private Animator _centerPanelAnim;
    [SerializeField]
    private Button _centerConfirmButton;
    [SerializeField]
    private Button _centerCancelButton;
    [SerializeField]
    private Image unlockCategory;
    [SerializeField]
    private Text _centerTitleText;
    [SerializeField]
    private Text _centerPraiseText;
    [SerializeField]
    private Text _centerBodyText;
    [SerializeField]
    private Text _centerCallToActionText;

    /// <summary>
    /// Public, but Awake replaces it with a new array, so anything assigned in the Inspector is
    /// discarded. After Awake, slot i holds the entry whose ACHIEVEMENTS value is i.
    /// </summary>
    public AchievementData[] achievements;
    
    /// <summary>
    /// After InitializeAchievements finishes, this holds 1 (from the last tutorial block) and
    /// rewardValue holds 300 (from the KID_SAVIOR block). Neither value has meaning outside that
    /// method.
    /// </summary>
    private int conditionalValue;
    private int rewardValue;
    
    /// <summary>
    /// These templates take the goal through string.Format's {0}. For example,
    /// YOUVE_TAKEN_NUM_STEPS with 500 gives "You've taken 500 steps!". Descriptions built this way
    /// follow the goal automatically when it changes.
    /// </summary>
    const string YOUVE_JUMPED_NUM_TIMES         = "You've jumped {0} times!";
    const string YOU_SLID_DOWN_NUM_MUDDY_HILLS  = "You slid down {0} muddy hills!";
    const string YOUVE_COLLECTED_NUM_COINS      = "You've collected {0} coins!";
    const string YOUVE_SPENT_NUM_COINS          = "You've spent {0} coins!";
    const string YOUVE_TAKEN_NUM_STEPS          = "You've taken {0} steps!";
    
    /// <summary>
    /// Used as RectTransform.anchoredPosition, so they are offsets from the button's anchors. Both
    /// share y = -70; x is 0 when confirm is the only button and 400 when cancel is also showing.
    /// </summary>
    Vector2 CENTER_BUTTON_POS   = new Vector2(0f, -70f);
    Vector2 RIGHT_BUTTON_POS    = new Vector2(400f, -70f);

    /// <summary>
    /// Order matters here. The array must exist before InitializeAchievements fills it, and the
    /// entries must exist before ReloadAchievementData reads stored values for the current profile.
    /// </summary>
    void Awake () {
        // The array is sized by the enum's last member. Every slot from 0 to NUM_OF_ACHIEVEMENTS - 1
        // must be filled by InitializeAchievements, because each loop below dereferences every
        // entry. GetHashCode on an enum returns its underlying integer, so NUM_OF_ACHIEVEMENTS is the
        // slot count.
        achievements = new AchievementData[ACHIEVEMENTS.NUM_OF_ACHIEVEMENTS.GetHashCode()];

        //initialize achievement data to default setting
        InitializeAchievements();

        //reload achievement data from player prefs for the current player
        ReloadAchievementData();
    }

    /// <summary>
    /// Stores the reference as given, with no null check. Call it before either centre-popup
    /// method, since both read button labels from it.
    /// </summary>
    public void SetLanguageText(LanguageText argLanguage) {
        languageText = argLanguage;
    }

    /// <summary>
    /// Fills each slot so that the array index equals the integer value of its ACHIEVEMENTS member.
    /// For example, achievements[62] is COLLECTED_TOTEM_ARMADILLO, the value
    /// GetCollectedTotemAchievementIndex returns for totem 0. Adding, removing or reordering an
    /// enum member means renumbering these slots to match.
    /// </summary>
    public void InitializeAchievements() {
        // These two fields are only scratch values reused for each entry. Each block sets them
        // just before building its AchievementData, so a block that skips rewardValue passes a
        // literal instead.
        conditionalValue = 0;
        // The step tier starts at index 0, so ACHIEVEMENTS.STEPS_100 must have the integer value 0
        // for the id passed to its entry to equal its slot.
        rewardValue = 0;

        /* Achievement IDs */
        conditionalValue = 100;
        rewardValue = 25;
        // Each constructor call uses the same argument pattern: the group cast to int, the enum
        // member's integer as the id, its ToString name (here "STEPS_100") as the key, then the
        // goal and the reward.
        achievements[0] = new AchievementData((int)ACHIEVEMENT_TYPE.STEPS,ACHIEVEMENTS.STEPS_100.GetHashCode(),ACHIEVEMENTS.STEPS_100.ToString(),conditionalValue,rewardValue);
        // Title is literal text, while the description is derived from the goal: string.Format
        // with 100 yields "You've taken 100 steps!".
        achievements[0].SetTitleAndDescription("Just Starting Out!", string.Format(YOUVE_TAKEN_NUM_STEPS, conditionalValue));

        conditionalValue = 500;
        rewardValue = 50;
        achievements[1] = new AchievementData((int)ACHIEVEMENT_TYPE.STEPS,ACHIEVEMENTS.STEPS_500.GetHashCode(),ACHIEVEMENTS.STEPS_500.ToString(),conditionalValue,rewardValue);
        achievements[1].SetTitleAndDescription("Making Progress!", string.Format(YOUVE_TAKEN_NUM_STEPS,conditionalValue));

        conditionalValue = 1000;
        rewardValue = 100;
        achievements[2] = new AchievementData((int)ACHIEVEMENT_TYPE.STEPS,ACHIEVEMENTS.STEPS_1000.GetHashCode(),ACHIEVEMENTS.STEPS_1000.ToString(),conditionalValue,rewardValue);
        achievements[2].SetTitleAndDescription("Keep it Going!", string.Format(YOUVE_TAKEN_NUM_STEPS, conditionalValue));

        // Rewards rise by tier but are not strictly increasing. STEPS_5000 pays 100, the same as
        // STEPS_1000, and the 10000/50000, 100000/250000 and 500000/1000000 pairs also share
        // rewards.
        conditionalValue = 5000;
        rewardValue = 100;
        achievements[3] = new AchievementData((int)ACHIEVEMENT_TYPE.STEPS,ACHIEVEMENTS.STEPS_5000.GetHashCode(),ACHIEVEMENTS.STEPS_5000.ToString(),conditionalValue,rewardValue);
        achievements[3].SetTitleAndDescription("You've Walked So Far!", string.Format(YOUVE_TAKEN_NUM_STEPS, conditionalValue));

        conditionalValue = 10000;
        rewardValue = 150;
        achievements[4] = new AchievementData((int)ACHIEVEMENT_TYPE.STEPS,ACHIEVEMENTS.STEPS_10000.GetHashCode(),ACHIEVEMENTS.STEPS_10000.ToString(),conditionalValue,rewardValue);
        achievements[4].SetTitleAndDescription("You Keep Going and Going...", string.Format(YOUVE_TAKEN_NUM_STEPS, conditionalValue));

        conditionalValue = 50000;
        rewardValue = 150;
        achievements[5] = new AchievementData((int)ACHIEVEMENT_TYPE.STEPS,ACHIEVEMENTS.STEPS_50000.GetHashCode(),ACHIEVEMENTS.STEPS_50000.ToString(),conditionalValue,rewardValue);
        achievements[5].SetTitleAndDescription("Still Walking!", string.Format(YOUVE_TAKEN_NUM_STEPS, conditionalValue));

        // The title of this entry and the next two repeats the goal as literal text, so changing
        // conditionalValue here updates the description but not the title.
        conditionalValue = 100000;
        rewardValue = 250;
        achievements[6] = new AchievementData((int)ACHIEVEMENT_TYPE.STEPS,ACHIEVEMENTS.STEPS_100000.GetHashCode(),ACHIEVEMENTS.STEPS_100000.ToString(),conditionalValue,rewardValue);
        achievements[6].SetTitleAndDescription("100000 STEPS!!!", string.Format(YOUVE_TAKEN_NUM_STEPS, conditionalValue));

        conditionalValue = 250000;
        rewardValue = 250;
        achievements[7] = new AchievementData((int)ACHIEVEMENT_TYPE.STEPS,ACHIEVEMENTS.STEPS_250000.GetHashCode(),ACHIEVEMENTS.STEPS_250000.ToString(),conditionalValue,rewardValue);
        achievements[7].SetTitleAndDescription("250000 STEPS!!!", string.Format(YOUVE_TAKEN_NUM_STEPS, conditionalValue));

        conditionalValue = 500000;
        rewardValue = 500;
        achievements[8] = new AchievementData((int)ACHIEVEMENT_TYPE.STEPS,ACHIEVEMENTS.STEPS_500000.GetHashCode(),ACHIEVEMENTS.STEPS_500000.ToString(),conditionalValue,rewardValue);
        achievements[8].SetTitleAndDescription("500000 STEPS!!!", string.Format(YOUVE_TAKEN_NUM_STEPS, conditionalValue));

        conditionalValue = 1000000;
        rewardValue = 500;
        achievements[9] = new AchievementData((int)ACHIEVEMENT_TYPE.STEPS,ACHIEVEMENTS.STEPS_1000000.GetHashCode(),ACHIEVEMENTS.STEPS_1000000.ToString(),conditionalValue,rewardValue);
        // The description is a literal rather than the template, so changing the goal at the line
        // above leaves "ONE MILLION" in place.
        achievements[9].SetTitleAndDescription("Marathon Runner!", "You've taken ONE MILLION STEPS!!");
        
        // int.MaxValue as the goal means an int counter can reach the goal only at its maximum.
        // Together with a reward of 0 and the UNREWARDED group, this entry holds a running total
        // rather than a milestone.
        conditionalValue = int.MaxValue;
        // Uses ACHIEVEMENT_TYPE.OTHER rather than STEPS, so code that filters by group keeps this
        // lifetime total apart from the step milestones.
        achievements[10] = new AchievementData((int)ACHIEVEMENT_TYPE.OTHER,ACHIEVEMENTS.STEPS_LIFETIME.GetHashCode(), ACHIEVEMENTS.STEPS_LIFETIME.ToString(), conditionalValue, 0);
        // Title and description are just the member name, so this entry shows no player-facing
        // wording.
        achievements[10].SetTitleAndDescription("STEPS_LIFETIME", "STEPS_LIFETIME"); //NOT USED

        conditionalValue = 10;
        rewardValue = 10;
        // The jump tier begins at slot 11, directly after STEPS_LIFETIME at 10, so JUMPS_10 must
        // be the twelfth enum member (value 11).
        achievements[11] = new AchievementData((int)ACHIEVEMENT_TYPE.JUMPS,ACHIEVEMENTS.JUMPS_10.GetHashCode(),ACHIEVEMENTS.JUMPS_10.ToString(),conditionalValue,rewardValue);
        achievements[11].SetTitleAndDescription("Happy Hopper", string.Format(YOUVE_JUMPED_NUM_TIMES, conditionalValue));

        conditionalValue = 25;
        rewardValue = 20;
        achievements[12] = new AchievementData((int)ACHIEVEMENT_TYPE.JUMPS, ACHIEVEMENTS.JUMPS_25.GetHashCode(), ACHIEVEMENTS.JUMPS_25.ToString(), conditionalValue, rewardValue);
        achievements[12].SetTitleAndDescription("Happier Hopper", string.Format(YOUVE_JUMPED_NUM_TIMES, conditionalValue));

        conditionalValue = 50;
        rewardValue = 30;
        achievements[13] = new AchievementData((int)ACHIEVEMENT_TYPE.JUMPS,ACHIEVEMENTS.JUMPS_50.GetHashCode(),ACHIEVEMENTS.JUMPS_50.ToString(),conditionalValue,rewardValue);
        achievements[13].SetTitleAndDescription("Even Happier Hopper", string.Format(YOUVE_JUMPED_NUM_TIMES, conditionalValue));

        conditionalValue = 100;
        rewardValue = 40;
        achievements[14] = new AchievementData((int)ACHIEVEMENT_TYPE.JUMPS,ACHIEVEMENTS.JUMPS_100.GetHashCode(),ACHIEVEMENTS.JUMPS_100.ToString(),conditionalValue,rewardValue);
        achievements[14].SetTitleAndDescription("So Much Jumping, So Little Time", string.Format(YOUVE_JUMPED_NUM_TIMES, conditionalValue));

        conditionalValue = 250;
        rewardValue = 50;
        achievements[15] = new AchievementData((int)ACHIEVEMENT_TYPE.JUMPS,ACHIEVEMENTS.JUMPS_250.GetHashCode(),ACHIEVEMENTS.JUMPS_250.ToString(),conditionalValue,rewardValue);
        achievements[15].SetTitleAndDescription("You Enjoy Jumping, Don't You?", string.Format(YOUVE_JUMPED_NUM_TIMES, conditionalValue));

        conditionalValue = 500;
        rewardValue = 75;
        achievements[16] = new AchievementData((int)ACHIEVEMENT_TYPE.JUMPS,ACHIEVEMENTS.JUMPS_500.GetHashCode(),ACHIEVEMENTS.JUMPS_500.ToString(),conditionalValue,rewardValue);
        achievements[16].SetTitleAndDescription("Still Jumping!", string.Format(YOUVE_JUMPED_NUM_TIMES, conditionalValue));

        conditionalValue = 1000;
        rewardValue = 100;
        achievements[17] = new AchievementData((int)ACHIEVEMENT_TYPE.JUMPS,ACHIEVEMENTS.JUMPS_1000.GetHashCode(),ACHIEVEMENTS.JUMPS_1000.ToString(),conditionalValue,rewardValue);
        // JUMPS_1000 is the highest jump milestone. The next slot, 18, holds the lifetime jump
        // total.
        achievements[17].SetTitleAndDescription("Jump Master!", string.Format(YOUVE_JUMPED_NUM_TIMES, conditionalValue));

        // Same unreachable-goal pattern as STEPS_LIFETIME: a lifetime jump total with no reward.
        conditionalValue = int.MaxValue;
        achievements[18] = new AchievementData((int)ACHIEVEMENT_TYPE.OTHER,ACHIEVEMENTS.JUMPS_LIFETIME.GetHashCode(), ACHIEVEMENTS.JUMPS_LIFETIME.ToString(), conditionalValue, 0);
        achievements[18].SetTitleAndDescription("JUMPS_LIFETIME", "JUMPS_LIFETIME"); //NOT USED

        conditionalValue = 20;
        rewardValue = 5;
        // The mud-slide tier has only three steps (20, 50, 500), with rewards 5, 10 and 50. All
        // three share the YOU_SLID_DOWN_NUM_MUDDY_HILLS template.
        achievements[19] = new AchievementData((int)ACHIEVEMENT_TYPE.SLIDES,ACHIEVEMENTS.MUDSLIDE_20.GetHashCode(),ACHIEVEMENTS.MUDSLIDE_20.ToString(),conditionalValue,rewardValue);
        achievements[19].SetTitleAndDescription("Mud Sliding!", string.Format(YOU_SLID_DOWN_NUM_MUDDY_HILLS, conditionalValue));

        conditionalValue = 50;
        rewardValue = 10;
        achievements[20] = new AchievementData((int)ACHIEVEMENT_TYPE.SLIDES,ACHIEVEMENTS.MUDSLIDE_50.GetHashCode(),ACHIEVEMENTS.MUDSLIDE_50.ToString(),conditionalValue,rewardValue);
        achievements[20].SetTitleAndDescription("Even More Mud Sliding!", string.Format(YOU_SLID_DOWN_NUM_MUDDY_HILLS, conditionalValue));

        conditionalValue = 500;
        rewardValue = 50;
        achievements[21] = new AchievementData((int)ACHIEVEMENT_TYPE.SLIDES,ACHIEVEMENTS.MUDSLIDE_500.GetHashCode(),ACHIEVEMENTS.MUDSLIDE_500.ToString(),conditionalValue,rewardValue);
        achievements[21].SetTitleAndDescription("Mud Sliding Master!", string.Format(YOU_SLID_DOWN_NUM_MUDDY_HILLS, conditionalValue));

        conditionalValue = 1000;
        rewardValue = 50;
        // Coins collected and coins spent use separate groups, COINS here and COINS_SPENT from
        // slot 26. Each tier counts only its own total.
        achievements[22] = new AchievementData((int)ACHIEVEMENT_TYPE.COINS,ACHIEVEMENTS.COINS_1000.GetHashCode(),ACHIEVEMENTS.COINS_1000.ToString(),conditionalValue,rewardValue);
        achievements[22].SetTitleAndDescription("Coin Collector!", string.Format(YOUVE_COLLECTED_NUM_COINS, conditionalValue));

        conditionalValue = 5000;
        rewardValue = 100;
        achievements[23] = new AchievementData((int)ACHIEVEMENT_TYPE.COINS,ACHIEVEMENTS.COINS_5000.GetHashCode(),ACHIEVEMENTS.COINS_5000.ToString(),conditionalValue,rewardValue);
        achievements[23].SetTitleAndDescription("Coin Collecting Master!", string.Format(YOUVE_COLLECTED_NUM_COINS, conditionalValue));

        conditionalValue = 10000;
        rewardValue = 500;
        achievements[24] = new AchievementData((int)ACHIEVEMENT_TYPE.COINS,ACHIEVEMENTS.COINS_10000.GetHashCode(),ACHIEVEMENTS.COINS_10000.ToString(),conditionalValue,rewardValue);
        achievements[24].SetTitleAndDescription("So Much Money!", string.Format(YOUVE_COLLECTED_NUM_COINS, conditionalValue));

        conditionalValue = 50000;
        rewardValue = 1000;
        // At 1000, this is the largest coin reward in the collected tier. Reaching 50000 coins
        // returns that amount.
        achievements[25] = new AchievementData((int)ACHIEVEMENT_TYPE.COINS,ACHIEVEMENTS.COINS_50000.GetHashCode(),ACHIEVEMENTS.COINS_50000.ToString(),conditionalValue,rewardValue);
        achievements[25].SetTitleAndDescription("More Money Than You Can Spend...", string.Format(YOUVE_COLLECTED_NUM_COINS, conditionalValue));

        conditionalValue = 500;
        rewardValue = 25;
        // Spending goals run 500, 1000, 2500, 5000, with rewards 25, 50, 75, 100.
        achievements[26] = new AchievementData((int)ACHIEVEMENT_TYPE.COINS_SPENT,ACHIEVEMENTS.COINS_SPENT_500.GetHashCode(),ACHIEVEMENTS.COINS_SPENT_500.ToString(),conditionalValue,rewardValue);
        achievements[26].SetTitleAndDescription("You've Spent Some Cash", string.Format(YOUVE_SPENT_NUM_COINS, conditionalValue));

        conditionalValue = 1000;
        rewardValue = 50;
        achievements[27] = new AchievementData((int)ACHIEVEMENT_TYPE.COINS_SPENT,ACHIEVEMENTS.COINS_SPENT_1000.GetHashCode(),ACHIEVEMENTS.COINS_SPENT_1000.ToString(),conditionalValue,rewardValue);
        achievements[27].SetTitleAndDescription("Shopping Spree!", string.Format(YOUVE_SPENT_NUM_COINS, conditionalValue));

        conditionalValue = 2500;
        rewardValue = 75;
        achievements[28] = new AchievementData((int)ACHIEVEMENT_TYPE.COINS_SPENT,ACHIEVEMENTS.COINS_SPENT_2500.GetHashCode(),ACHIEVEMENTS.COINS_SPENT_2500.ToString(),conditionalValue,rewardValue);
        achievements[28].SetTitleAndDescription("Big Spender!", string.Format(YOUVE_SPENT_NUM_COINS, conditionalValue));

        conditionalValue = 5000;
        rewardValue = 100;
        achievements[29] = new AchievementData((int)ACHIEVEMENT_TYPE.COINS_SPENT,ACHIEVEMENTS.COINS_SPENT_5000.GetHashCode(),ACHIEVEMENTS.COINS_SPENT_5000.ToString(),conditionalValue,rewardValue);
        achievements[29].SetTitleAndDescription("Money Bags!", string.Format(YOUVE_SPENT_NUM_COINS, conditionalValue));

        conditionalValue = 1;
        rewardValue = 5;
        achievements[30] = new AchievementData((int)ACHIEVEMENT_TYPE.MIGHTY_RUNS,ACHIEVEMENTS.MIGHTY_RUNS_1.GetHashCode(),ACHIEVEMENTS.MIGHTY_RUNS_1.ToString(),conditionalValue,rewardValue);
        // The goal of 1 is also written into the literal text, so changing it leaves the
        // description unchanged. The next two entries use an inline template instead.
        achievements[30].SetTitleAndDescription("Speed Runner!", "You've run 1 MIGHTY RUNNER zone!");

        conditionalValue = 5;
        rewardValue = 10;
        achievements[31] = new AchievementData((int)ACHIEVEMENT_TYPE.MIGHTY_RUNS,ACHIEVEMENTS.MIGHTY_RUNS_5.GetHashCode(),ACHIEVEMENTS.MIGHTY_RUNS_5.ToString(),conditionalValue,rewardValue);
        // Uses an inline format string rather than a class constant. With 5 it reads "You've run 5
        // MIGHTY RUNNER zones!".
        achievements[31].SetTitleAndDescription("Still Running!", string.Format("You've run {0} MIGHTY RUNNER zones!", conditionalValue));

        conditionalValue = 10;
        rewardValue = 10;
        achievements[32] = new AchievementData((int)ACHIEVEMENT_TYPE.MIGHTY_RUNS,ACHIEVEMENTS.MIGHTY_RUNS_10.GetHashCode(),ACHIEVEMENTS.MIGHTY_RUNS_10.ToString(),conditionalValue,rewardValue);
        achievements[32].SetTitleAndDescription("So Much Sprinting!", string.Format("You've run {0} MIGHTY RUNNER zones!", conditionalValue));

        conditionalValue = 100;
        rewardValue = 50;
        achievements[33] = new AchievementData((int)ACHIEVEMENT_TYPE.MIGHTY_RUNS,ACHIEVEMENTS.MIGHTY_RUNS_100.GetHashCode(),ACHIEVEMENTS.MIGHTY_RUNS_100.ToString(),conditionalValue,rewardValue);
        achievements[33].SetTitleAndDescription("You Keep Going, and Going...", string.Format("You've run {0} MIGHTY RUNNER zones!", conditionalValue));

        conditionalValue = 10;
        rewardValue = 10;
        // The bash tier has six milestones (10, 25, 50, 100, 500, 5000) in slots 34 to 39,
        // followed by the lifetime total at 40.
        achievements[34] = new AchievementData((int)ACHIEVEMENT_TYPE.ZOMBIES_BASHED,ACHIEVEMENTS.ZOMBIES_BASHED_10.GetHashCode(),ACHIEVEMENTS.ZOMBIES_BASHED_10.ToString(),conditionalValue,rewardValue);
        achievements[34].SetTitleAndDescription("Zombie Bashing!", string.Format("You bashed zombies {0} times!", conditionalValue));

        conditionalValue = 25;
        rewardValue = 20;
        achievements[35] = new AchievementData((int)ACHIEVEMENT_TYPE.ZOMBIES_BASHED,ACHIEVEMENTS.ZOMBIES_BASHED_25.GetHashCode(),ACHIEVEMENTS.ZOMBIES_BASHED_25.ToString(),conditionalValue,rewardValue);
        achievements[35].SetTitleAndDescription("Zombie Prize-Fighter!", string.Format("You bashed zombies {0} times!", conditionalValue));

        conditionalValue = 50;
        rewardValue = 30;
        achievements[36] = new AchievementData((int)ACHIEVEMENT_TYPE.ZOMBIES_BASHED,ACHIEVEMENTS.ZOMBIES_BASHED_50.GetHashCode(),ACHIEVEMENTS.ZOMBIES_BASHED_50.ToString(),conditionalValue,rewardValue);
        achievements[36].SetTitleAndDescription("So Many Punched Zombies!", string.Format("You bashed zombies {0} times!", conditionalValue));

        conditionalValue = 100;
        rewardValue = 40;
        achievements[37] = new AchievementData((int)ACHIEVEMENT_TYPE.ZOMBIES_BASHED,ACHIEVEMENTS.ZOMBIES_BASHED_100.GetHashCode(),ACHIEVEMENTS.ZOMBIES_BASHED_100.ToString(),conditionalValue,rewardValue);
        achievements[37].SetTitleAndDescription("100 Zombies Smacked!", string.Format("You bashed zombies {0} times!", conditionalValue));

        conditionalValue = 500;
        rewardValue = 50;
        achievements[38] = new AchievementData((int)ACHIEVEMENT_TYPE.ZOMBIES_BASHED,ACHIEVEMENTS.ZOMBIES_BASHED_500.GetHashCode(),ACHIEVEMENTS.ZOMBIES_BASHED_500.ToString(),conditionalValue,rewardValue);
        achievements[38].SetTitleAndDescription("500 Zombies Smacked!", string.Format("You bashed zombies {0} times!", conditionalValue));

        conditionalValue = 5000;
        rewardValue = 100;
        achievements[39] = new AchievementData((int)ACHIEVEMENT_TYPE.ZOMBIES_BASHED,ACHIEVEMENTS.ZOMBIES_BASHED_5000.GetHashCode(),ACHIEVEMENTS.ZOMBIES_BASHED_5000.ToString(),conditionalValue,rewardValue);
        achievements[39].SetTitleAndDescription("Zombie Bashing Master!", string.Format("You bashed zombies {0} times!", conditionalValue));

        // Same unreachable-goal pattern: a lifetime bash total with no reward.
        conditionalValue = int.MaxValue;
        achievements[40] = new AchievementData((int)ACHIEVEMENT_TYPE.OTHER,ACHIEVEMENTS.ZOMBIES_BASHED_LIFETIME.GetHashCode(), ACHIEVEMENTS.ZOMBIES_BASHED_LIFETIME.ToString(), conditionalValue, 0);
        achievements[40].SetTitleAndDescription("ZOMBIES_BASHED_LIFETIME", "ZOMBIES_BASHED_LIFETIME"); //NOT USED

        conditionalValue = 1;
        rewardValue = 10;
        achievements[41] = new AchievementData((int)ACHIEVEMENT_TYPE.ESCAPES,ACHIEVEMENTS.ESCAPES_1.GetHashCode(),ACHIEVEMENTS.ESCAPES_1.ToString(),conditionalValue,rewardValue);
        // The literal "ONE" matches the goal of 1 and does not follow it if the goal changes.
        achievements[41].SetTitleAndDescription("Great Escape!", "You escaped from ONE dangerous obstacle.");

        conditionalValue = 5;
        rewardValue = 25;
        achievements[42] = new AchievementData((int)ACHIEVEMENT_TYPE.ESCAPES,ACHIEVEMENTS.ESCAPES_5.GetHashCode(), ACHIEVEMENTS.ESCAPES_5.ToString(),conditionalValue,rewardValue);
        achievements[42].SetTitleAndDescription("Escape Artist!", string.Format("You escaped from {0} obstacles!", conditionalValue));

        conditionalValue = 10;
        rewardValue = 50;
        achievements[43] = new AchievementData((int)ACHIEVEMENT_TYPE.ESCAPES,ACHIEVEMENTS.ESCAPES_10.GetHashCode(),ACHIEVEMENTS.ESCAPES_10.ToString(),conditionalValue,rewardValue);
        achievements[43].SetTitleAndDescription("So Many Close Calls!", string.Format("You escaped from {0} obstacles!", conditionalValue));

        conditionalValue = 25;
        rewardValue = 100;
        achievements[44] = new AchievementData((int)ACHIEVEMENT_TYPE.ESCAPES,ACHIEVEMENTS.ESCAPES_25.GetHashCode(),ACHIEVEMENTS.ESCAPES_25.ToString(),conditionalValue,rewardValue);
        achievements[44].SetTitleAndDescription("Escape Master!", string.Format("You escaped from {0} obstacles!", conditionalValue));

        conditionalValue = 5;
        rewardValue = 10;
        // Level completion goals are 5, 10, 25, 50 and 100, with rewards rising 10, 20, 25, 50,
        // 100.
        achievements[45] = new AchievementData((int)ACHIEVEMENT_TYPE.LEVELS_COMPLETED,ACHIEVEMENTS.LEVELS_COMPLETED_5.GetHashCode(),ACHIEVEMENTS.LEVELS_COMPLETED_5.ToString(),conditionalValue,rewardValue);
        achievements[45].SetTitleAndDescription("Going the Distance!", string.Format("You completed {0} levels!", conditionalValue));

        conditionalValue = 10;
        rewardValue = 20;
        achievements[46] = new AchievementData((int)ACHIEVEMENT_TYPE.LEVELS_COMPLETED,ACHIEVEMENTS.LEVELS_COMPLETED_10.GetHashCode(),ACHIEVEMENTS.LEVELS_COMPLETED_10.ToString(),conditionalValue,rewardValue);
        achievements[46].SetTitleAndDescription("Completing a Lot of Levels!", string.Format("You completed {0} levels!", conditionalValue));

        conditionalValue = 25;
        rewardValue = 25;
        achievements[47] = new AchievementData((int)ACHIEVEMENT_TYPE.LEVELS_COMPLETED,ACHIEVEMENTS.LEVELS_COMPLETED_25.GetHashCode(),ACHIEVEMENTS.LEVELS_COMPLETED_25.ToString(),conditionalValue,rewardValue);
        achievements[47].SetTitleAndDescription("So Many Levels Completed!", string.Format("You completed {0} levels!", conditionalValue));

        conditionalValue = 50;
        rewardValue = 50;
        achievements[48] = new AchievementData((int)ACHIEVEMENT_TYPE.LEVELS_COMPLETED,ACHIEVEMENTS.LEVELS_COMPLETED_50.GetHashCode(),ACHIEVEMENTS.LEVELS_COMPLETED_50.ToString(),conditionalValue,rewardValue);
        achievements[48].SetTitleAndDescription("50 Levels Completed!", string.Format("You completed {0} levels!", conditionalValue));

        conditionalValue = 100;
        rewardValue = 100;
        achievements[49] = new AchievementData((int)ACHIEVEMENT_TYPE.LEVELS_COMPLETED,ACHIEVEMENTS.LEVELS_COMPLETED_100.GetHashCode(),ACHIEVEMENTS.LEVELS_COMPLETED_100.ToString(),conditionalValue,rewardValue);
        achievements[49].SetTitleAndDescription("100 Levels Completed!", string.Format("You completed {0} levels!", conditionalValue));

        conditionalValue = 1;
        rewardValue = 200;
        // The two world-completion tiers (Amazon here, zombie from slot 54) carry the largest
        // rewards per milestone: 200, 400, 600 and 1000 for goals 1, 5, 10 and 50.
        achievements[50] = new AchievementData((int)ACHIEVEMENT_TYPE.AMAZON_COMPLETION,ACHIEVEMENTS.AMAZON_COMPLETED_1.GetHashCode(), ACHIEVEMENTS.AMAZON_COMPLETED_1.ToString(), conditionalValue, rewardValue);
        achievements[50].SetTitleAndDescription("Safari Adventurer!", "You completed the Amazon Adventure!");

        conditionalValue = 5;
        rewardValue = 400;
        achievements[51] = new AchievementData((int)ACHIEVEMENT_TYPE.AMAZON_COMPLETION,ACHIEVEMENTS.AMAZON_COMPLETED_5.GetHashCode(), ACHIEVEMENTS.AMAZON_COMPLETED_5.ToString(), conditionalValue, rewardValue);
        achievements[51].SetTitleAndDescription("Jungle Journey!", string.Format("You completed the Amazon Adventure {0} times!", conditionalValue));

        conditionalValue = 10;
        rewardValue = 600;
        achievements[52] = new AchievementData((int)ACHIEVEMENT_TYPE.AMAZON_COMPLETION,ACHIEVEMENTS.AMAZON_COMPLETED_10.GetHashCode(), ACHIEVEMENTS.AMAZON_COMPLETED_10.ToString(), conditionalValue, rewardValue);
        achievements[52].SetTitleAndDescription("Jungle Navigator!", string.Format("You completed the Amazon Adventure {0} times!", conditionalValue));

        conditionalValue = 50;
        rewardValue = 1000;
        achievements[53] = new AchievementData((int)ACHIEVEMENT_TYPE.AMAZON_COMPLETION,ACHIEVEMENTS.AMAZON_COMPLETED_50.GetHashCode(), ACHIEVEMENTS.AMAZON_COMPLETED_50.ToString(), conditionalValue, rewardValue);
        achievements[53].SetTitleAndDescription("Jungle Master!", string.Format("You completed the Amazon Adventure {0} times!", conditionalValue));

        conditionalValue = 1;
        rewardValue = 200;
        // Mirrors the Amazon tier exactly: same goals, same rewards, a literal description for the
        // first entry and a template with {0} for the rest.
        achievements[54] = new AchievementData((int)ACHIEVEMENT_TYPE.ZOMBIE_COMPLETION,ACHIEVEMENTS.ZOMBIE_COMPLETED_1.GetHashCode(),ACHIEVEMENTS.ZOMBIE_COMPLETED_1.ToString(),conditionalValue,rewardValue);
        achievements[54].SetTitleAndDescription("Zombie Crisis Complete!", "You completed the Zombie Dash!");

        conditionalValue = 5;
        rewardValue = 400;
        achievements[55] = new AchievementData((int)ACHIEVEMENT_TYPE.ZOMBIE_COMPLETION,ACHIEVEMENTS.ZOMBIE_COMPLETED_5.GetHashCode(),ACHIEVEMENTS.ZOMBIE_COMPLETED_5.ToString(),conditionalValue,rewardValue);
        achievements[55].SetTitleAndDescription("Zombie Expert!", string.Format("You completed the Zombie Dash {0} times!", conditionalValue));

        conditionalValue = 10;
        rewardValue = 600;
        achievements[56] = new AchievementData((int)ACHIEVEMENT_TYPE.ZOMBIE_COMPLETION,ACHIEVEMENTS.ZOMBIE_COMPLETED_10.GetHashCode(),ACHIEVEMENTS.ZOMBIE_COMPLETED_10.ToString(),conditionalValue,rewardValue);
        achievements[56].SetTitleAndDescription("Zombie Warrior!", string.Format("You completed the Zombie Dash {0} times!", conditionalValue));

        conditionalValue = 50;
        rewardValue = 1000;
        achievements[57] = new AchievementData((int)ACHIEVEMENT_TYPE.ZOMBIE_COMPLETION,ACHIEVEMENTS.ZOMBIE_COMPLETED_50.GetHashCode(),ACHIEVEMENTS.ZOMBIE_COMPLETED_50.ToString(),conditionalValue,rewardValue);
        achievements[57].SetTitleAndDescription("Zombie Running Master!", string.Format("You completed the Zombie Dash {0} times!", conditionalValue));

        conditionalValue = 1;
        rewardValue = 10;
        // Gold medal goals 1, 5, 10 and 25 pay 10, 25, 50 and 100. The first description is
        // literal, like the other goal-1 entries.
        achievements[58] = new AchievementData((int)ACHIEVEMENT_TYPE.GOLD_MEDALS_WON,ACHIEVEMENTS.GOLD_MEDALS_1.GetHashCode(),ACHIEVEMENTS.GOLD_MEDALS_1.ToString(),conditionalValue,rewardValue);
        achievements[58].SetTitleAndDescription("You Won a Gold Medal!", "You won a gold medal in Track & Field!");

        conditionalValue = 5;
        rewardValue = 25;
        achievements[59] = new AchievementData((int)ACHIEVEMENT_TYPE.GOLD_MEDALS_WON,ACHIEVEMENTS.GOLD_MEDALS_5.GetHashCode(),ACHIEVEMENTS.GOLD_MEDALS_5.ToString(),conditionalValue,rewardValue);
        achievements[59].SetTitleAndDescription("Gold Medalist!", string.Format("You won {0} gold medals in Track & Field!", conditionalValue));

        conditionalValue = 10;
        rewardValue = 50;
        achievements[60] = new AchievementData((int)ACHIEVEMENT_TYPE.GOLD_MEDALS_WON,ACHIEVEMENTS.GOLD_MEDALS_10.GetHashCode(),ACHIEVEMENTS.GOLD_MEDALS_10.ToString(),conditionalValue,rewardValue);
        achievements[60].SetTitleAndDescription("Golden Champion!", string.Format("You won {0} gold medals in Track & Field!", conditionalValue));

        conditionalValue = 25;
        rewardValue = 100;
        achievements[61] = new AchievementData((int)ACHIEVEMENT_TYPE.GOLD_MEDALS_WON,ACHIEVEMENTS.GOLD_MEDALS_25.GetHashCode(),ACHIEVEMENTS.GOLD_MEDALS_25.ToString(),conditionalValue,rewardValue);
        achievements[61].SetTitleAndDescription("Track & Field Master", string.Format("You won {0} gold medals in Track & Field!", conditionalValue));

        // Totem and kid entries are one-off flags. Their goal is 1 and their reward is 0, so
        // reaching them pays nothing directly.
        conditionalValue = 1;
        rewardValue = 0;
        // Slots 62 to 77 must stay in this order, because GetCollectedTotemAchievementIndex maps
        // positions 0 to 15 onto exactly these members.
        achievements[62] = new AchievementData((int)ACHIEVEMENT_TYPE.TOTEMS,ACHIEVEMENTS.COLLECTED_TOTEM_ARMADILLO.GetHashCode(),ACHIEVEMENTS.COLLECTED_TOTEM_ARMADILLO.ToString(),conditionalValue,rewardValue);
        achievements[62].SetTitleAndDescription("Armadillo", "You collected the Armadillo Totem!");

        conditionalValue = 1;
        rewardValue = 0;
        achievements[63] = new AchievementData((int)ACHIEVEMENT_TYPE.TOTEMS,ACHIEVEMENTS.COLLECTED_TOTEM_DOLPHIN.GetHashCode(),ACHIEVEMENTS.COLLECTED_TOTEM_DOLPHIN.ToString(),conditionalValue,rewardValue);
        achievements[63].SetTitleAndDescription("Dolphin", "You collected the Dolphin Totem!");

        conditionalValue = 1;
        rewardValue = 0;
        achievements[64] = new AchievementData((int)ACHIEVEMENT_TYPE.TOTEMS,ACHIEVEMENTS.COLLECTED_TOTEM_DRAGON.GetHashCode(),ACHIEVEMENTS.COLLECTED_TOTEM_DRAGON.ToString(),conditionalValue,rewardValue);
        achievements[64].SetTitleAndDescription("Dragon", "You collected the Dragon Totem!");

        conditionalValue = 1;
        rewardValue = 0;
        achievements[65] = new AchievementData((int)ACHIEVEMENT_TYPE.TOTEMS,ACHIEVEMENTS.COLLECTED_TOTEM_FISH.GetHashCode(),ACHIEVEMENTS.COLLECTED_TOTEM_FISH.ToString(),conditionalValue,rewardValue);
        achievements[65].SetTitleAndDescription("Fish", "You collected the Fish Totem!");

        conditionalValue = 1;
        rewardValue = 0;
        achievements[66] = new AchievementData((int)ACHIEVEMENT_TYPE.TOTEMS,ACHIEVEMENTS.COLLECTED_TOTEM_HIPPO.GetHashCode(),ACHIEVEMENTS.COLLECTED_TOTEM_HIPPO.ToString(),conditionalValue,rewardValue);
        achievements[66].SetTitleAndDescription("Hippo", "You collected the Hippo Totem!");

        conditionalValue = 1;
        rewardValue = 0;
        achievements[67] = new AchievementData((int)ACHIEVEMENT_TYPE.TOTEMS,ACHIEVEMENTS.COLLECTED_TOTEM_OWL.GetHashCode(),ACHIEVEMENTS.COLLECTED_TOTEM_OWL.ToString(),conditionalValue,rewardValue);
        achievements[67].SetTitleAndDescription("Owl", "You collected the Owl Totem!");

        conditionalValue = 1;
        rewardValue = 0;
        achievements[68] = new AchievementData((int)ACHIEVEMENT_TYPE.TOTEMS,ACHIEVEMENTS.COLLECTED_TOTEM_PARROT.GetHashCode(),ACHIEVEMENTS.COLLECTED_TOTEM_PARROT.ToString(),conditionalValue,rewardValue);
        achievements[68].SetTitleAndDescription("Parrot", "You collected the Parrot Totem!");

        conditionalValue = 1;
        rewardValue = 0;
        achievements[69] = new AchievementData((int)ACHIEVEMENT_TYPE.TOTEMS,ACHIEVEMENTS.COLLECTED_TOTEM_SALAMANDER.GetHashCode(),ACHIEVEMENTS.COLLECTED_TOTEM_SALAMANDER.ToString(),conditionalValue,rewardValue);
        achievements[69].SetTitleAndDescription("Salamander", "You collected the Salamander Totem!");

        conditionalValue = 1;
        rewardValue = 0;
        achievements[70] = new AchievementData((int)ACHIEVEMENT_TYPE.TOTEMS,ACHIEVEMENTS.COLLECTED_TOTEM_SNAKE.GetHashCode(),ACHIEVEMENTS.COLLECTED_TOTEM_SNAKE.ToString(),conditionalValue,rewardValue);
        achievements[70].SetTitleAndDescription("Snake", "You collected the Snake Totem!");

        conditionalValue = 1;
        rewardValue = 0;
        achievements[71] = new AchievementData((int)ACHIEVEMENT_TYPE.TOTEMS,ACHIEVEMENTS.COLLECTED_TOTEM_TIGER.GetHashCode(),ACHIEVEMENTS.COLLECTED_TOTEM_TIGER.ToString(),conditionalValue,rewardValue);
        achievements[71].SetTitleAndDescription("Tiger", "You collected the Tiger Totem!");

        conditionalValue = 1;
        rewardValue = 0;
        achievements[72] = new AchievementData((int)ACHIEVEMENT_TYPE.TOTEMS,ACHIEVEMENTS.COLLECTED_TOTEM_TURTLE.GetHashCode(),ACHIEVEMENTS.COLLECTED_TOTEM_TURTLE.ToString(),conditionalValue,rewardValue);
        achievements[72].SetTitleAndDescription("Turtle", "You collected the Turtle Totem!");

        conditionalValue = 1;
        rewardValue = 0;
        achievements[73] = new AchievementData((int)ACHIEVEMENT_TYPE.TOTEMS,ACHIEVEMENTS.COLLECTED_TOTEM_WOLF.GetHashCode(),ACHIEVEMENTS.COLLECTED_TOTEM_WOLF.ToString(),conditionalValue,rewardValue);
        achievements[73].SetTitleAndDescription("Wolf", "You collected the Wolf Totem!");

        conditionalValue = 1;
        rewardValue = 0;
        achievements[74] = new AchievementData((int)ACHIEVEMENT_TYPE.TOTEMS,ACHIEVEMENTS.COLLECTED_TOTEM_AMAZON_SHOES.GetHashCode(),ACHIEVEMENTS.COLLECTED_TOTEM_AMAZON_SHOES.ToString(),conditionalValue,rewardValue);
        // The last four collectable entries (slots 74 to 77) share the TOTEMS group with the
        // animal totems. ARTIFACT_COLLECTOR's goal of 16 therefore counts them too.
        achievements[74].SetTitleAndDescription("Amazon Shoes", "You collected the Amazon Shoes!");

        conditionalValue = 1;
        rewardValue = 0;
        achievements[75] = new AchievementData((int)ACHIEVEMENT_TYPE.TOTEMS,ACHIEVEMENTS.COLLECTED_TOTEM_AMAZON_HEADDRESS.GetHashCode(),ACHIEVEMENTS.COLLECTED_TOTEM_AMAZON_HEADDRESS.ToString(),conditionalValue,rewardValue);
        achievements[75].SetTitleAndDescription("Amazon Headdress", "You collected the Amazon Headdress!");

        conditionalValue = 1;
        rewardValue = 0;
        achievements[76] = new AchievementData((int)ACHIEVEMENT_TYPE.TOTEMS,ACHIEVEMENTS.COLLECTED_TOTEM_AMAZON_SHORTS.GetHashCode(),ACHIEVEMENTS.COLLECTED_TOTEM_AMAZON_SHORTS.ToString(),conditionalValue,rewardValue);
        achievements[76].SetTitleAndDescription("Amazon Shorts", "You collected the Amazon Shorts!");

        conditionalValue = 1;
        rewardValue = 0;
        achievements[77] = new AchievementData((int)ACHIEVEMENT_TYPE.TOTEMS,ACHIEVEMENTS.COLLECTED_TOTEM_TOETEE.GetHashCode(),ACHIEVEMENTS.COLLECTED_TOTEM_TOETEE.ToString(),conditionalValue,rewardValue);
        achievements[77].SetTitleAndDescription("Totem Toe-Tee", "You collected Totem Toe-Tee!");

        conditionalValue = 1;
        rewardValue = 0;
        // Kid slots run 78 to 91, so each slot equals 77 plus the member's numeric suffix. For
        // example, NICK_1 is 78 and RACHEL_14 is 91.
        achievements[78] = new AchievementData((int)ACHIEVEMENT_TYPE.RESCUED_KIDS,ACHIEVEMENTS.RESCUED_KID_NICK_1.GetHashCode(),ACHIEVEMENTS.RESCUED_KID_NICK_1.ToString(),conditionalValue,rewardValue);
        achievements[78].SetTitleAndDescription("Nick", "You rescued Nick!");

        conditionalValue = 1;
        rewardValue = 0;
        achievements[79] = new AchievementData((int)ACHIEVEMENT_TYPE.RESCUED_KIDS,ACHIEVEMENTS.RESCUED_KID_PHILIP_2.GetHashCode(),ACHIEVEMENTS.RESCUED_KID_PHILIP_2.ToString(),conditionalValue,rewardValue);
        achievements[79].SetTitleAndDescription("Philip", "You rescued Philip!");

        conditionalValue = 1;
        rewardValue = 0;
        achievements[80] = new AchievementData((int)ACHIEVEMENT_TYPE.RESCUED_KIDS,ACHIEVEMENTS.RESCUED_KID_STEVEN_3.GetHashCode(),ACHIEVEMENTS.RESCUED_KID_STEVEN_3.ToString(),conditionalValue,rewardValue);
        achievements[80].SetTitleAndDescription("Steven", "You rescued Steven!");

        conditionalValue = 1;
        rewardValue = 0;
        achievements[81] = new AchievementData((int)ACHIEVEMENT_TYPE.RESCUED_KIDS,ACHIEVEMENTS.RESCUED_KID_OLI_4.GetHashCode(),ACHIEVEMENTS.RESCUED_KID_OLI_4.ToString(),conditionalValue,rewardValue);
        achievements[81].SetTitleAndDescription("Oli", "You rescued Oli!");

        conditionalValue = 1;
        rewardValue = 0;
        achievements[82] = new AchievementData((int)ACHIEVEMENT_TYPE.RESCUED_KIDS,ACHIEVEMENTS.RESCUED_KID_ROBERTO_5.GetHashCode(),ACHIEVEMENTS.RESCUED_KID_ROBERTO_5.ToString(),conditionalValue,rewardValue);
        achievements[82].SetTitleAndDescription("Roberto", "You rescued Roberto!");

        conditionalValue = 1;
        rewardValue = 0;
        achievements[83] = new AchievementData((int)ACHIEVEMENT_TYPE.RESCUED_KIDS,ACHIEVEMENTS.RESCUED_KID_VALERIE_6.GetHashCode(),ACHIEVEMENTS.RESCUED_KID_VALERIE_6.ToString(),conditionalValue,rewardValue);
        achievements[83].SetTitleAndDescription("Valerie", "You rescued Valerie!");

        conditionalValue = 1;
        rewardValue = 0;
        achievements[84] = new AchievementData((int)ACHIEVEMENT_TYPE.RESCUED_KIDS,ACHIEVEMENTS.RESCUED_KID_TAMMY_7.GetHashCode(),ACHIEVEMENTS.RESCUED_KID_TAMMY_7.ToString(),conditionalValue,rewardValue);
        achievements[84].SetTitleAndDescription("Tammy", "You rescued Tammy!");

        conditionalValue = 1;
        rewardValue = 0;
        achievements[85] = new AchievementData((int)ACHIEVEMENT_TYPE.RESCUED_KIDS,ACHIEVEMENTS.RESCUED_KID_SUNITA_8.GetHashCode(),ACHIEVEMENTS.RESCUED_KID_SUNITA_8.ToString(),conditionalValue,rewardValue);
        achievements[85].SetTitleAndDescription("Sunita", "You rescued Sunita!");

        conditionalValue = 1;
        rewardValue = 0;
        achievements[86] = new AchievementData((int)ACHIEVEMENT_TYPE.RESCUED_KIDS,ACHIEVEMENTS.RESCUED_KID_JILL_9.GetHashCode(),ACHIEVEMENTS.RESCUED_KID_JILL_9.ToString(),conditionalValue,rewardValue);
        achievements[86].SetTitleAndDescription("Jill", "You rescued Jill!");

        conditionalValue = 1;
        rewardValue = 0;
        achievements[87] = new AchievementData((int)ACHIEVEMENT_TYPE.RESCUED_KIDS,ACHIEVEMENTS.RESCUED_KID_CARLOS_10.GetHashCode(),ACHIEVEMENTS.RESCUED_KID_CARLOS_10.ToString(),conditionalValue,rewardValue);
        achievements[87].SetTitleAndDescription("Carlos", "You rescued Carlos!");

        conditionalValue = 1;
        rewardValue = 0;
        achievements[88] = new AchievementData((int)ACHIEVEMENT_TYPE.RESCUED_KIDS,ACHIEVEMENTS.RESCUED_KID_PAULO_11.GetHashCode(),ACHIEVEMENTS.RESCUED_KID_PAULO_11.ToString(),conditionalValue,rewardValue);
        achievements[88].SetTitleAndDescription("Paulo", "You rescued Paulo!");

        conditionalValue = 1;
        rewardValue = 0;
        achievements[89] = new AchievementData((int)ACHIEVEMENT_TYPE.RESCUED_KIDS,ACHIEVEMENTS.RESCUED_KID_DAN_12.GetHashCode(),ACHIEVEMENTS.RESCUED_KID_DAN_12.ToString(),conditionalValue,rewardValue);
        achievements[89].SetTitleAndDescription("Dan", "You rescued Dan!");

        conditionalValue = 1;
        rewardValue = 0;
        achievements[90] = new AchievementData((int)ACHIEVEMENT_TYPE.RESCUED_KIDS,ACHIEVEMENTS.RESCUED_KID_CINDY_13.GetHashCode(),ACHIEVEMENTS.RESCUED_KID_CINDY_13.ToString(),conditionalValue,rewardValue);
        achievements[90].SetTitleAndDescription("Cindy", "You rescued Cindy!");

        conditionalValue = 1;
        rewardValue = 0;
        achievements[91] = new AchievementData((int)ACHIEVEMENT_TYPE.RESCUED_KIDS,ACHIEVEMENTS.RESCUED_KID_RACHEL_14.GetHashCode(),ACHIEVEMENTS.RESCUED_KID_RACHEL_14.ToString(),conditionalValue,rewardValue);
        achievements[91].SetTitleAndDescription("Rachel", "You rescued Rachel!");

        conditionalValue = 1;
        rewardValue = 50;
        // SPECIAL entries mix goals: 1 for the tutorial, 50 for stairs, and the two collection
        // totals of 16 and 14.
        achievements[92] = new AchievementData((int)ACHIEVEMENT_TYPE.SPECIAL,ACHIEVEMENTS.RUNNER_IN_TRAINING.GetHashCode(),ACHIEVEMENTS.RUNNER_IN_TRAINING.ToString(),conditionalValue,rewardValue);
        achievements[92].SetTitleAndDescription("Runner in Training!", "You completed the tutorial for the first time!");

        conditionalValue = 50;
        rewardValue = 100;
        achievements[93] = new AchievementData((int)ACHIEVEMENT_TYPE.SPECIAL,ACHIEVEMENTS.STAIR_MASTER.GetHashCode(),ACHIEVEMENTS.STAIR_MASTER.ToString(),conditionalValue,rewardValue);
        achievements[93].SetTitleAndDescription("Stair Master!", string.Format("You've run up {0} sets of stairs in the jungle!", conditionalValue));

        // The goal of 16 matches the 16 collectable items mapped in
        // GetCollectedTotemAchievementIndex (cases 0 to 15). Change it if that list grows or
        // shrinks.
        conditionalValue = 16;
        rewardValue = 300;
        achievements[94] = new AchievementData((int)ACHIEVEMENT_TYPE.SPECIAL,ACHIEVEMENTS.ARTIFACT_COLLECTOR.GetHashCode(),ACHIEVEMENTS.ARTIFACT_COLLECTOR.ToString(),conditionalValue,rewardValue);
        achievements[94].SetTitleAndDescription("Artifact Collector!", "You've collected all the treasures in the Amazon World!");

        // The goal of 14 matches the 14 kids mapped in GetRescuedKidAchievementIndex (cases 0 to
        // 13).
        conditionalValue = 14;
        rewardValue = 300;
        achievements[95] = new AchievementData((int)ACHIEVEMENT_TYPE.SPECIAL,ACHIEVEMENTS.KID_SAVIOR.GetHashCode(),ACHIEVEMENTS.KID_SAVIOR.ToString(),conditionalValue,rewardValue);
        achievements[95].SetTitleAndDescription("Kid Savior!", "You've saved all the kids in the Zombie World!");

        //TUTORIALS
        conditionalValue = 1;
        // Tutorial entries pass a literal 0 reward. rewardValue still holds 300 from KID_SAVIOR
        // but is not read here.
        achievements[96] = new AchievementData((int)ACHIEVEMENT_TYPE.TUTORIAL,ACHIEVEMENTS.TUTORIAL_LOG_BALANCE.GetHashCode(),ACHIEVEMENTS.TUTORIAL_LOG_BALANCE.ToString(),conditionalValue,0);
        achievements[96].SetTitleAndDescription("Log Balance Tutorial", "You have seen the Log Balance Tutorial");

        conditionalValue = 1;
        achievements[97] = new AchievementData((int)ACHIEVEMENT_TYPE.TUTORIAL,ACHIEVEMENTS.TUTORIAL_SLIDE_UNDER.GetHashCode(),ACHIEVEMENTS.TUTORIAL_SLIDE_UNDER.ToString(),conditionalValue,0);
        achievements[97].SetTitleAndDescription("Slide Under Tutorial", "You have seen the Slide Under Tutorial");

        conditionalValue = 1;
        achievements[98] = new AchievementData((int)ACHIEVEMENT_TYPE.TUTORIAL,ACHIEVEMENTS.TUTORIAL_SPIDERWEBS.GetHashCode(),ACHIEVEMENTS.TUTORIAL_SPIDERWEBS.ToString(),conditionalValue,0);
        achievements[98].SetTitleAndDescription("Spiderwebs Tutorial", "You have seen the Spiderwebs Tutorial");

        conditionalValue = 1;
        achievements[99] = new AchievementData((int)ACHIEVEMENT_TYPE.TUTORIAL,ACHIEVEMENTS.TUTORIAL_ZOMBIE_SNEAKING.GetHashCode(),ACHIEVEMENTS.TUTORIAL_ZOMBIE_SNEAKING.ToString(),conditionalValue,0);
        achievements[99].SetTitleAndDescription("Zombie Sneaking Tutorial", "You have seen the Zombie Sneaking Tutorial");

        conditionalValue = 1;
        // This is the last slot written, so the array must have exactly 101 slots. A shorter one
        // throws IndexOutOfRangeException on these writes, and a longer one leaves null slots that
        // the loops in this class dereference.
        achievements[100] = new AchievementData((int)ACHIEVEMENT_TYPE.TUTORIAL,ACHIEVEMENTS.TUTORIAL_ZOMBIE_BASH.GetHashCode(),ACHIEVEMENTS.TUTORIAL_ZOMBIE_BASH.ToString(),conditionalValue,0);
        achievements[100].SetTitleAndDescription("Zombie Bashing Tutorial", "You have seen the Zombie Bashing Tutorial");

        // Runs last, so that every entry created above gets a reference back to this manager.
        SetAchievementManagerForData();
    }

    /// <summary>
    /// Maps a totem position (0 to 15) to its slot in achievements. Any other value returns -1,
    /// which callers must check before indexing.
    /// </summary>
    public int GetCollectedTotemAchievementIndex( int argCollectedTotemIndex ) {
        // Starts at -1 so that any position outside the switch, such as 16 or a negative number,
        // falls through and returns the sentinel.
        int theAchievementIndex = -1;

        // Positions follow the order of the TOTEMS entries in InitializeAchievements, so slot =
        // position + 62. For example, position 4 (HIPPO) gives 66.
        switch ( argCollectedTotemIndex ) {
            case 0:  //ARMADILLO
                // GetHashCode on an enum returns its underlying integer. Here that is 62, the slot
                // filled by the first TOTEMS block.
                theAchievementIndex = ACHIEVEMENTS.COLLECTED_TOTEM_ARMADILLO.GetHashCode();
                break;
            case 1:  //DOLPHIN
                theAchievementIndex = ACHIEVEMENTS.COLLECTED_TOTEM_DOLPHIN.GetHashCode();
                break;
            case 2:  //DRAGON
                theAchievementIndex = ACHIEVEMENTS.COLLECTED_TOTEM_DRAGON.GetHashCode();
                break;
            case 3:  //FISH
                theAchievementIndex = ACHIEVEMENTS.COLLECTED_TOTEM_FISH.GetHashCode();
                break;
            case 4:  //HIPPO
                theAchievementIndex = ACHIEVEMENTS.COLLECTED_TOTEM_HIPPO.GetHashCode();
                break;
            case 5:  //OWL
                theAchievementIndex = ACHIEVEMENTS.COLLECTED_TOTEM_OWL.GetHashCode();
                break;
            case 6:  //PARROT
                theAchievementIndex = ACHIEVEMENTS.COLLECTED_TOTEM_PARROT.GetHashCode();
                break;
            case 7:  //SALAMANDER
                theAchievementIndex = ACHIEVEMENTS.COLLECTED_TOTEM_SALAMANDER.GetHashCode();
                break;
            case 8:  //SNAKE
                theAchievementIndex = ACHIEVEMENTS.COLLECTED_TOTEM_SNAKE.GetHashCode();
                break;
            case 9:  //TIGER
                theAchievementIndex = ACHIEVEMENTS.COLLECTED_TOTEM_TIGER.GetHashCode();
                break;
            case 10: //TURTLE
                theAchievementIndex = ACHIEVEMENTS.COLLECTED_TOTEM_TURTLE.GetHashCode();
                break;
            case 11: //WOLF
                theAchievementIndex = ACHIEVEMENTS.COLLECTED_TOTEM_WOLF.GetHashCode();
                break;
            case 12: //AMAZON_SHOES
                theAchievementIndex = ACHIEVEMENTS.COLLECTED_TOTEM_AMAZON_SHOES.GetHashCode();
                break;
            case 13: //AMAZON_HEADDRESS
                theAchievementIndex = ACHIEVEMENTS.COLLECTED_TOTEM_AMAZON_HEADDRESS.GetHashCode();
                break;
            case 14: //AMAZON_SHORTS
                theAchievementIndex = ACHIEVEMENTS.COLLECTED_TOTEM_AMAZON_SHORTS.GetHashCode();
                break;
            case 15: //TOETEE
                // Highest mapped position. It gives 77, the last TOTEMS slot, and matches
                // ARTIFACT_COLLECTOR's goal of 16 positions (0 to 15).
                theAchievementIndex = ACHIEVEMENTS.COLLECTED_TOTEM_TOETEE.GetHashCode();
                break;
        }

        // The return value is a slot in achievements, or -1, which must never be used as an index.
        return theAchievementIndex;
    }

    /// <summary>
    /// Maps a kid position (0 to 13) to its slot in achievements. Any other value returns -1. Note
    /// that kid position 0 maps to the member suffixed _1.
    /// </summary>
    public int GetRescuedKidAchievementIndex ( int argRescuedKidIndex ) {
        // -1 is returned for any position outside 0 to 13.
        int theAchievementIndex = -1;

        // Slot = position + 78. For example, position 5 (VALERIE) gives 83.
        switch ( argRescuedKidIndex ) {
            case 0:  //NICK
                // Position 0 gives slot 78, the first RESCUED_KIDS entry.
                theAchievementIndex = ACHIEVEMENTS.RESCUED_KID_NICK_1.GetHashCode();
                break;
            case 1:  //PHILIP
                theAchievementIndex = ACHIEVEMENTS.RESCUED_KID_PHILIP_2.GetHashCode();
                break;
            case 2:  //STEVEN
                theAchievementIndex = ACHIEVEMENTS.RESCUED_KID_STEVEN_3.GetHashCode();
                break;
            case 3:  //OLI
                theAchievementIndex = ACHIEVEMENTS.RESCUED_KID_OLI_4.GetHashCode();
                break;
            case 4:  //ROBERTO
                theAchievementIndex = ACHIEVEMENTS.RESCUED_KID_ROBERTO_5.GetHashCode();
                break;
            case 5:  //VALERIE
                theAchievementIndex = ACHIEVEMENTS.RESCUED_KID_VALERIE_6.GetHashCode();
                break;
            case 6:  //TAMMY
                theAchievementIndex = ACHIEVEMENTS.RESCUED_KID_TAMMY_7.GetHashCode();
                break;
            case 7:  //SUNITA
                theAchievementIndex = ACHIEVEMENTS.RESCUED_KID_SUNITA_8.GetHashCode();
                break;
            case 8:  //JILL
                theAchievementIndex = ACHIEVEMENTS.RESCUED_KID_JILL_9.GetHashCode();
                break;
            case 9: //CARLOS
                theAchievementIndex = ACHIEVEMENTS.RESCUED_KID_CARLOS_10.GetHashCode();
                break;
            case 10: //PAULO
                theAchievementIndex = ACHIEVEMENTS.RESCUED_KID_PAULO_11.GetHashCode();
                break;
            case 11: //DAN
                theAchievementIndex = ACHIEVEMENTS.RESCUED_KID_DAN_12.GetHashCode();
                break;
            case 12: //CINDY
                theAchievementIndex = ACHIEVEMENTS.RESCUED_KID_CINDY_13.GetHashCode();
                break;
            case 13: //RACHEL
                // The last case gives slot 91. The 14 cases here match KID_SAVIOR's goal of 14.
                theAchievementIndex = ACHIEVEMENTS.RESCUED_KID_RACHEL_14.GetHashCode();
                break;
        }

        return theAchievementIndex;
    }

    /// <summary>
    /// Reloads the data for whichever profile PlayerProfiles reports as current at the time of the
    /// call.
    /// </summary>
    public void ReloadAchievementData() {
        // Asked at call time, so switching profiles and then calling this reloads the new profile.
        int theCurrentPlayer = PlayerProfiles.GetCurrentPlayer();
        // Delegates to the overload, so both entry points share one loop.
        ReloadAchievementData(theCurrentPlayer);
    }

    /// <summary>
    /// Reads each entry's stored progress and reward flag for playerId. Every slot must be
    /// non-null.
    /// </summary>
    public void ReloadAchievementData(int playerId) {
        // Walks the whole array. A null slot here throws, which is why Awake fills the array
        // before calling this.
        for ( int i = 0; i < achievements.Length; i++ ) {
            // Each entry answers for the given playerId through its own GetAchievementValue and
            // GetRewardCollected calls. This loop adds no per-slot logic of its own.
            int theObjectValue = achievements[i].GetAchievementValue(playerId);
            int theRewardCollected = achievements[i].GetRewardCollected(playerId);
        }
    }
    
    /// <summary>
    /// Clears the data of the profile that is current at the time of the call.
    /// </summary>
    public void DeleteAchievementData() {
        // Like ReloadAchievementData(), it resolves the profile at call time rather than caching
        // it.
        int theCurrentPlayer = PlayerProfiles.GetCurrentPlayer();
        DeleteAchievementData(theCurrentPlayer);
    }

    /// <summary>
    /// Resets every entry for playerId to no progress and no reward collected.
    /// </summary>
    public void DeleteAchievementData(int playerId) {
        // Covers every slot, including the unrewarded lifetime totals and the tutorial flags, so
        // those reset too.
        for ( int i = 0; i < achievements.Length; i++ ) {
            // The second argument is the value stored. TransferDownwardAchievementData calls the
            // same method with a copied value instead of 0.
            achievements[i].ResetAchievementValue(playerId, 0);
            // 0 marks the reward as not collected, matching the value the transfer copies between
            // profiles.
            achievements[i].SetRewardCollected(playerId, 0);
        }
    }

    /// <summary>
    /// Copies every achievement's progress and reward flag from profile playerId + 1 down into
    /// playerId, overwriting what playerId had. Profile playerId + 1 must exist; for example,
    /// passing 2 fills profile 2 from profile 3. Profile playerId + 1 keeps its data, so clear it
    /// with DeleteAchievementData if it should not remain.
    /// </summary>
    public void TransferDownwardAchievementData( int playerId ) {
        // The source profile is always the one just above the target. Passing 0 copies profile 1
        // into profile 0.
        int theNextLevelDownPlayerId = playerId + 1;

        // Copies slot by slot, writing the target right after reading the source. Passing the same
        // profile as source and target is not possible, since the ids always differ by 1.
        for ( int i = 0; i < achievements.Length; i++ ) {
            int theObjectValue = achievements[i].GetAchievementValue(theNextLevelDownPlayerId);
            // Overwrites rather than adds, so the target's previous progress is lost.
            achievements[i].ResetAchievementValue(playerId, theObjectValue);

            int theRewardCollected = achievements[i].GetRewardCollected(theNextLevelDownPlayerId);
            // Copies the reward flag as-is, so a reward already collected in the source stays
            // collected in the target.
            achievements[i].SetRewardCollected(playerId, theRewardCollected);
        }
    }

    /// <summary>
    /// Gives each entry a reference to this manager. Every slot must be filled first.
    /// </summary>
    private void SetAchievementManagerForData() {
        // Called once, at the end of InitializeAchievements. Rebuilding entries without calling
        // this again would leave them without a manager reference.
        for ( int i = 0; i < achievements.Length; i++ ) {
            // Passes this instance, so entries in this array refer back to this manager.
            achievements[i].SetAchievementManager(this);
        }
    }

    /// <summary>
    /// Shows the banner only while it rests offscreen. A message that arrives during another
    /// banner's animation is dropped, not queued.
    /// </summary>
    public void DisplayTopDropdown(string argAchievementMessage) {
        //check we're not in the middle of showing a popup already
        if (_topPanelAnim.GetCurrentAnimatorStateInfo(0).IsName("Base Layer.TopAchievementPopdown_offscreen")) {
            // Written only when the state check passes. A dropped message does not overwrite the
            // text of the banner already on screen.
            _topAchievementText.text = argAchievementMessage;
            // The "Show" trigger must exist in the controller. Once fired, the controller drives
            // the banner out of the offscreen state, so later calls are dropped until it returns.
            _topPanelAnim.SetTrigger("Show");
        }
    }

    /// <summary>
    /// Requires languageText to be set through SetLanguageText first, because the button label
    /// comes from it.
    /// </summary>
    public void DisplayCenterPopup(string argTitleText, string argPraiseText, string argBodyText, string argCallToActionText, UnityAction argConfirmDelegate, UnityAction argCancelDelegate = null) {
        // Turns the cancel button back on, since the Bluetooth popup variant hides it.
        _centerCancelButton.gameObject.SetActive(true);

        // Listeners add up on each call. They are cleared only in CloseCenterPopup, so every
        // display should end through that method.
        _centerConfirmButton.onClick.AddListener(argConfirmDelegate);
        // Index 33 into the localized button text array. If the array is shorter than 34 entries,
        // this throws.
        _centerConfirmButton.GetComponent<UguiActions>().textStrings[0].text = languageText.gameButtonMsgText[33]; //CONTINUE
        // With two buttons showing, confirm sits to the right. The Bluetooth variant moves it to
        // the centre.
        _centerConfirmButton.GetComponent<RectTransform>().anchoredPosition = RIGHT_BUTTON_POS;

        // With no cancel handler given, cancel simply closes the popup and clears listeners.
        if (argCancelDelegate == null) {
            // Converts the method group to a UnityAction, so cancel removes every listener from
            // both buttons and then fires the Hide trigger.
            argCancelDelegate = CloseCenterPopup;
        }
        // Added after the possible default substitution, so cancel always has exactly one new
        // handler per call.
        _centerCancelButton.onClick.AddListener(argCancelDelegate);

        // All four texts are replaced on every call. Text from a previous popup never carries
        // over.
        _centerTitleText.text = argTitleText;
        _centerPraiseText.text = argPraiseText;
        _centerBodyText.text = argBodyText;
        _centerCallToActionText.text = argCallToActionText;

        // Re-enabled on each standard display, because the Bluetooth variant turns it off.
        unlockCategory.enabled = true;

        // Fired last, after the listeners, label, position and texts are in place.
        _centerPanelAnim.SetTrigger("Show");
    }

    /// <summary>
    /// Builds on DisplayCenterPopup and then overrides its layout. The steps below must come after
    /// that call or they would be overwritten. Confirm always closes the popup; argConfirmDelegate,
    /// if given, runs in addition.
    /// </summary>
    public void DisplayBluetoothConnectionPopup(string argTitleText, string argPraiseText, string argBodyText, UnityAction argConfirmDelegate = null) {
        // CloseCenterPopup becomes the confirm handler. No cancel delegate is passed, so cancel is
        // also wired to CloseCenterPopup, though it is hidden just below.
        DisplayCenterPopup(argTitleText, argPraiseText, argBodyText, string.Empty, CloseCenterPopup);
        if (argConfirmDelegate != null) {
            // Registered next to the close handler, so one click on confirm triggers both.
            _centerConfirmButton.onClick.AddListener( argConfirmDelegate );
        }

        // Hides cancel, so confirm is the only way out. That is why confirm is wired to
        // CloseCenterPopup.
        _centerCancelButton.gameObject.SetActive(false);
        // Index 34 of the same localized array, replacing the label DisplayCenterPopup set from
        // index 33.
        _centerConfirmButton.GetComponent<UguiActions>().textStrings[0].text = languageText.gameButtonMsgText[34]; //CLOSE
        // Centres the lone confirm button, overriding RIGHT_BUTTON_POS from DisplayCenterPopup.
        _centerConfirmButton.GetComponent<RectTransform>().anchoredPosition = CENTER_BUTTON_POS;

        // Hides the unlock-category image, which DisplayCenterPopup enabled.
        unlockCategory.enabled = false;
    }

    /// <summary>
    /// Hides the banner only if it is in its idle shown state. A banner that is still animating in
    /// or out is left alone.
    /// </summary>
    private void CloseTopPopup() {
        //if we're in the middle of display the popup
        if (_topPanelAnim.GetCurrentAnimatorStateInfo(0).IsName("TopAchievementPopdown_idle")) {
            // The "Hide" trigger must exist in the top panel controller. It is fired only from the
            // idle state named in the condition.
            _topPanelAnim.SetTrigger("Hide");
        }
    }

    /// <summary>
    /// Public so it can serve as a UnityAction: it is the default cancel handler and the Bluetooth
    /// popup's confirm handler.
    /// </summary>
    public void CloseCenterPopup() {
        //remove all listeners from button when closing popup
        _centerConfirmButton.onClick.RemoveAllListeners();
        _centerCancelButton.onClick.RemoveAllListeners();

        // Fired after the listeners are removed, so the panel animates out with buttons that no
        // longer respond.
        _centerPanelAnim.SetTrigger("Hide");
    }
}
