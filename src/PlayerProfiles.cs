/*
 * Keeps game settings and player profiles in Unity's PlayerPrefs through static get/set pairs,
 * each of which builds a key string and reads or writes one value. The keys fall into three
 * groups: global values (volumes, current player, mode, story progress per part), per-player
 * fields keyed by a profile id, and best-time records keyed by course level. DeleteCurrentPlayer
 * ties these together. It uses the per-player getters and setters with an AchievementManager to
 * remove one numbered profile slot and close the gap. No code here calls PlayerPrefs.Save.
 */
using UnityEngine;

/// <summary>
/// All state lives in PlayerPrefs under string keys built from ids, so renaming a key string leaves
/// saved data unreachable. A key that was never written reads as 0, 0f or an empty string.
/// </summary>
public static class PlayerProfiles {

	/// <summary>
	/// These are the named values for SetMode. GetMode returns 0 when no mode was ever stored, and
	/// 0 matches neither constant.
	/// </summary>
	public const int MODE_STORY = 1;
	public const int MODE_EVENT = 2;
	
	/// <summary>
	/// Only parts 1–9 are reset. The per-part getter and setter accept any part number.
	/// </summary>
	public static void ClearStoryZombieLevels()
	{
        Debug.Log("=>ClearStoryZombieLevels");
		// The keys are set to zero, not deleted, so later reads give 0 either way. The story keys
		// carry no player id, so this reset applies to every profile at once.
		PlayerPrefs.SetInt("storyZombiePart1", 0);
		PlayerPrefs.SetInt("storyZombiePart2", 0);
		PlayerPrefs.SetInt("storyZombiePart3", 0);
		PlayerPrefs.SetInt("storyZombiePart4", 0);
		PlayerPrefs.SetInt("storyZombiePart5", 0);
		PlayerPrefs.SetInt("storyZombiePart6", 0);
		PlayerPrefs.SetInt("storyZombiePart7", 0);
		PlayerPrefs.SetInt("storyZombiePart8", 0);
		PlayerPrefs.SetInt("storyZombiePart9", 0);
	}

    /// <summary>
    /// Zombie story progress is shared by all profiles. A part above 9 gets a key that
    /// ClearStoryZombieLevels never resets.
    /// </summary>
    public static int GetCompletedStoryZombieLevel(int partLevel)
    {
        // For example, partLevel 3 gives the key "storyZombiePart3".
        string levelString = "storyZombiePart" + partLevel;
        return PlayerPrefs.GetInt(levelString);
    }
    
    /// <summary>
    /// The level is stored as given and is not compared with the stored value, so passing a smaller
    /// number lowers the saved progress.
    /// </summary>
    public static void SetCompletedStoryZombieLevel(int partLevel, int level)
    {
        string levelString = "storyZombiePart" + partLevel;
        PlayerPrefs.SetInt(levelString, level);
    }

	/// <summary>
	/// Reads 0f until a volume has been saved.
	/// </summary>
	public static float GetMusicVolume()
	{
		return PlayerPrefs.GetFloat("musicVolume");
	}

	public static void SetMusicVolume(float argVolume)
	{
		// The value is stored as given, with no clamping to any range.
		PlayerPrefs.SetFloat("musicVolume", argVolume);
	}

	public static float GetSfxVolume()
	{
		// Like the music volume, this reads 0f until a value has been stored under "sfxVolume".
		return PlayerPrefs.GetFloat("sfxVolume");
	}
	
	public static void SetSfxVolume(float argVolume)
	{
		PlayerPrefs.SetFloat("sfxVolume", argVolume);
	}		

	/// <summary>
	/// Only parts 1–9 are reset, matching the keys "storyPart1" to "storyPart9".
	/// </summary>
	public static void ClearStoryLevels()
	{
		// These keys use the "storyPart" prefix, apart from the "storyZombiePart" keys, so this
		// reset and ClearStoryZombieLevels never touch each other's progress. As with the zombie
		// parts, the keys hold no player id.
		PlayerPrefs.SetInt("storyPart1", 0);
		PlayerPrefs.SetInt("storyPart2", 0);
		PlayerPrefs.SetInt("storyPart3", 0);
		PlayerPrefs.SetInt("storyPart4", 0);
		PlayerPrefs.SetInt("storyPart5", 0);
		PlayerPrefs.SetInt("storyPart6", 0);
		PlayerPrefs.SetInt("storyPart7", 0);
		PlayerPrefs.SetInt("storyPart8", 0);
		PlayerPrefs.SetInt("storyPart9", 0);
	}
	
