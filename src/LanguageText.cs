/*
 * Keeps every English on-screen string of the game in public arrays on a Unity component, and
 * SetUpLanguage builds them. That method first allocates each array at a fixed length. Then, only
 * when languageId equals LANG_ENGLISH, it writes the slots from literals; with any other id the
 * new arrays hold nulls. Readers pick entries by the public index constants or by plain numbers.
 * Several strings carry {0} or {1} placeholders or rich-text color tags that the display side must
 * handle. The generic loading-hint arrays are built last by copying references out of the section
 * hint arrays, so that order of steps must be kept.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds every on-screen string as public arrays. The arrays stay null until SetUpLanguage runs, so
/// callers must invoke it before reading any of them.
/// </summary>
public class LanguageText : MonoBehaviour {

	// Textual messages to user in locker room, plans, etc...
	public const int LANG_ENGLISH                    = 0;
	/// <summary>
	/// Only LANG_ENGLISH has a branch in SetUpLanguage. With this id the arrays are allocated but
	/// every entry stays null.
	/// </summary>
	public const int LANG_FRENCH                     = 1;

	/// <summary>
	/// This is read only inside SetUpLanguage. Changing it later has no effect until SetUpLanguage
	/// is called again.
	/// </summary>
	public int languageId = LANG_ENGLISH;

    /// <summary>
    /// Seven slots, 0 to 6. Entries 0 to 3 read as a greeting followed by questions about the toy,
    /// 4 is an upper-case label, and 5 and 6 describe a dropped connection. No constants name these
    /// slots, so callers reach them by number only.
    /// </summary>
    public string[] blueToothConnectivityMessages;
    /// <summary>
    /// Three slots. Index 0 asks for confirmation before deleting all profiles and index 1 is a
    /// refusal message; only index 2 carries a placeholder.
    /// </summary>
    public string[] settingsText;
    /// <summary>
    /// Five slots. Entries 0 and 1 form a deletion title and its body text, 2 is the one entry with
    /// two placeholders, and 3 and 4 are short status labels.
    /// </summary>
    public string[] achievementScreenText;
    /// <summary>
    /// Length 1, so index 0 is the only achievement title, and it pairs by index with
    /// achievementDescriptions[0]. Adding an achievement means growing both arrays together in
    /// SetUpLanguage.
    /// </summary>
    public string[] achievementTitles;
    /// <summary>
    /// Parallel to achievementTitles: the description at index i belongs to the title at index i,
    /// so the two lengths must match.
    /// </summary>
    public string[] achievementDescriptions;
    /// <summary>
    /// Seven slots, 0 to 6. Indexes 1 and 5 each hold one {0} placeholder; the other five are shown
    /// without formatting.
    /// </summary>
    public string[] lockerRoomText;
    /// <summary>
    /// Thirty-four slots, 0 to 33, addressed by number only. No entry contains a placeholder, so
    /// every line can be shown as it is.
    /// </summary>
    public string[] tutorialText;
    /// <summary>
    /// Ten slots, but the English branch puts visible text only in 0 to 3; slots 4 to 9 hold
    /// string.Empty.
    /// </summary>
    public string[] trackAndFieldText;
    /// <summary>
    /// Two slots: index 0 asks whether to continue or start again, and index 1 explains that story
    /// mode needs the toy connected.
    /// </summary>
    public string[] modeSelectText;
    /// <summary>
    /// This is jagged: one inner array of lines per level, and the inner lengths differ from level
    /// to level.
    /// </summary>
    public string[][] levelStoryIntroAmazon;
    /// <summary>
    /// Sixteen inner arrays, one per Amazon course, with line counts from 1 to 9. Some lines hold a
    /// {0} placeholder, for example the first line of entry 2, so each line may need formatting
    /// before display.
    /// </summary>
    public string[][] levelStoryOutroAmazon;
    /// <summary>
    /// Sixteen inner arrays. Entry 0 ends with string.Empty as its last line, so code that counts
    /// lines sees one more line than there is text for that level.
    /// </summary>
    public string[][] levelStoryIntroZombie;
    /// <summary>
    /// Eighteen inner arrays for sixteen levels. Entries 15 to 17 all belong to the last level, so
    /// an index above 15 does not name a level of its own.
    /// </summary>
    public string[][] levelStoryOutroZombie;
    /// <summary>
    /// Sixteen names, indexes 0 to 15, written in the same order as the Amazon story entries.
    /// </summary>
    public string[] courseNameAmazon;
    /// <summary>
    /// Twenty-one names, indexes 0 to 20. Only 0 to 15 have an intro story entry, so code that
    /// looks up a story by course index must check the story array length first.
    /// </summary>
    public string[] courseNameZombie;
    /// <summary>
    /// The three generic hint arrays are parallel. The same index gives the title, description and
    /// image path of one hint, so all three must keep the same length.
    /// </summary>
    public string[] loadingHintTitleGeneric;
    /// <summary>
    /// Same length and order as loadingHintTitleGeneric; slot i describes the hint titled at slot
    /// i.
    /// </summary>
    public string[] loadingHintDescriptionGeneric;
    /// <summary>
    /// Holds asset path strings such as Textures/Loading/loading_mr_toy, not texture objects, in
    /// the same order as the title array.
    /// </summary>
    public string[] loadingHintImageGeneric;

    /// <summary>
    /// This is parallel with the description and image arrays below it. The same rule applies to
    /// the track, Amazon and zombie hint groups.
    /// </summary>
    public string[] loadingHintTitleLockerroom;
    /// <summary>
    /// Two slots, one per locker room hint, matching the title array index for index.
    /// </summary>
    public string[] loadingHintDescriptionLockerroom;
    /// <summary>
    /// Both slots hold the same path, so the two locker room hints show the same picture.
    /// </summary>
    public string[] loadingHintImageLockerroom;

    /// <summary>
    /// One slot, because the track group has a single hint.
    /// </summary>
    public string[] loadingHintTitleTrack;
    /// <summary>
    /// Its only entry wraps the word red in a rich-text color tag.
    /// </summary>
    public string[] loadingHintDescriptionTrack;
    /// <summary>
    /// One path, which points at the red jump zone image named in the description.
    /// </summary>
    public string[] loadingHintImageTrack;

    /// <summary>
    /// Six slots. Each title pairs with the description and image at the same index.
    /// </summary>
    public string[] loadingHintTitleAmazon;
    /// <summary>
    /// Entries 2 and 3 contain the same green color tag. The other four are plain text.
    /// </summary>
    public string[] loadingHintDescriptionAmazon;
    /// <summary>
    /// Six different image paths, one per Amazon hint.
    /// </summary>
    public string[] loadingHintImageAmazon;

    /// <summary>
    /// Four slots, parallel with the zombie description and image arrays.
    /// </summary>
    public string[] loadingHintTitleZombie;
    /// <summary>
    /// Entry 1 contains a purple color tag. The other three are plain text.
    /// </summary>
    public string[] loadingHintDescriptionZombie;
    /// <summary>
    /// Four different image paths, one per zombie hint.
    /// </summary>
    public string[] loadingHintImageZombie;
    /// <summary>
    /// Indexed by the MSG_* constants.
    /// </summary>
    public string[] amazonEndofLevelFailMsg;
    /// <summary>
    /// Indexed by the Z_MSG_* constants.
    /// </summary>
    public string[] zombieEndofLevelFailMsg;
    /// <summary>
    /// Indexed by the button constants 0 to 32, plus the literal slots 33 to 36 filled in
    /// SetUpLanguage.
    /// </summary>
    public string[] gameButtonMsgText;

	// Button and text entry
	public const int RESUME                  		 = 0;
	/// <summary>
	/// These values are array indexes, not ids. Each value must stay below the length given to
	/// gameButtonMsgText, which is 37.
	/// </summary>
	public const int RESTART                  		 = 1;
	/// <summary>
	/// Together with 0 and 1, these three slots read RESUME, RESTART and QUIT in the English
	/// branch.
	/// </summary>
	public const int QUIT               			 = 2;
    /// <summary>
    /// Every label that SetUpLanguage stores in gameButtonMsgText is upper case, this one included.
    /// </summary>
    public const int LOADING                         = 3;
    /// <summary>
    /// The values rise by one with no gaps from 0 to 32, so each constant is also the position of
    /// its string in gameButtonMsgText.
    /// </summary>
    public const int SELECT_WORLD                    = 4;
	public const int SELECT_PROFILE                  = 5;
    public const int ADD_NEW                         = 6;
	/// <summary>
	/// The label text uses a space where the constant uses an underscore: LOCKER_ROOM holds "LOCKER
	/// ROOM".
	/// </summary>
	public const int LOCKER_ROOM                     = 7;
	/// <summary>
	/// BACK and NEXT sit at adjacent indexes 8 and 9.
	/// </summary>
	public const int BACK                   		 = 8;
	public const int NEXT                            = 9;
	public const int SELECT_EVENT                    = 10;
	public const int PLAY                            = 11;
	/// <summary>
	/// This one slot holds the whole phrase "READY SET GO" as a single label with no punctuation.
	/// </summary>
	public const int READY_SET_GO                    = 12;
	public const int RESULTS                    	 = 13;
	public const int INSTANT_REPLAY                  = 14;
    /// <summary>
    /// The tutorial text at index 18 quotes this WORLD label word for word.
    /// </summary>
    public const int WORLD                           = 15;
    public const int RETRY                           = 16;
    public const int EVENT                           = 17;
    public const int PROFILE                         = 18;
    /// <summary>
    /// EVENT_MODE and STORY_MODE at 19 and 20 sit next to each other; modeSelectText covers the
    /// story mode toy message separately.
    /// </summary>
    public const int EVENT_MODE                      = 19;
    public const int STORY_MODE                      = 20;
    public const int CONTINUE                        = 21;
    /// <summary>
    /// The event labels run from 22 to 29 without gaps, so SPRINT_110M + n for n from 0 to 7
    /// reaches each of them in the order listed.
    /// </summary>
    public const int SPRINT_110M                     = 22;
    public const int SPRINT_200M                     = 23;
    public const int SPRINT_400M                     = 24;
    public const int HURDLES_110M                    = 25;
    public const int LONG_JUMP                       = 26;
    /// <summary>
    /// Each MP entry follows its single-player counterpart: 27 follows LONG_JUMP at 26, and 29
    /// follows RELAY_4X100M at 28.
    /// </summary>
    public const int MP_LONG_JUMP                    = 27;
    public const int RELAY_4X100M                    = 28;
    public const int MP_RELAY                        = 29;
    /// <summary>
    /// LEVEL, BEST_TIME and RANK fill 30 to 32, the last block of named slots before the four
    /// literal ones.
    /// </summary>
    public const int LEVEL                  		 = 30;
    public const int BEST_TIME                       = 31;
    /// <summary>
    /// RANK is the last named slot. Slots 33 to 36 have no constant and are addressed by number.
    /// </summary>
    public const int RANK                            = 32;

	// Amazon end of level fail messages
	public const int MSG_OUT_OF_TIME				 = 0;
	/// <summary>
	/// These index the 4-entry amazonEndofLevelFailMsg array, so the values must stay in the range
	/// 0 to 3.
	/// </summary>
	public const int MSG_BOULDER					 = 1;
	/// <summary>
	/// MSG_DEBRIS is 2, inside the valid range 0 to 3.
	/// </summary>
	public const int MSG_DEBRIS						 = 2;
	/// <summary>
	/// MSG_STUNG is 3, the highest valid index of amazonEndofLevelFailMsg. A fifth message would
	/// need a constant of 4 and a longer array.
	/// </summary>
	public const int MSG_STUNG						 = 3;

	// Zombie end of level fail messages
	public const int Z_MSG_OUT_OF_TIME				 = 0;
	/// <summary>
	/// These share values with the Amazon constants but index the separate zombieEndofLevelFailMsg
	/// array.
	/// </summary>
	public const int Z_MSG_COMBINE_FAIL			     = 1;
	/// <summary>
	/// Z_MSG_HORDE_FAIL is 2, inside the valid range 0 to 3.
	/// </summary>
	public const int Z_MSG_HORDE_FAIL   		     = 2;
    /// <summary>
    /// Z_MSG_GIANT_ZOMBIE is 3, the last valid index of zombieEndofLevelFailMsg, which is allocated
    /// with length 4.
    /// </summary>
    public const int Z_MSG_GIANT_ZOMBIE              = 3;


    /// <summary>
    /// Allocates every array and then fills it for the current languageId. Each call replaces the
    /// arrays with new ones, so references that callers took earlier keep the old contents.
    /// </summary>
    public void SetUpLanguage( ) 
    {
        // The length is 37: the 33 named constants (0 to 32) plus the four unnamed slots 33 to 36.
        // Adding a button string means growing this number.
        gameButtonMsgText = new string[37];
        // Each length here must cover the highest index assigned below. An assignment past the end
        // throws IndexOutOfRangeException and stops the rest of the setup.
        blueToothConnectivityMessages = new string[7];
        // Length 3 covers indexes 0 to 2, all written in the English branch.
        settingsText = new string[3];
        // Length 5 covers achievementScreenText indexes 0 to 4.
        achievementScreenText = new string[5];
        // A length of 1 allows only index 0. Writing achievementTitles[1] would throw.
        achievementTitles = new string[1];
        // This length must match achievementTitles so that every title has a description.
        achievementDescriptions = new string[1];
        // Length 7 covers lockerRoomText indexes 0 to 6.
        lockerRoomText = new string[7];
        // Length 34 covers tutorialText indexes 0 to 33; index 33 is the highest one written
        // below.
        tutorialText = new string[34];
        // Ten slots, though only four of them get visible text.
        trackAndFieldText = new string[10];
        // Length 2 covers indexes 0 and 1.
        modeSelectText = new string[2];
        // There are 16 Amazon course names, one per levelStory*Amazon entry.
        courseNameAmazon = new string[16];
        // There are 21 zombie course names, while the zombie intro array has 16 levels and the
        // outro array has 18 entries. The course index and the story index therefore cannot be
        // assumed to match past the first levels.
        courseNameZombie = new string[21];
        // Only the outer array is allocated here. Each inner line array is created in the language
        // branch, so a level left unassigned reads as null.
        levelStoryIntroAmazon = new string[16][];
        // Sixteen intro slots for zombie levels, the same count as for Amazon.
        levelStoryIntroZombie = new string[16][];
        // Sixteen outro slots, one per Amazon level. Unlike the zombie outro, no level here spans
        // more than one entry.
        levelStoryOutroAmazon = new string[16][];
        // The length is 18, not 16, because the last level's outro is split across entries 15, 16
        // and 17.
        levelStoryOutroZombie = new string[18][];
        // Length 4 matches the MSG_* constants, whose values run from 0 to 3.
        amazonEndofLevelFailMsg = new string[4];
        // Length 4 matches the Z_MSG_* constants, whose values run from 0 to 3.
        zombieEndofLevelFailMsg = new string[4];
        // The length is 15 = 2 locker room + 1 track + 6 Amazon + 4 zombie + 2 toy hints, matching
        // the section arrays allocated below.
        loadingHintTitleGeneric = new string[15];
        // Same length 15 as the title array. All three generic arrays must grow together when a
        // hint is added.
        loadingHintDescriptionGeneric = new string[15];
        // Indexes 0 to 14 are all written in the English branch, 0 to 12 by copying and 13 and 14
        // from literals.
        loadingHintImageGeneric = new string[15];
        // Two locker room hints. The generic block copies indexes 0 and 1 of each locker room
        // array.
        loadingHintTitleLockerroom = new string[2];
        loadingHintDescriptionLockerroom = new string[2];
        loadingHintImageLockerroom = new string[2];
        // One track hint, copied into generic slot 2.
        loadingHintTitleTrack = new string[1];
        loadingHintDescriptionTrack = new string[1];
        loadingHintImageTrack = new string[1];
        // Six Amazon hints, copied into generic slots 3 to 8.
        loadingHintTitleAmazon = new string[6];
        loadingHintDescriptionAmazon = new string[6];
        loadingHintImageAmazon = new string[6];
        // Four zombie hints, copied into generic slots 9 to 12.
        loadingHintTitleZombie = new string[4];
        loadingHintDescriptionZombie = new string[4];
        loadingHintImageZombie = new string[4];
        
        // English
        if (languageId == LANG_ENGLISH )
        {
            //-------------------------
            // Amazon fail messages
            //-------------------------
            amazonEndofLevelFailMsg[MSG_OUT_OF_TIME]            = "Out of time! Unlucky, Try again!";
            // The {0}-free fail messages are shown as they are; none of them take format
            // arguments.
            amazonEndofLevelFailMsg[MSG_BOULDER]                = "Crushed by the Boulder! Unlucky, Try again!";
            // Each hazard message names a hazard and then repeats the closing phrase "Unlucky, Try
            // again!"; only the opening words differ.
            amazonEndofLevelFailMsg[MSG_DEBRIS]                 = "Flattened by Falling Debris! Unlucky, Try again!";
            // Slot 3 is the last one and matches MSG_STUNG.
            amazonEndofLevelFailMsg[MSG_STUNG]                  = "Stung by the Queen Bee! Unlucky, Try again!";
 
            //-------------------------
            // Zombie fail messages
            //-------------------------
            zombieEndofLevelFailMsg[Z_MSG_OUT_OF_TIME]          = "Out of time! Unlucky, Try again!";
            // These mirror the Amazon set slot for slot: slot 0 is the timeout message in both
            // arrays.
            zombieEndofLevelFailMsg[Z_MSG_COMBINE_FAIL]         = "Harvested by the Combine! Unlucky, Try again!";
            // As on the Amazon side, only the opening phrase changes from slot to slot; the
            // closing phrase is shared.
            zombieEndofLevelFailMsg[Z_MSG_HORDE_FAIL]           = "Grabbed by the zombie horde! Unlucky, Try again!";
            // Slot 3 is the last one and matches Z_MSG_GIANT_ZOMBIE.
            zombieEndofLevelFailMsg[Z_MSG_GIANT_ZOMBIE]         = "Stomped by the Giant Zombie! Unlucky, Try again!";

            //-------------------------
            // Button Messages
            //-------------------------
            gameButtonMsgText[RESUME]                           = "RESUME";
            // Each assignment uses its constant as the index, so an entry lands wherever the
            // constant points. Two constants with the same value would silently overwrite each
            // other here.
            gameButtonMsgText[RESTART]                          = "RESTART";
            gameButtonMsgText[QUIT]                             = "QUIT";
            gameButtonMsgText[LOADING]                          = "LOADING";
            // Multi-word labels are written out as literals with spaces, for example SELECT_WORLD
            // holds "SELECT WORLD".
            gameButtonMsgText[SELECT_WORLD]                     = "SELECT WORLD";
            gameButtonMsgText[SELECT_PROFILE]                   = "SELECT PROFILE";
            gameButtonMsgText[ADD_NEW]                          = "ADD NEW";
            gameButtonMsgText[LOCKER_ROOM]                      = "LOCKER ROOM";
            gameButtonMsgText[BACK]                             = "BACK";
            gameButtonMsgText[NEXT]                             = "NEXT";
            gameButtonMsgText[SELECT_EVENT]                     = "SELECT EVENT";
            gameButtonMsgText[PLAY]                             = "PLAY";
            gameButtonMsgText[READY_SET_GO]                     = "READY SET GO";
            gameButtonMsgText[RESULTS]                          = "RESULTS";
            gameButtonMsgText[INSTANT_REPLAY]                   = "INSTANT REPLAY";
            gameButtonMsgText[WORLD]                            = "WORLD";
            gameButtonMsgText[RETRY]                            = "RETRY";
            gameButtonMsgText[EVENT]                            = "EVENT";
            gameButtonMsgText[PROFILE]                          = "PROFILE";
            gameButtonMsgText[EVENT_MODE]                       = "EVENT MODE";
            gameButtonMsgText[STORY_MODE]                       = "STORY MODE";
            gameButtonMsgText[CONTINUE]                         = "CONTINUE";
            // The word order can differ from the constant name: SPRINT_110M holds "110M SPRINT",
            // with the distance first.
            gameButtonMsgText[SPRINT_110M]                      = "110M SPRINT";
            gameButtonMsgText[SPRINT_200M]                      = "200M SPRINT";
            gameButtonMsgText[SPRINT_400M]                      = "400M SPRINT";
            // Likewise HURDLES_110M holds "110M HURDLES".
            gameButtonMsgText[HURDLES_110M]                     = "110M HURDLES";
            gameButtonMsgText[LONG_JUMP]                        = "LONG JUMP";
            gameButtonMsgText[MP_LONG_JUMP]                     = "MP LONG JUMP";
            // RELAY_4X100M holds "4X100M RELAY", keeping the upper-case X of the constant.
            gameButtonMsgText[RELAY_4X100M]                     = "4X100M RELAY";
            gameButtonMsgText[MP_RELAY]                         = "MP RELAY";
            gameButtonMsgText[LEVEL]                            = "LEVEL";
            gameButtonMsgText[BEST_TIME]                        = "BEST TIME";
            // RANK at 32 is the last slot reached through a constant. The next four writes use
            // bare numbers.
            gameButtonMsgText[RANK]                             = "RANK";
            // Slots 33 to 36 are filled by number, so nothing in this class ties a name to them.
            // Callers must use the same literal indexes.
            gameButtonMsgText[33]                               = "YES";
            // OK sits between YES at 33 and NO at 35, so a yes/no pair uses indexes 33 and 35,
            // which are not consecutive.
            gameButtonMsgText[34]                               = "OK";
            gameButtonMsgText[35]                               = "NO";
            // SETTINGS at 36 is the last valid index of the 37-slot array.
            gameButtonMsgText[36]                               = "SETTINGS";

            //-------------------------
			// Bluetooth Connectivity
			//-------------------------
            blueToothConnectivityMessages[0]                    = "Hello there!";
            // Entries 1 and 3 are yes/no questions about the toy. The YES and NO labels sit at
            // gameButtonMsgText 33 and 35.
            blueToothConnectivityMessages[1]                    = "Do you have the Mighty Runner toy to go with this game?";
            // Entry 2 gives an instruction that applies when the answer to entry 1 is yes.
            blueToothConnectivityMessages[2]                    = "If you do, make sure the bluetooth connection on your device is turned on!";
            blueToothConnectivityMessages[3]                    = "Do you have the Mighty Runner toy near you ready to play with?";
            // Entry 4 is the only upper-case entry in this array, written in the same style as the
            // button labels.
            blueToothConnectivityMessages[4]                    = "RECONNECT BLUETOOTH";
            // Entries 5 and 6 form a pair: the first reports the interrupted connection and the
            // second says what to check.
            blueToothConnectivityMessages[5]                    = "Your Bluetooth connection has been interrupted.";
			// Index 6 is the last valid slot of the seven-entry array.
			blueToothConnectivityMessages[6]                    = "Check your Mighty Runner toy and its batteries.";
            
            //-------------------------
			// Settings
			//-------------------------
            settingsText[0]                                     = "Are you sure you want to delete all profiles?";
            // Index 1 has no placeholder and is shown as it is.
            settingsText[1]                                     = "Can't play the tutorial without any profiles. Get out there and race!";
            // {0} is a string.Format placeholder and needs the manual path as argument 0. Without
            // a Format call the braces show literally.
            settingsText[2]                                     = "The instruction manual can be found at this path: {0}";
            
            //-------------------------
			// Achievement
			//-------------------------
            achievementScreenText[0]                            = "Delete All Achievement Data?";
            // Index 1 is the body text for the title at index 0.
            achievementScreenText[1]                            = "Are you sure you want to delete all achievement data?";
            // This needs two format arguments: {0} and {1}, for example 3 and 10 giving "3/10".
            achievementScreenText[2]                            = "ACHIEVEMENT STILL LOCKED: {0}/{1}";
            // Indexes 3 and 4 are short labels without placeholders.
            achievementScreenText[3]                            = "TAP TO COLLECT";
            // Index 4 is the last valid slot of the five-entry array.
            achievementScreenText[4]                            = "COLLECTED";

            // The only achievement title, held at index 0.
            achievementTitles[0]                                = "Achievement Unlocked!";
            // Paired with achievementTitles[0] by index.
            achievementDescriptions[0]                          = "You accessed the Achievements Screen for the first time!";

            //------------------------------
			// Locker Room
			//------------------------------
            lockerRoomText[0]                                   = "Are you sure you want to delete this profile?";
            // {0} takes the coin cost, for example 250 giving "spend 250 coins".
            lockerRoomText[1]                                   = "Are you sure you want to spend {0} coins?";
            // This line uses a double hyphen rather than a dash character, so it needs no extra
            // glyphs.
            lockerRoomText[2]                                   = "Can't afford this item -- get out there and run to get coins!";
            // An upper-case prompt with no placeholder.
            lockerRoomText[3]                                   = "ENTER NAME";
            // Entries 4 to 6 read as a sequence: a shirt prompt, then a hair color prompt after
            // the named greeting, then a closing line.
            lockerRoomText[4]                                   = "Try on a different shirt!";
            // {0} takes the player's name.
            lockerRoomText[5]                                   = "Great job {0}! Now change your hair color!";
            // Index 6 is the last valid slot of the seven-entry array.
            lockerRoomText[6]                                   = "Looks good! You can change your shirt, shorts, or even eye color at any time!";
            

            //-------------------------
            // Tutorial strings
            //-------------------------
            tutorialText[0]                                     = "Welcome to the SelraRa Super Sports Training Academy. Here you'll learn to be the best of the best!";
			// Some tutorial lines contain curly apostrophes and an en dash, so the UI font must
			// include those glyphs.
			tutorialText[1]                                     = "OK, let's get started. I’m going to show you how to become a super star and have amazing adventures!";
			// This line names the pause button on the screen and the START symbol on the mat.
			tutorialText[2]                                     = "You can pause the game at any time, by pressing the pause button on the screen or the START symbol on the mat.";
			tutorialText[3]                                     = "Let's begin by tapping on the 100 meter event button!";
			// Indexes 4 to 8 form a run of running instructions, from foot placement to
			// encouragement.
			tutorialText[4]                                     = "Let's start with the basics. I'm going to teach you how to run faster than you ever have before!";
			tutorialText[5]                                     = "Place your feet on the foot pictures on the mat.";
			tutorialText[6]                                     = "Run on the spot and watch your avatar run in the game.";
			tutorialText[7]                                     = "Lift those knees!";
			tutorialText[8]                                     = "You can do it!";
			// Indexes 9 and 10 belong to a longer event, after the shorter running steps.
			tutorialText[9]                                     = "Let's try a longer event and see how you do.";
			tutorialText[10]                                    = "Keep going! You're doing great!";
			tutorialText[11]                                    = "Let's try to jump over some obstacles next!";
			// The en dash in this line is a non-ASCII character, like the curly apostrophes at
			// indexes 1 and 13.
			tutorialText[12]                                    = "To jump over hurdles, place both feet on the foot pictures and jump in the air – watch your character jump in the game.";
			// "you’re" here uses a curly apostrophe while most other lines use a straight one, so
			// an exact text search for "you're" misses this entry.
			tutorialText[13]                                    = "Time your jump so you take off before the obstacle. When you’re over the green symbol, jump!";
			tutorialText[14]                                    = "You did great in that last event. Let's try something a bit harder.";
			tutorialText[15]                                    = "Place both feet on the mat and jump in the air to jump in the game.";
			// A one-word call with no placeholder.
			tutorialText[16]                                    = "JUMP!";
			tutorialText[17]                                    = "Well, I think you're ready to get out there and start racing!";
			// The quoted 'WORLD' matches gameButtonMsgText[WORLD], so renaming that button label
			// means editing this sentence too.
			tutorialText[18]                                    = "Whenever you're ready, press the 'WORLD' button!";
			// From index 19 onward the lines are prompts for particular obstacles rather than the
			// ordered introduction held in 0 to 18.
			tutorialText[19]                                    = "Walk slowly and carefully across the log so you don't fall!";
			tutorialText[20]                                    = "Walk more slowly so you stop wobbling! Watch your wobble-meter!";
			// Entries 20 and 21 carry the same text, so either index shows the same prompt.
			tutorialText[21]                                    = "Walk more slowly so you stop wobbling! Watch your wobble-meter!";
			tutorialText[22]                                    = "You don't have to run when sliding down muddy hills!";
			tutorialText[23]                                    = "Hop with both feet on the stones!";
			// Index 24 tells the player not to run, and index 25 then says running is allowed
			// again.
			tutorialText[24]                                    = "Don't run! Use the left and right buttons to change lanes!";
            tutorialText[25]                                    = "You can run again now! Go, go, go!!";
			tutorialText[26]                                    = "To jump over the obstacle, hop with both feet!";
			// The MIGHTY RUNNER button is named in capitals here and again at indexes 30 and 33.
			tutorialText[27]                                    = "First hop, then slide under the trap using the MIGHTY RUNNER button!";
			// The quoted 'JUMP' refers to a label on an on-screen bar, not to a button string in
			// gameButtonMsgText.
			tutorialText[28]                                    = "Hop on the hippo when the circle is on 'JUMP' on the bar!";
			tutorialText[29]                                    = "Run your fastest to get up the muddy mountainside!!";
			tutorialText[30]                                    = "Use the MIGHTY RUNNER button to slide under obstacles!";
            tutorialText[31]                                    = "Run really fast to escape spider webs!";
			// This line uses a plain hyphen with spaces around it, not an en dash.
			tutorialText[32]                                    = "Tiptoe slowly so you don't disturb the zombies - DON'T WALK QUICKLY!";
			// Index 33 is the last valid slot of the 34-entry array.
			tutorialText[33]                                    = "Use the MIGHTY RUNNER button to bash zombies!";

			//-------------------------
			// Track and Field
			//-------------------------
			trackAndFieldText[0]                                = "ROUND 1";
			// ROUND 1, ROUND 2 and FINAL ROUND at indexes 0 to 2 form a three-step sequence by
			// index.
			trackAndFieldText[1]                                = "ROUND 2";
			trackAndFieldText[2]                                = "FINAL ROUND";
			// Index 3 holds the same text as gameButtonMsgText[SELECT_EVENT].
			trackAndFieldText[3]                                = "SELECT EVENT";
            // Slots 4 to 9 are set to string.Empty rather than left null, so reading them yields
            // an empty label instead of a null.
            trackAndFieldText[4]                                = string.Empty;
            trackAndFieldText[5]                                = string.Empty;
            trackAndFieldText[6]                                = string.Empty;
            trackAndFieldText[7]                                = string.Empty;
            trackAndFieldText[8]                                = string.Empty;
            // Index 9 is the last valid slot of the 10-entry array.
            trackAndFieldText[9]                                = string.Empty;

            //-------------------------
			// Mode-Select
			//-------------------------
            modeSelectText[0]                                   = "Do you want to continue or start again?";
            // This is shown in place of story mode when the toy is not connected, as the text
            // itself states.
            modeSelectText[1]                                   = "The Mighty Runner toy needs to be connected to play Story Mode.";

			//-------------------------
			// Course Names - Amazon
			//-------------------------
			courseNameAmazon[0]                                 = "SPLASH DOWN";
			// Index n is level n + 1: STEPPING STONES at index 1 is the level labelled Level 2 in
			// the story comments below.
			courseNameAmazon[1]                                 = "STEPPING STONES";
			courseNameAmazon[2]                                 = "BROKEN TREE LANE";
			courseNameAmazon[3]                                 = "HEAVENLY FALLS";
			courseNameAmazon[4]                                 = "MIGHTY GONGEES";
			courseNameAmazon[5]                                 = "PITFALL PERIL";
			courseNameAmazon[6]                                 = "HIPPO HAVEN";
			courseNameAmazon[7]                                 = "MUDDY MAYHEM";
			courseNameAmazon[8]                                 = "BEEHIVE BONANZA";
			// Indexes 9 to 11 are the three temple courses, each matching a temple intro at the
			// same index.
			courseNameAmazon[9]                                 = "THE ANCIENT TEMPLE";
			courseNameAmazon[10]                                = "THE LOST TEMPLE";
			courseNameAmazon[11]                                = "THE HIDDEN TEMPLE";
			courseNameAmazon[12]                                = "RUMBLE RUN";
			courseNameAmazon[13]                                = "TRICKY TRAILS";
			// Index 14 is followed by the last Amazon course at 15.
			courseNameAmazon[14]                                = "SPIKEY STAKE STAND";
            // Each course name's index matches the level index used by levelStoryIntroAmazon and
            // levelStoryOutroAmazon.
            courseNameAmazon[15]                                = "THE GRAND TEMPLE OF GAH-GAGA";

			//-------------------------
			// Course Names - Zombie
			//-------------------------
			courseNameZombie[0]                                 = "HOME SWEET HOME";
			// As with Amazon, index n is level n + 1, so CUCKOO LANE at index 1 is zombie level 2.
			courseNameZombie[1]                                 = "CUCKOO LANE";
			courseNameZombie[2]                                 = "A WALK IN THE PARK";
			courseNameZombie[3]                                 = "OLD JACKSON'S MILL";
			courseNameZombie[4]                                 = "HAYSTACK HOMESTEAD";
			courseNameZombie[5]                                 = "BOXCART BEND";
			courseNameZombie[6]                                 = "HOMESTEAD HIGHWAY";
			courseNameZombie[7]                                 = "MOOSE MOUNTAIN MOTORWAY";
			courseNameZombie[8]                                 = "CORN COB CREEK";
			courseNameZombie[9]                                 = "EERIE DUSK DRIVE";
			courseNameZombie[10]                                = "BOXCART BRAINWAVES";
			courseNameZombie[11]                                = "HIGHWAY HIJINX";
			courseNameZombie[12]                                = "ROUTE SIXTY-SIX";
			courseNameZombie[13]                                = "MYSTIC BEND";
			courseNameZombie[14]                                = "CONGESTION JUNCTION";
			// Index 15 is the last zombie course with an intro entry, and its outro spans entries
			// 15 to 17.
			courseNameZombie[15]                                = "MIGHTY GIANT ESCAPE";
			// From index 16 on, the names have no story text in either zombie array, because outro
			// entries 16 and 17 hold later pages of level 16.
			courseNameZombie[16]                                = "ARCTIC PARK ANTICS";
			courseNameZombie[17]                                = "FROSTY FROLICS";
			// The trailing period is part of the name and is shown with it.
			courseNameZombie[18]                                = "BLIZZARD BLVD.";
			courseNameZombie[19]                                = "SNOWMAN SLALOM";
			// Entries 16 to 20 have no matching intro entries, because levelStoryIntroZombie stops
			// at index 15.
			courseNameZombie[20]                                = "DOWNHILL DANGER";

			//-------------------------
			// Story Intro Amazon
			//-------------------------
			// Level 1 - Splash-Down
			levelStoryIntroAmazon[0]                            = new string[] { "Welcome to Um-Um Kingdom, {0}!", "Our home in the Far-Far Valley Rainforest.", "Chief A'GoGo is my name. Thank you for coming to our aid so quickly.", "Wow, you already found one of the missing totems!", "You see, the animals are too scared to come out since our magical", "guardian Totem Toe-Tee and the others have gone missing.", "With your help we will be able to find them all and", "restore peace and happiness to our jungle paradise.", "I'll be helping you along the way. Let's get going!" };

			// Level 2 - Stepping Stones
			levelStoryIntroAmazon[1]                            = new string[] { "The mighty river Gongees is but a mere trickle here...", "We used to fish in the river until the fish got frightened away.", "The fishermen made stepping stones to cross the river.", "A wise adventurer would use these to cross safely." };

			// Level 3 - Broken Tree Lane
			levelStoryIntroAmazon[2]                            = new string[] { "Once there was a mighty volcano that changed the land forever.", "Watch out for cracks in the ground that have opened up.", "Many of the giant trees that have grown here for thousands of years have toppled over.", "Take it slow and easy when balancing across." };

			// Level 4 - Heavenly Falls
			levelStoryIntroAmazon[3]                            = new string[] { "Ahead lie the foothills of the great mountain range Monte-Monte.", "The trail twists and turns along the cliff edge.", "Look out for rainbows as you hop past the waterfalls!" };

			// Level 5 - Mighty Gongees
			levelStoryIntroAmazon[4]                            = new string[] { "The mighty River Gongees lies ahead.", "It flows strong and fast and the currents are dangerous!", "Only the quick will be able to cross." };

			// Level 6 - Pit Fall Peril
			levelStoryIntroAmazon[5]                            = new string[] { "Our elders talk of an ancient tribe that used to live in these parts and legend of a sacred temple.", "Tread carefully adventurer, the path leading to the temple is full of treacherous traps and spikey surprises." };

			// Level 7 - Hippo Haven
			levelStoryIntroAmazon[6]                            = new string[] { "The Gongees below has flooded, making things wet and slippery!", "Careful not to get your clothes all muddied up.", "Luckily hippos don't wear clothes so they don't mind being a muddy mess.", "Maybe they'll help you hippo hop-hop across the river!" };

			// Level 8 - Muddy Mayhem
			levelStoryIntroAmazon[7]                            = new string[] { "Whoa, mighty adventurer, I hope you like mud - there's mucho muddy mayhem ahead!", "Get ready to scramble up slippery slopes.", "Fingers crossed the Totem isn't buried under all those muddy mounds!" };

			// Level 9 - Beehive Bonanza
			levelStoryIntroAmazon[8]                            = new string[] { "Queen BumBum, Queen of the bumblebees, lives in a giant bee hive here.", "Be careful not to upset her as she is very protective of her honey and doesn't allow anyone near her hives!", "Hmmmn. Honey is my favorite treat.", "Can you get me some? I hope you haven't got a sweet tooth!" };

			// Level 10 - The Ancient Temple
			levelStoryIntroAmazon[9]                            = new string[] { "So this must be the Temple of Tok-Tik.", "Tales of this and other temples have been passed down through generations in our villages.", "My tribe has never entered the temple, we don't know what it contains,", "but with all these traps, there must be something special inside!", "The ancients blocked the temple entrance with a heavy stone slab.", "It will take a Mighty effort to lift it! Let's get going!" };

			// Level 11 - The Lost Temple
			levelStoryIntroAmazon[10]                           = new string[] { "You've done so well to make it this far, mighty adventurer. Ahead lies the Lost Temple of Lai-Lo.", "I'd forgotten all about it til now - you must forgive me, I'm getting old.", "It looks very dark in there. The perfect place to hide some treasure, don't you think?" };

			// Level 12 - The Hidden Temple
			levelStoryIntroAmazon[11]                           = new string[] { "This must be the Hidden Temple of Oha-Hee.", "Look! We nearly missed it because of all the overgrown vines.", "I wonder what creepy crawlies have made their home inside those dark corridors?", "That must be the way in. Come on, let's go and see." };

			// Level 13 - Rumble Run
			levelStoryIntroAmazon[12]                           = new string[] { "Those ancient ancestors were a sneaky bunch! Very mysterious.", "Our tribe couldn't understand a word they said. Something about a ball...?", "Tread carefully, adventurer!" };

			// Level 14 - Tricky Trails
			levelStoryIntroAmazon[13]                           = new string[] { "Phoo-wee. I could do with a breather after that last temple run!", "There's nothing but winding trails and nature ahead, I hope. It's so nice to be outside again.", "We must be closing in on Totem Toe-Tee by now. Full steam ahead, {0}!" };

			// Level 15 - Spikey Stake Stand
			levelStoryIntroAmazon[14]                           = new string[] { "Amazing job, {0}!", "Even I didn't think it would be this difficult, but you've done so great to get here.", "I'm so glad I asked you along!" };

			// Level 16 - Grand Temple of Gah-Gaga
			levelStoryIntroAmazon[15]                           = new string[] { "That must be the Grand Temple of Gah-GaGa." };

			//-------------------------
			// Story Outro Amazon
			//-------------------------
			// Level 1 - Splash-Down
            levelStoryOutroAmazon[0]                            = new string[] { "Welcome to Um-Um Kingdom, {0}!", "Our home in the Far-Far Valley Rainforest.", "Chief A'GoGo is my name. Thank you for coming to our aid so quickly.", "Wow, you already found one of the missing totems!", "You see, the animals are too scared to come out since our magical", "guardian Totem Toe-Tee and the others have gone missing.", "With your help we will be able to find them all and", "restore peace and happiness to our jungle paradise.", "I'll be helping you along the way. Let's get going!" };

			// Level 2 - Stepping Stones
			levelStoryOutroAmazon[1]                            = new string[] { "Good job! You made it in record time. I hope you didn't get your feet too wet!" };

			// Level 3 - Broken Tree Lane
			levelStoryOutroAmazon[2]                            = new string[] { "You made it, {0}. That wasn't too difficult, was it?", "Rumor has it that beyond here lies an ancient temple.", "Be careful where you tread, young adventurer!" };

			// Level 4 - Heavenly Falls
			levelStoryOutroAmazon[3]                            = new string[] { "High five! You're here, {0}!", "Did you see all the beautiful views?", "If only we could see where Totem Toe-Tee is from way up here." };

			// Level 5 - Mighty Gongees
			levelStoryOutroAmazon[4]                            = new string[] { "Hooray, you're here!", "How did you make it all the way across without getting soaking wet?!", "After all this splashing around, I'm ready for some sushi!" };

			// Level 6 - Pit Fall Peril
			levelStoryOutroAmazon[5]                            = new string[] { "That was close.", "Glad you made it through in one piece - what a mighty effort!", "Is that the temple entrance I see ahead?" };

			// Level 7 - Hippo Haven
			levelStoryOutroAmazon[6]                            = new string[] { "Hip-hip-hooray, you made it across! Even the Mighty Gongees cant stop you!", "Look! There's a temple ahead. Are you ready?? Let's go!" };

			// Level 8 - Muddy Mayhem
			levelStoryOutroAmazon[7]                            = new string[] { "Good going, {0}!", "You must be out of breath after all that hard work!", "Behold the temple ahead. Perhaps Totem Toe-Tee is hidden within...", "Wait... in the distance...", "Is that the top of another temple poking through the trees?", "Perhaps Totem Toe-Tee is hidden within..." };

			// Level 9 - Beehive Bonanza
			levelStoryOutroAmazon[8]                            = new string[] { "Phew! That was a close one. I'm so glad Queen BumBum has buzzed off.", "Now where's my honey, cos I'm hungry." };

			// Level 10 - The Ancient Temple
			levelStoryOutroAmazon[9]                            = new string[] { "Another second and the temple would have collapsed on top of you!", "You may not have found Totem Toe-Tee, but that treasure sure looks cool!", "I bet it'd look even cooler on me!", "Now dust yourself off and let's get back to the mission!" };

			// Level 11 - The Lost Temple
			levelStoryOutroAmazon[10]                           = new string[] { "My goodness, that was mighty close!", "My tribe will be speaking of your brave adventures for years to come.", "What a precious prize you discovered. Let's hang it up in my closet for safekeeping.", "With your super skills, we're sure to find Totem Toe-Tee soon!" };

			// Level 12 - The Hidden Temple
			levelStoryOutroAmazon[11]                           = new string[] { "Great job on making your way out of there!", "I'm glad you went in and not me - all those bats and spiders give me the heebie-jeebies.", "Wow! That treasure you found sure looks heavy - why don't I hold onto it for you?" };

			// Level 13 - Rumble Run
			levelStoryOutroAmazon[12]                           = new string[] { "Oof, you nearly got flattened like a pancake. Mmmm, pancakes...Where's that maple syrup?", "Those ancient ancestors had such original ideas for making traps. A giant ball? Who would have thought?" };

			// Level 14 - Tricky Trails
			levelStoryOutroAmazon[13]                           = new string[] { "Buzzing bees, mucky mudslides, spiky spear traps", "can't stop a heroic adventurer like you, {0}!", "Asking you to help on such a dangerous quest was indeed a great idea of mine. Yay, go Chief A'GoGo!", "Before you lies the Grand Temple of Gah-GaGa.", "I have a hunch Totem Toe-Tee is here.", "We've seen so much and traveled far, where else could he be?!", "Once Totem Toe-Tee is returned, we will celebrate with a mighty feast! I'm getting hungry, so let's go!" };

			// Level 15 - Spikey Stake Stand
			levelStoryOutroAmazon[14]                           = new string[] { "Can you see the top of The Grand Temple ahead? We're nearly there!", "Tighten those laces and let's get going! Say, I like your sneakers - my feet are hurting..." };

			// Level 16 - Grand Temple of Gah-Gaga
			levelStoryOutroAmazon[15]                           = new string[] { "You did it, {0}!", "You found Totem Toe-Tee!", "What joy, now that the jungle is safe and all our animal friends are returning home to celebrate!", "Such a fun journey we've had and look at all of my shiny new treasures!", "Thank you for your help, we knew you could do it!", "Now let's get to feasting!!!" };

			//-------------------------
			// Story Intro Zombie
			//-------------------------
			// Level 1 - Home Sweet Home
			levelStoryIntroZombie[0]                            = new string[] { "Morning, Homeroom 13! Wakey wakey! It's day 3 of Science Week.", "I hope you all can hear me on the walkie talkies we made in class yesterday!", "I'm sure you're all as excited as I am to see how our brain-wave capture project has worked out.", "We'll need to upload the data and collect all the homework before first bell,", "so let's meet up in front of the school gates! We're sure to take first prize this year.", "Race you there!", string.Empty };

			// Level 2 - Cuckoo Lane
			levelStoryIntroZombie[1]                            = new string[] { "{0}, if my calculations are correct, and they usually are,", "the completion of our experiment may have interrupted the", "brainwave synapse flow of those caught in the effected radii, causing this baffling behavior.", "I'll need to investigate further.", "I'll locate keys to the schoolbus and you head into the neighborhoods to find your classmates.", "Start on Cuckoo Lane - keep your head down and be extra careful. You never who or WHAT you'll run into!" };

			// Level 3 - A Walk in the Park
			levelStoryIntroZombie[2]                            = new string[] { "Roughly speaking, the probability our brainwave frequency experimental study", "has something to do with this mayhem is 99.998%!", "I fear our Science Fair project has gone horribly wrong!", "There must be a way for us to reverse the effects of this, ahem, glitch.", "First and foremost, we simply must retrieve all the information from the", "walkie-talkies and rescue your classmates... At the same time, of course!", "What a wonderfully win-win situation!" };

			// Level 4 - Old Jackson's Mill
			levelStoryIntroZombie[3]                            = new string[] { "The Old Jackson Mill is up ahead, past Nordquist's Farm'n'Feed'n'Fixin's.", "If you run into trouble, and one would certainly hope you wouldn't,", "might I suggest taking cover in the cornfields.", "Hmmm...it's harvest time - I hope zombies don't like the taste of corn!" };

			// Level 5 - Haystack Homestead
			levelStoryIntroZombie[4]                            = new string[] { "This road leads down into the valley of Haystack Homestead.", "I calculate the precise gradient of the incline on this hill,", "combined with acute tail wind and fluctuating", "humidity levels create the perfect conditions for extended momentum on an unpowered wheel based platform." };

			// Level 6 - Boxcart Bend
			levelStoryIntroZombie[5]                            = new string[] { "The winding, narrow stretch of road ahead leads down to the finish line of the annual boxcart races.", "I'm simply baffled as to understand why they insist on", "holding this event, during Science Week ever single year!", "Hmmm, this would, perhaps, explain why Science Fair attendance is at an all-time low!" };

			// Level 7 - Homestead Highway
			levelStoryIntroZombie[6]                            = new string[] { "Phew, the highway at last! Those haybales were making my hay fever go haywire!", "AAA-CHOO! *sniffle-sniffle*", "...oh dear, let's hit the highway, before the zombies and my suffering sinuses attack!" };

			// Level 8 - Moose Mountain Motorway
			levelStoryIntroZombie[7]                            = new string[] { "Most intriguing. All this homework and data collected is proving quite useful.", "We'll get to the bottom of this bizarre brainwave blunder, but,", "for now, let's focus on finding the rest of the class.", "A weak, but trackable signal IS coming from Moose Mountain Motorway.", "Let's advance onward, {0}!" };

			// Level 9 - Corn Cob Creek
			levelStoryIntroZombie[8]                            = new string[] { "Corn Cob Creek has the largest cornfields this side of Moose Mountain!", "You know, I am allergic to corn, wheat, most grains and produce,", "as well as nuts and seeds, eggs, some fruit, hay, bees...", "The harvest will surely be delayed and we're to blame!", "Oh dear me. AAA-CHOOO!! All this corn, oh dear. " };

			// Level 10 - Eerie Dusk Drive
			levelStoryIntroZombie[9]                            = new string[] { "Back to civilization...or what's left of it!!!", "{0}, keep your elbows up!", "Bash away at two or three zombies, but any more...hightail and run!" };

			// Level 11 - Boxcart Brainwaves
			levelStoryIntroZombie[10]                           = new string[] { "Oh wonderful! The data I've anaylzed, thus far, is highly illuminating, indeed!", "We've all been wondering why children are not affected and", "I am on the verge of a most fascinating breakthrough.", "I just need a little more time to extrapolate this theory further.", "Wait, is that Cindy's walkie-talkie signal coming in loud and clear?", "Find her quickly, {0}! We need to fill in the final puzzle pieces!" };

			// Level 12 - Highway Hijinx
			levelStoryIntroZombie[11]                           = new string[] { "Highway planning involves the estimation of current and future traffic volume", "with engineers who strive to predict and analyze all possible road systems.", "Some considerations are the adverse effects on the environment,", "such as noise, air and water pollution, in addition to all other ecological impacts.", "I don't suppose they could've predicted all of this Science Fair zombie nonsense. Oh dear...." };

			// Level 13 - Route Sixty-Six
			levelStoryIntroZombie[12]                           = new string[] { "AAA-CHOO!!", "I said billions, {0}, not millions.", "It's all about the number of neurons -", "and there are approximately 86 BILLION neurons in the average adult male brain!", "And in my case...TRILLIONS!", "I will theorize further when I have more information.", "We need more data, so onwards with the mission." };

			// Level 14 - Mystic Bend
			levelStoryIntroZombie[13]                           = new string[] { "At last, {0}!", "I've finally deduced why my own brain has remained intact and un-zombified.", "A lifetime of immune system hypersensitivity and allergic reactions", "to simply EVERYTHING in the environment has come to some good!", "The acute nasal congestion I experience on an unrelenting", "and continuous basis is the variable offsetting,", "if not completely averting, the flow of modulated brainwaves", "beyond the impacted temporal and frontal lobes!", "Yes, it all makes perfect sense! I wonder what other", "variables are coming into play here, though..." };

			// Level 15 - Congestion Junction
			levelStoryIntroZombie[14]                           = new string[] { "Allergic Rhinitis, {0}, allergic Rhinitis.", "More commonly known as hay fever, of course.", "As you well know, the quickest path into the brain is", "through one's nasal cavities. Humanoid biology, 101.", "My blocked nostrils have acted as barriers, thus preventing the brainwave distortions,", "and thereby nullifying the zombiefication that has afflicted", "the rest of the poor population. Hurrah for me!!", "But, oh dear - AAA-CHOO!" };

			// Level 16 - Mighty Giant Escape
			levelStoryIntroZombie[15]                           = new string[] { "Would you mind handing me that socket wrench?", "A couple more tweaks to this ingenious invention of mine and I do believe we are good to go!", "{0}, scout ahead!", "Create a distraction, while I prepare to initiate startup sequence..." };

			//-------------------------
			// Story Outro Zombie
			//-------------------------
			// Level 1 - Home Sweet Home
			levelStoryOutroZombie[0]                            = new string[] { "{0}, you're the first one here. Now that is a first!", "But, oh dear, what's happened to everyone?", "I've checked every book, nook and cranny, we're the", "only ones here and no one is on their walkie-talkies.", "What's that you say? Neighbors looking and behaving oddly? Most strange.", "Let me think...the take-home assignment should have been", "relatively straight forward to successfully complete.", "Hmmmn...converging dishwasher and washing machine oscillations...", "magnified through microwave maximum-wattage frequency...", "walkie-talkie output amplified through coaxial cable WIFI connections....no, no, no, surely not. " };

			// Level 2 - Cuckoo Lane
			levelStoryOutroZombie[1]                            = new string[] { "You rescued ROBERTO! Amazing work, {0}!", "Downloading data from Roberto's walkie-talkie now. Clearly an \"A\" grade math student.", "However, it appears we'll need to collect all the data files from each walkie-talkie", "to build to a complete picture of what has gone wrong.", "The streets are chock full of malfunctioning minds.", "Could the countryside be any safer from these brainwashed hordes?!", "Let's see how far this zombie madness has spread." };

			// Level 3 - A Walk in the Park
			levelStoryOutroZombie[2]                            = new string[] { "Tremendous work retrieving TAMMY from all this terrible trouble.", "I've requisitioned the schoolbus for the very same purpose.", "Greats minds think alike, {0}.", "I'm picking up a strong walkie-talkie signal from the countryside - let's see who we can save!" };

			// Level 4 - Old Jackson's Mill
			levelStoryOutroZombie[3]                            = new string[] { "My goodness, too close for comfort. I didn't know zombies could drive.", "They nearly turned you and PHILIP into popping corn!", "AAA-CHOO!! Dear me! Looks like my allergies are flaring up. And at such an inconvenient time!!", "{0}, let's take to the road, before my nose starts running faster than your feet!" };

			// Level 5 - Haystack Homestead
			levelStoryOutroZombie[4]                            = new string[] { "Top marks, {0}!", "I see you had the foresight to jump directly into", "the boxcart, thus prolonging momentum further.", "Oh, and splendid job saving SUNITA. I'd completely forgotten", "about her in all this physics-based excitement." };

			// Level 6 - Boxcart Bend
			levelStoryOutroZombie[5]                            = new string[] { "You buzzed down that hill like a bolt of boxcart lightning.", "I dare say, not as much fun as winning a set of shiny", "new beakers or solving Science Fair trivia equations!", "What was that you said, {0}? Zombie hordes?", "Yes, yes, quite right, back to the business at hand.", "Help DAN into the bus and let's get going!" };

			// Level 7 - Homestead Highway
			levelStoryOutroZombie[6]                            = new string[] { "You found a clear path through those congested lanes - excellent work, {0}.", "More importantly, looks like my nasal congestion has all but cleared!", "Stellar work on rescuing STEVE!", "You scout the countryside ahead whilst I input Steve's homework data into the scientific formulae." };

			// Level 8 - Moose Mountain Motorway
			levelStoryOutroZombie[7]                            = new string[] { "{0}, you commandeered a tricycle?!", "What fantastic luck coming across an un-manned, human-powered, three-wheeled contraption!", "Catch your breath and I'll take this moment to extrapolate the data from JILL's homework." };

			// Level 9 - Corn Cob Creek
			levelStoryOutroZombie[8]                            = new string[] { "That harvester nearly made high-fructose corn syrup out of you and CARLOS!", "Always a good idea to keep away from zombies AND high-fructose corn syrup, children!" };

			// Level 10 - Eerie Dusk Drive
			levelStoryOutroZombie[9]                            = new string[] { "My goodness, you got NICK out of there in the nick of time!", "A freaky photo finish! One for the Halloween scrap book, if ever there was! Hmmm...", "Note to self: Propose for next year's prize-winning science project a photo light box camera", "with featured capability to freeze the person or subjects in the frame, to", "allow for increased shutter speed and capture of optimal image clarity." };

			// Level 11 - Boxcart Brainwaves
			levelStoryOutroZombie[10]                           = new string[] { "AAA-CHOOO!! CINDY, your homework and the data from your walkie-talkie have confirmed my hypothesis!", "BRAIN MASS DENSITY!", "Only adult-size brains are picking up these frequency modulations.", "Brainwaves aren't being cataloged by our walkie-talkies, they're being modulated!", "What baffles me is....if brain mass density is the determining factor in zombification,", "one would imagine I would be the first to succumb. Hmmm...." };

			// Level 12 - Highway Hijinx
			levelStoryOutroZombie[11]                           = new string[] { "I'm delighted to see how well my walkie-talkie design is holding up in this imminent apocalypse!", "Without it we wouldn't have found dear RACHEL!", "Oh dear...not so dear Rachel- I'm afraid her homework", "was a frightful mess! Not the mathematician, I fear!", "I suggest an afterschool tutoring program,", "once we extricate ourselves from this current pickle, of course!" };

			// Level 13 - Route Sixty-Six
			levelStoryOutroZombie[12]                           = new string[] { "What a great team we make! You were out saving PAULO and", "I've been here saving the planetary population!", "You see, the adult brain, as you well know, is roughly only 5.04% larger than that of a child.", "Indeed it is this slight variation in proportional density that allows the adult brain to absorb", "the mindbending brainwave patterns we inadvertantly", "commenced transmitting during our experiment last night...", "That still does not explain my own condition, and no, I am not referring to the runny nose." };

			// Level 14 - Mystic Bend
			levelStoryOutroZombie[13]                           = new string[] { "Sightings of giant zombies!! Is that why poor little OLIVER was trembling so?", "If my nasal congestion prevents zombification, surely other variables within the", "human body exist to trigger mutations on a cellular level and...of course!", "These giants aren't slumbering! They've entered into a catatonic state and will likely remain as such,", "until the cellular transmogrification process is complete.", "We haven't much time before these bumbling behemoths awaken.", "Hurry, everyone - we must find a way to reverse this process!" };

			// Level 15 - Congestion Junction
			levelStoryOutroZombie[14]                           = new string[] { "Super-sized Zombies, you say?!", "Why yes, of course - if my sniffling sneezer prevents zombification,", "other humanoid factors must exist to trigger a menagerie of molecular mutations...", "With VALERIE's valuable data, the final pieces of the puzzle are coming together.", "I just need a little more time to find a cure and reverse this wretched reaction." };

			// Level 16 - Mighty Giant Escape
			levelStoryOutroZombie[15]                           = new string[] { "At last, the Microwave Induction Gyroscopic Hyperflux Transmodulating Yoke, or M.I.G.H.T.Y, as I like to call it, is ready!", "" };
			// The final zombie outro continues here. Indexes 15, 16 and 17 are consecutive pages
			// of the level-16 ending, each ending in an empty line.
			levelStoryOutroZombie[16]                           = new string[] { "Now I simply flip this switch...", string.Empty };
			// This is the last valid index of levelStoryOutroZombie, whose length is 18.
			levelStoryOutroZombie[17]                           = new string[] { "Et voila... zombie to human transmogrification is complete!!", string.Empty };

			//-------------------------
			// Loading hints - LockerRoom
			//-------------------------
			loadingHintTitleLockerroom[0]                       = "CHANGE YOUR LOOK";
			// These texts contain no format placeholders.
			loadingHintDescriptionLockerroom[0]                 = "Customize your avatar in the Locker Room.";
			// Both locker room hints use the same image path.
			loadingHintImageLockerroom[0]                       = "Textures/Loading/loading_choose_your_look";

			// Slot 1 of each locker room array together forms the second locker room hint.
			loadingHintTitleLockerroom[1]                       = "UNLOCK NEW OUTFITS";
			loadingHintDescriptionLockerroom[1]                 = "Unlock fun new outfits!";
			// Same path as slot 0, so both locker room hints show one image.
			loadingHintImageLockerroom[1]                       = "Textures/Loading/loading_choose_your_look";

			// -------------------------
			// Loading hints - Track
			// -------------------------
			loadingHintTitleTrack[0]                            = "OBSTACLE JUMP";
			// The <color> tag is Unity rich text. It renders as red only on a Text component with
			// rich text enabled; otherwise the tag shows literally.
			loadingHintDescriptionTrack[0]                      = "Jump when in the <color=#FF0000FF>red</color> jump zone!";
			// The image entries are asset path strings, not loaded textures. Whatever consumes
			// them does the loading.
			loadingHintImageTrack[0]                            = "Textures/Loading/loading_jump_redzone";

			// -------------------------
			// Loading hints - Amazon
			// -------------------------
			loadingHintTitleAmazon[0]                           = "WARNING SIGNS";
			// Plain text. Amazon slot 0 becomes generic slot 3.
			loadingHintDescriptionAmazon[0]                     = "Follow the hint symbols to clear obstacles.";
			// Each image path names a file under Textures/Loading, matching the hint topic.
			loadingHintImageAmazon[0]                           = "Textures/Loading/loading_warning_signs";

			// Amazon slot 1 becomes generic slot 4.
			loadingHintTitleAmazon[1]                           = "MUDSLIDE";
			loadingHintDescriptionAmazon[1]                     = "You don't have to run when sliding down the mudslide. Relax!";
			// The image path matches the mudslide topic of this hint.
			loadingHintImageAmazon[1]                           = "Textures/Loading/loading_mudslide";

			// Amazon slot 2 becomes generic slot 5.
			loadingHintTitleAmazon[2]                           = "BALANCING";
			// The color is given as RRGGBBAA hex inside a rich-text tag. The same green is used
			// again at index 3.
			loadingHintDescriptionAmazon[2]                     = "Take each step when the pointer is in the <color=#58B733FF>green</color> area.";
			// The image path names the log balance picture that goes with the pointer hint.
			loadingHintImageAmazon[2]                           = "Textures/Loading/loading_log_balance";

			// Amazon slot 3 becomes generic slot 6.
			loadingHintTitleAmazon[3]                           = "HIPPO BOUNCE";
			loadingHintDescriptionAmazon[3]                     = "Jump when the pointer is in the <color=#58B733FF>green</color> zone, or when the character is on the hippo.";
			// The image path names the hippo jump picture.
			loadingHintImageAmazon[3]                           = "Textures/Loading/loading_jump_hippo";

			// Amazon slot 4 becomes generic slot 7.
			loadingHintTitleAmazon[4]                           = "HOPSCOTCH";
			loadingHintDescriptionAmazon[4]                     = "Match the footprints on the tiles.";
			// The image path names the hopscotch picture.
			loadingHintImageAmazon[4]                           = "Textures/Loading/loading_hopscotch";

			// Amazon slot 5 becomes generic slot 8, the last Amazon entry.
			loadingHintTitleAmazon[5]                           = "MIGHTY RUN";
			// This description is the same text as zombie hint 3.
			loadingHintDescriptionAmazon[5]                     = "Use the left and right buttons to change lanes!";
			// Slot 5 is the last valid index of the six Amazon hint arrays.
			loadingHintImageAmazon[5]                           = "Textures/Loading/loading_water_mightyrun";

			// -------------------------
			// Loading hints - Zombie
			// -------------------------
			loadingHintTitleZombie[0]                           = "JUMP";
			// Zombie slot 0 becomes generic slot 9.
			loadingHintDescriptionZombie[0]                     ="To jump, place both feet on the Foot symbols and leap into the air!";
			// The image path names the jump picture.
			loadingHintImageZombie[0]                           = "Textures/Loading/loading_jump";

			// Zombie slot 1 becomes generic slot 10.
			loadingHintTitleZombie[1]                           = "SLIDING";
			// This uses the same rich-text rule as the track hint. Here the color is purple.
			loadingHintDescriptionZombie[1]                     = "To Slide, press the MIGHTY RUNNER symbol on the mat when in the <color=#834BB6FF>purple</color> slide zone.";
			// The image path names the slide picture.
			loadingHintImageZombie[1]                           = "Textures/Loading/loading_slide";

			// Zombie slot 2 becomes generic slot 11.
			loadingHintTitleZombie[2]                           = "ZOMBIE BASH";
			loadingHintDescriptionZombie[2]                     = "Hit the Mighty Runner button to bash the zombies!";
			// The image path names the zombie punch picture.
			loadingHintImageZombie[2]                           = "Textures/Loading/loading_punch_zombies";

			// Zombie slot 3 becomes generic slot 12.
			loadingHintTitleZombie[3]                           = "BOXCAR";
			loadingHintDescriptionZombie[3]                     = "Use the left and right buttons to change lanes!";
			// Slot 3 is the last valid index of the four zombie hint arrays.
			loadingHintImageZombie[3]                           = "Textures/Loading/loading_boxcar";

			// -------------------------
			// Loading hints - Generic
			// -------------------------

			// Indexes 0, 1 >> Lockerroom
			loadingHintTitleGeneric[0]                          = loadingHintTitleLockerroom[0];
			// The generic hints copy from the section arrays, so the section arrays must be filled
			// first. If this block moves above them, it copies nulls.
			loadingHintDescriptionGeneric[0]                    = loadingHintDescriptionLockerroom[0];
			// Each copy moves a string reference. Strings are immutable, so reassigning a section
			// slot later leaves the generic slot holding the old string.
			loadingHintImageGeneric[0]                          = loadingHintImageLockerroom[0];

			// For the locker room, generic index equals section index: locker slots 0 and 1 go to
			// generic 0 and 1.
			loadingHintTitleGeneric[1]                          = loadingHintTitleLockerroom[1];
			loadingHintDescriptionGeneric[1]                    = loadingHintDescriptionLockerroom[1];
			loadingHintImageGeneric[1]                          = loadingHintImageLockerroom[1];

			// Index 2 >> Track
			loadingHintTitleGeneric[2]                          = loadingHintTitleTrack[0];
			// Generic slot 2 comes from track slot 0, the only track hint.
			loadingHintDescriptionGeneric[2]                    = loadingHintDescriptionTrack[0];
			loadingHintImageGeneric[2]                          = loadingHintImageTrack[0];

			// Indexes 3, 4, 5, 6, 7, 8 >> Amazon
			loadingHintTitleGeneric[3]                          = loadingHintTitleAmazon[0];
			// For Amazon, generic index = 3 + Amazon index, for example Amazon 0 goes to generic 3
			// and Amazon 5 to generic 8.
			loadingHintDescriptionGeneric[3]                    = loadingHintDescriptionAmazon[0];
			loadingHintImageGeneric[3]                          = loadingHintImageAmazon[0];

			// Amazon 1 goes to generic 4.
			loadingHintTitleGeneric[4]                          = loadingHintTitleAmazon[1];
			loadingHintDescriptionGeneric[4]                    = loadingHintDescriptionAmazon[1];
			loadingHintImageGeneric[4]                          = loadingHintImageAmazon[1];

			// Amazon 2 goes to generic 5, carrying its green color tag with it.
			loadingHintTitleGeneric[5]                          = loadingHintTitleAmazon[2];
			loadingHintDescriptionGeneric[5]                    = loadingHintDescriptionAmazon[2];
			loadingHintImageGeneric[5]                          = loadingHintImageAmazon[2];

			// Amazon 3 goes to generic 6, also with the green tag.
			loadingHintTitleGeneric[6]                          = loadingHintTitleAmazon[3];
			loadingHintDescriptionGeneric[6]                    = loadingHintDescriptionAmazon[3];
			loadingHintImageGeneric[6]                          = loadingHintImageAmazon[3];

			// Amazon 4 goes to generic 7.
			loadingHintTitleGeneric[7]                          = loadingHintTitleAmazon[4];
			loadingHintDescriptionGeneric[7]                    = loadingHintDescriptionAmazon[4];
			loadingHintImageGeneric[7]                          = loadingHintImageAmazon[4];

			// Amazon 5 goes to generic 8, the last Amazon slot in the generic list.
			loadingHintTitleGeneric[8]                          = loadingHintTitleAmazon[5];
			loadingHintDescriptionGeneric[8]                    = loadingHintDescriptionAmazon[5];
			loadingHintImageGeneric[8]                          = loadingHintImageAmazon[5];

			// Indexes 9, 10, 11, 12 >> Zombie
			loadingHintTitleGeneric[9]                          = loadingHintTitleZombie[0];
			// For zombie, generic index = 9 + zombie index, for example zombie 0 goes to generic 9
			// and zombie 3 to generic 12.
			loadingHintDescriptionGeneric[9]                    = loadingHintDescriptionZombie[0];
			loadingHintImageGeneric[9]                          = loadingHintImageZombie[0];

			// Zombie 1 goes to generic 10, carrying its purple color tag with it.
			loadingHintTitleGeneric[10]                         = loadingHintTitleZombie[1];
			loadingHintDescriptionGeneric[10]                   = loadingHintDescriptionZombie[1];
			loadingHintImageGeneric[10]                         = loadingHintImageZombie[1];

			// Zombie 2 goes to generic 11.
			loadingHintTitleGeneric[11]                         = loadingHintTitleZombie[2];
			loadingHintDescriptionGeneric[11]                   = loadingHintDescriptionZombie[2];
			loadingHintImageGeneric[11]                         = loadingHintImageZombie[2];

			// Zombie 3 goes to generic 12, the last copied slot.
			loadingHintTitleGeneric[12]                         = loadingHintTitleZombie[3];
			loadingHintDescriptionGeneric[12]                   = loadingHintDescriptionZombie[3];
			loadingHintImageGeneric[12]                         = loadingHintImageZombie[3];

			// Indexes 13, 14 >> Toy
			loadingHintTitleGeneric[13]                         = "BLUETOOTH";
			// Slots 13 and 14 are written from literals, not copied, so these toy hints exist only
			// in the generic arrays.
			loadingHintDescriptionGeneric[13]                   = "Press the mat button to enable bluetooth.";
			// Both toy hints share the same image path.
			loadingHintImageGeneric[13]                         = "Textures/Loading/loading_mr_toy";

			// BATTERIES at generic 14 fills the last valid index of the 15-slot arrays.
			loadingHintTitleGeneric[14]                         = "BATTERIES";
			loadingHintDescriptionGeneric[14]                   = "Unresponsive? Try checking the batteries!";
			// Same image path as slot 13.
			loadingHintImageGeneric[14]                         = "Textures/Loading/loading_mr_toy";

		} //END ENGLISH


	} // End Method
		
}
