/*
 * Lists every achievement as an enum constant, together with a separate enum of achievement
 * categories, and closes each with a count sentinel. The achievements are grouped by counter, with
 * rising thresholds, then come per-item collections, named rescues, special awards and tutorial
 * completions. The two enums declare no mapping between an achievement and its category.
 */
using UnityEngine;
using System;

// Constants for Enum is the Achievement Name as seen from the in game Achievments menu
public enum ACHIEVEMENTS
{
    /// <summary>
    /// Numbering is implicit, so STEPS_100 is 0 and each later member is one higher than the one
    /// before.
    /// </summary>
    STEPS_100,
    STEPS_500,
    STEPS_1000,
    STEPS_5000,
    STEPS_10000,
    STEPS_50000,
    STEPS_100000,
    STEPS_250000,
    STEPS_500000,
    STEPS_1000000,
    STEPS_LIFETIME,

    JUMPS_10,
    JUMPS_25,
    JUMPS_50,
    JUMPS_100,
    JUMPS_250,
    JUMPS_500,
    JUMPS_1000,
    JUMPS_LIFETIME,

    MUDSLIDE_20,
    MUDSLIDE_50,
    MUDSLIDE_500,

    COINS_1000,
    COINS_5000,
    COINS_10000,
    COINS_50000,

    COINS_SPENT_500,
    COINS_SPENT_1000,
    COINS_SPENT_2500,
    COINS_SPENT_5000,

    MIGHTY_RUNS_1,
    MIGHTY_RUNS_5,
    MIGHTY_RUNS_10,
    MIGHTY_RUNS_100,

    ZOMBIES_BASHED_10,
    ZOMBIES_BASHED_25,
    ZOMBIES_BASHED_50,
    ZOMBIES_BASHED_100,
    ZOMBIES_BASHED_500,
    ZOMBIES_BASHED_5000,
    ZOMBIES_BASHED_LIFETIME,

    ESCAPES_1,
    ESCAPES_5,
    ESCAPES_10,
    ESCAPES_25,

    LEVELS_COMPLETED_5,
    LEVELS_COMPLETED_10,
    LEVELS_COMPLETED_25,
    LEVELS_COMPLETED_50,
    LEVELS_COMPLETED_100,

    AMAZON_COMPLETED_1,
    AMAZON_COMPLETED_5,
    AMAZON_COMPLETED_10,
    AMAZON_COMPLETED_50,

    ZOMBIE_COMPLETED_1,
    ZOMBIE_COMPLETED_5,
    ZOMBIE_COMPLETED_10,
    ZOMBIE_COMPLETED_50,

    GOLD_MEDALS_1,
    GOLD_MEDALS_5,
    GOLD_MEDALS_10,
    GOLD_MEDALS_25,

    COLLECTED_TOTEM_ARMADILLO,
    COLLECTED_TOTEM_DOLPHIN,
    COLLECTED_TOTEM_DRAGON,
    COLLECTED_TOTEM_FISH,
    COLLECTED_TOTEM_HIPPO,
    COLLECTED_TOTEM_OWL,
    COLLECTED_TOTEM_PARROT,
    COLLECTED_TOTEM_SALAMANDER,
    COLLECTED_TOTEM_SNAKE,
    COLLECTED_TOTEM_TIGER,
    COLLECTED_TOTEM_TURTLE,
    COLLECTED_TOTEM_WOLF,
    COLLECTED_TOTEM_AMAZON_SHOES,
    COLLECTED_TOTEM_AMAZON_HEADDRESS,
    COLLECTED_TOTEM_AMAZON_SHORTS,
    COLLECTED_TOTEM_TOETEE,

    RESCUED_KID_NICK_1,
    RESCUED_KID_PHILIP_2,
    RESCUED_KID_STEVEN_3,
    RESCUED_KID_OLI_4,
    RESCUED_KID_ROBERTO_5,
    RESCUED_KID_VALERIE_6,
    RESCUED_KID_TAMMY_7,
    RESCUED_KID_SUNITA_8,
    RESCUED_KID_JILL_9,
    RESCUED_KID_CARLOS_10,
    RESCUED_KID_PAULO_11,
    RESCUED_KID_DAN_12,
    RESCUED_KID_CINDY_13,
    RESCUED_KID_RACHEL_14,

    RUNNER_IN_TRAINING,
    STAIR_MASTER,
    ARTIFACT_COLLECTOR,
    KID_SAVIOR,

    TUTORIAL_LOG_BALANCE,
    TUTORIAL_SLIDE_UNDER,
    TUTORIAL_SPIDERWEBS,
    TUTORIAL_ZOMBIE_SNEAKING,
    TUTORIAL_ZOMBIE_BASH,

    /// <summary>
    /// This is not an achievement. Because numbering starts at 0, its value equals the number of
    /// members above it, so it serves as the count. New achievements belong above it, and inserting
    /// one mid-list changes the integer value of every member after it.
    /// </summary>
    NUM_OF_ACHIEVEMENTS
}

public enum ACHIEVEMENT_TYPE
{
    STEPS,
    JUMPS,
    SLIDES,
    COINS,
    COINS_SPENT,
    MIGHTY_RUNS,
    ZOMBIES_BASHED,
    ESCAPES,
    LEVELS_COMPLETED,
    AMAZON_COMPLETION,
    ZOMBIE_COMPLETION,
    GOLD_MEDALS_WON,
    TOTEMS,
    RESCUED_KIDS,
    SPECIAL,
    OTHER,
    TUTORIAL,

    /// <summary>
    /// This is a count sentinel for the categories and equals the number of members before it. Add
    /// new categories above it.
    /// </summary>
    NUM_OF_TYPES
}