	/// <summary>
	/// For example, partLevel 3 reads "storyPart3". Part numbers above 9 work here but are not
	/// reset by ClearStoryLevels.
	/// </summary>
	public static int GetCompletedStoryLevel(int partLevel)
	{
		string levelString = "storyPart" + partLevel;
		return PlayerPrefs.GetInt(levelString);
	}
	
	public static void SetCompletedStoryLevel(int partLevel, int level)
	{
		string levelString = "storyPart" + partLevel;
		PlayerPrefs.SetInt(levelString, level);
	}
	
    public static void SetCurrentPlayer(int playerId)
    {
        // The stored value is a profile slot number, 1..numProfiles as DeleteCurrentPlayer uses
        // it. This setter does not check it against the profile count.
        string currentPlayerIdString = "playerCurrent";
        PlayerPrefs.SetInt(currentPlayerIdString, playerId);
    }

    /// <summary>
    /// Returns 0 if no current player has ever been set.
    /// </summary>
    public static int GetCurrentPlayer()
    {
        string currentPlayerIdString = "playerCurrent";
        return PlayerPrefs.GetInt(currentPlayerIdString);
    }

    public static void SetMode(int mode)
    {
        // Any int is stored. Only MODE_STORY and MODE_EVENT are named in this class.
        string modeString = "playerMode";
        PlayerPrefs.SetInt(modeString, mode);
    }
    
    public static int GetMode()
    {
        string modeString = "playerMode";
        return PlayerPrefs.GetInt(modeString);
    }

    public static void SetName(int playerId, string name)
    {
        // Per-player keys follow "player{id}{Field}". For example, id 2 gives "player2Name".
        string nameString = "player" + playerId + "Name";
        PlayerPrefs.SetString(nameString, name);
    }

    public static string GetName(int playerId)
    {
        string nameString = "player" + playerId + "Name";
        return PlayerPrefs.GetString(nameString);
    }

    public static void SetSkinId(int playerId, int skin)
    {
        // The key suffix is "Skin", while eyes, shoes, shorts and the two tops use suffixes ending
        // in "Id". Changing a suffix so it matches its method name would leave the saved values
        // under the old key.
        string skinIdStr = "player" + playerId + "Skin";
        PlayerPrefs.SetInt(skinIdStr, skin);
    }

    public static int GetSkinId(int playerId)
    {
        string skinIdStr = "player" + playerId + "Skin";
        return PlayerPrefs.GetInt(skinIdStr);
    }

    public static void SetSocksId(int playerId, int socks)
    {
        string socksIdStr = "player" + playerId + "Socks";
        PlayerPrefs.SetInt(socksIdStr, socks);
    }

    public static int GetSocksId(int playerId)
    {
        string socksIdStr = "player" + playerId + "Socks";
        return PlayerPrefs.GetInt(socksIdStr);
    }

    public static void SetWristbandId(int playerId, int wristband)
    {
        string wristbandIdStr = "player" + playerId + "Wristband";
        PlayerPrefs.SetInt(wristbandIdStr, wristband);
    }

    public static int GetWristbandId(int playerId)
    {
        string wristbandIdStr = "player" + playerId + "Wristband";
        return PlayerPrefs.GetInt(wristbandIdStr);
    }

    public static void SetHatId(int playerId, int hatId)
    {
        string hatIdStr = "player" + playerId + "Hat";
        PlayerPrefs.SetInt(hatIdStr, hatId);
    }

    public static int GetHatId(int playerId)
    {
        string hatIdStr = "player" + playerId + "Hat";
        return PlayerPrefs.GetInt(hatIdStr);
    }
    
    public static void SetHairColId(int playerId, int col)
    {
        string hairColStr = "player" + playerId + "HairCol";
        PlayerPrefs.SetInt(hairColStr, col);
    }

    public static int GetHairColId(int playerId)
    {
        string hairColStr = "player" + playerId + "HairCol";
        return PlayerPrefs.GetInt(hairColStr);
    }
    
    public static void SetEyesId(int playerId, int eyesId)
    {
        // The suffix here is "EyesId", not "Eyes". Getter and setter must build the same string.
        string eyesString = "player" + playerId + "EyesId";
        PlayerPrefs.SetInt(eyesString, eyesId);
    }

    public static int GetEyesId(int playerId)
    {
        string eyesString = "player" + playerId + "EyesId";
        return PlayerPrefs.GetInt(eyesString);
    }

    public static void SetHairStyleId(int playerId, int style)
    {
        string hairStyleStr = "player" + playerId + "HairStyle";
        PlayerPrefs.SetInt(hairStyleStr, style);
    }

    public static int GetHairStyleId(int playerId)
    {
        string hairStyleStr = "player" + playerId + "HairStyle";
        return PlayerPrefs.GetInt(hairStyleStr);
    }
    
    public static void SetGender(int playerId, int gender)
    {
        string genderString = "player" + playerId + "Gender";
        PlayerPrefs.SetInt(genderString, gender);
    }

    public static int GetGender(int playerId)
    {
        string genderString = "player" + playerId + "Gender";
        return PlayerPrefs.GetInt(genderString);
    }

    public static void SetCoinCount(int playerId, int coinCount)
    {
        // Coins are one int per profile, with no bounds check here. Totals are stored as given.
        string coinCountString = "player" + playerId + "CoinCount";
        PlayerPrefs.SetInt(coinCountString, coinCount);
    }

    public static int GetCoinCount(int playerId)
    {
        string coinCountString = "player" + playerId + "CoinCount";
        return PlayerPrefs.GetInt(coinCountString);
    }

	public static void SetShoesId(int playerId, int shoesId)
	{
		string shoesIDstring = "player" + playerId + "ShoesId"; 
		PlayerPrefs.SetInt(shoesIDstring, shoesId); 
	}
	
	public static int GetShoesId(int playerId)
	{
		string shoesIDstring = "player" + playerId + "ShoesId"; 
		return PlayerPrefs.GetInt(shoesIDstring); 
	}

	public static void SetShortsId(int playerId, int shortsId)
	{
		string shortsIDstring = "player" + playerId + "ShortsId"; 
		PlayerPrefs.SetInt(shortsIDstring, shortsId); 
	}
	
	public static int GetShortsId(int playerId)
	{
		string shortsIDstring = "player" + playerId + "ShortsId"; 
		return PlayerPrefs.GetInt(shortsIDstring); 
	}

	public static void SetTopId(int playerId, int topId)
	{
		string topIDstring = "player" + playerId + "TopId"; 
		PlayerPrefs.SetInt(topIDstring, topId); 
	}
	
	public static int GetTopId(int playerId)
	{
		string topIDstring = "player" + playerId + "TopId"; 
		return PlayerPrefs.GetInt(topIDstring); 
	}

	public static void SetTshirtTopId(int playerId, int topId)
	{
		// The t-shirt id lives under its own "TshirtTopId" key, next to "TopId", so a profile
		// keeps both. ZeroOutPlayerData and the delete loop handle both.
		string tshirtIDstring = "player" + playerId + "TshirtTopId"; 
		PlayerPrefs.SetInt(tshirtIDstring, topId); 
	}
	
	public static int GetTshirtTopId(int playerId)
	{
		string tshirtIDstring = "player" + playerId + "TshirtTopId"; 
		return PlayerPrefs.GetInt(tshirtIDstring); 
	}

	public static void SetPlayerCurrentRaceCourse(int playerId, int level)
	{
		// "CourseLevel" and "LastCompleted" are independent keys. No code here keeps the current
		// course and the last completed course in any order relative to each other.
		string playerCourseLevel = "player" + playerId + "CourseLevel"; 
		PlayerPrefs.SetInt(playerCourseLevel, level); 
	}
	
	public static int GetPlayerCurrentRaceCourse(int playerId)
	{
		string playerCourseLevel = "player" + playerId + "CourseLevel"; 
		return PlayerPrefs.GetInt(playerCourseLevel); 
	}
	
	public static void SetPlayerLastCompletedRaceCourse(int playerId, int level)
	{
		string lastCompletedCourseLevel = "player" + playerId + "LastCompleted"; 
		PlayerPrefs.SetInt(lastCompletedCourseLevel, level); 
	}
	
	public static int GetPlayerLastCompletedRaceCourse(int playerId)
	{
		string lastCompletedCourseLevel = "player" + playerId + "LastCompleted"; 
		return PlayerPrefs.GetInt(lastCompletedCourseLevel); 
	}

    public static void DeleteAchievementData(AchievementManager argAchievementManager, int playerId)
    {
        // PlayerProfiles keeps no AchievementManager of its own, so each caller passes in the
        // instance whose data is keyed by this profile id.
        argAchievementManager.DeleteAchievementData(playerId);  
    }

	/// <summary>
	/// Best times and names are keyed by level only, so they are shared across all profiles. For
	/// example, level 4 gives "ZombieLevel4Time" and "ZombieLevel4Name".
	/// </summary>
	public static void SetBestZombieCourseTimeName(int level, float time, string name)
	{
		// The time is written first, then the name, as two separate keys. No comparison with the
		// stored record is made, so the caller decides whether the time is a new best. An unset
		// record reads 0f.
		SetBestZombieCourseTime(level, time);
		SetBestZombieCourseName(level, name);
	}
	
	public static void SetBestZombieCourseTime(int level, float time)
	{
		string zombieLevelTimeString = "ZombieLevel" + level + "Time"; 
		PlayerPrefs.SetFloat(zombieLevelTimeString, time);	
	}
	
	public static float GetBestZombieCourseTime(int level)
	{
		string zombieLevelTimeString = "ZombieLevel" + level + "Time"; 
		return PlayerPrefs.GetFloat(zombieLevelTimeString);	
	}
	
	public static void SetBestZombieCourseName(int level, string name)
	{
		string zombieLevelNameString = "ZombieLevel" + level + "Name";
		PlayerPrefs.SetString(zombieLevelNameString, name);	
	}
	
	public static string GetBestZombieCourseName(int level)
	{
		string zombieLevelNameString = "ZombieLevel" + level + "Name";
		return PlayerPrefs.GetString(zombieLevelNameString);	
	}

	/// <summary>
	/// Same layout as the zombie records, with keys such as "AmazonLevel4Time".
	/// </summary>
	public static void SetBestAmazonCourseTimeName(int level, float time, string name)
	{
		// Amazon records behave like the zombie ones: two keys are written unconditionally, and
		// the caller decides whether the time beats the stored one.
		SetBestAmazonCourseTime(level, time);
		SetBestAmazonCourseName(level, name);
	}
	
	public static void SetBestAmazonCourseTime(int level, float time)
	{
		string amazonLevelTimeString = "AmazonLevel" + level + "Time";
		PlayerPrefs.SetFloat(amazonLevelTimeString, time);	
	}
	
	public static float GetBestAmazonCourseTime(int level)
	{
		string amazonLevelTimeString = "AmazonLevel" + level + "Time";
		return PlayerPrefs.GetFloat(amazonLevelTimeString);	
	}
	
	public static void SetBestAmazonCourseName(int level, string name)
	{
		string amazonLevelNameString = "AmazonLevel" + level + "Name";
		PlayerPrefs.SetString(amazonLevelNameString, name);	
	}
	
	public static string GetBestAmazonCourseName(int level)
	{
		string amazonLevelNameString = "AmazonLevel" + level + "Name";
		return PlayerPrefs.GetString(amazonLevelNameString);	
	}

    /// <summary>
    /// Appearance ids reset to 1, while coins and both course values reset to 0. Achievement data
    /// is not touched here.
    /// </summary>
    public static void ZeroOutPlayerData(int argPlayerProfile)
    {
        // These 16 writes cover the same per-player fields that the DeleteCurrentPlayer loop
        // copies. A new per-player field must be added to both lists, or it will survive a reset
        // or stay behind when profiles shift. Story progress, best times, numProfiles and
        // playerCurrent are not changed.
        PlayerProfiles.SetName(argPlayerProfile, string.Empty);
        PlayerProfiles.SetSkinId(argPlayerProfile, 1);
        PlayerProfiles.SetSocksId(argPlayerProfile, 1);
        PlayerProfiles.SetWristbandId(argPlayerProfile, 1);
        PlayerProfiles.SetHatId(argPlayerProfile, 1);
        PlayerProfiles.SetHairStyleId(argPlayerProfile, 1);
        PlayerProfiles.SetHairColId(argPlayerProfile, 1);
        PlayerProfiles.SetEyesId(argPlayerProfile, 1);
        PlayerProfiles.SetGender(argPlayerProfile, 1);
        PlayerProfiles.SetShoesId(argPlayerProfile, 1);
        PlayerProfiles.SetShortsId(argPlayerProfile, 1);
        PlayerProfiles.SetTopId(argPlayerProfile, 1);
        PlayerProfiles.SetTshirtTopId(argPlayerProfile, 1);
        PlayerProfiles.SetCoinCount(argPlayerProfile, 0);
        PlayerProfiles.SetPlayerCurrentRaceCourse(argPlayerProfile, 0);
        PlayerProfiles.SetPlayerLastCompletedRaceCourse(argPlayerProfile, 0);      
    }

    /// <summary>
    /// Profiles occupy slots 1..numProfiles. -1 means the current player. The removed slot is
    /// filled by shifting every higher profile down one place, then the count drops by one.
    /// </summary>
    public static void DeleteCurrentPlayer(AchievementManager argAchievementManager, int argSelectedProfile = -1)
    {
        int profile;

        // -1 is the only sentinel. Any other value is used as the slot number without a range
        // check against numProfiles.
        if (argSelectedProfile == -1)
            profile = GetCurrentPlayer();
        else
            profile = argSelectedProfile;

        // Clears the removed slot's achievements before the loop moves higher slots' achievements
        // down.
        DeleteAchievementData(argAchievementManager, profile);

        // A count that was never written reads as 0.
        int numProfiles = PlayerPrefs.GetInt("numProfiles");
        // With a single profile, slot 1 is reset and made current. The loop below then runs zero
        // times because profile and numProfiles are both 1, and the count becomes 0.
        if (numProfiles == 1)
        {
            // Here numProfiles is 1, so slot 1 is reset and made current whichever profile number
            // was passed in.
            PlayerProfiles.SetCurrentPlayer(numProfiles);
            ZeroOutPlayerData(numProfiles);
        }

        // Ascending order matters: slot i+1 is always read before anything writes to it. For
        // example, deleting 2 of 3 copies slot 3 into 2. Slot 3's keys stay stored, and only the
        // lowered count hides them.
        for (int i = profile; i < numProfiles; ++i)
        {
            // Each iteration moves achievements for slot i+1 into slot i first, then copies the
            // profile fields the same way.
            argAchievementManager.TransferDownwardAchievementData(i);

            // For example, with i = 2, the name stored under "player3Name" is written to
            // "player2Name".
            string playerName = GetName(i + 1);
            PlayerProfiles.SetName(i, playerName);

            int skinId = GetSkinId(i + 1);
            PlayerProfiles.SetSkinId(i, skinId);

            int socksId = PlayerProfiles.GetSocksId(i + 1);
            PlayerProfiles.SetSocksId(i, socksId);

            int wristbandId = GetWristbandId(i + 1);
            SetWristbandId(i, wristbandId);

            int hatId = GetHatId(i + 1);
            PlayerProfiles.SetHatId(i, hatId);

            int hairId = GetHairStyleId(i + 1);
            PlayerProfiles.SetHairStyleId(i, hairId);

            int hairColId = GetHairColId(i + 1);
            PlayerProfiles.SetHairColId(i, hairColId);

            int eyesId = GetEyesId(i + 1);
            PlayerProfiles.SetEyesId(i, eyesId);

            int gender = GetGender(i + 1);
            PlayerProfiles.SetGender(i, gender);

            int shoesId = GetShoesId(i + 1);
            PlayerProfiles.SetShoesId(i, shoesId);

            int shortsId = GetShortsId(i + 1);
            PlayerProfiles.SetShortsId(i, shortsId);

            int topId = GetTopId(i + 1);
            PlayerProfiles.SetTopId(i, topId);

            int tshirtTopId = GetTshirtTopId(i + 1);
            PlayerProfiles.SetTshirtTopId(i, tshirtTopId);

            int coinCount = GetCoinCount(i + 1);
            PlayerProfiles.SetCoinCount(i, coinCount);

            int playerCurrentLevel = GetPlayerCurrentRaceCourse(i + 1);
            PlayerProfiles.SetPlayerCurrentRaceCourse(i, playerCurrentLevel);

            int playerCompletedLevel = GetPlayerLastCompletedRaceCourse(i + 1);
            PlayerProfiles.SetPlayerLastCompletedRaceCourse(i, playerCompletedLevel);
        }

        // Written last, after all copies, so the stored count covers only the shifted slots.
        numProfiles -= 1;
        PlayerPrefs.SetInt("numProfiles", numProfiles);
        // The current player changes only when it now points past the last slot. For example, with
        // 3 profiles, current 3 and slot 3 deleted, the loop runs zero times, the count becomes 2,
        // and current is set to 2. When the count drops to 0, current stays at 1 from the
        // single-profile branch above.
        if (numProfiles > 0 && GetCurrentPlayer() > numProfiles)
            PlayerProfiles.SetCurrentPlayer(numProfiles);
    }
}
