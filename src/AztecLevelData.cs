/*
 * Holds six fixed track layouts as arrays of segment codes and exposes one at a time through
 * trackRoute. CreateLevels must run first to build the six private arrays. SetLevel then points
 * trackRoute at the array for the requested level, and callers read segment codes from it in order
 * from index 0. Each code is one of the TRACK_ constants below. Every layout puts TRACK_FINISH
 * five entries before its end, followed by four TRACK_GROUND_1 entries, so ground continues past
 * the finish.
 */
using UnityEngine;

public class AztecLevelData : MonoBehaviour
{
    /// <summary>
    /// The route in use. It is null until SetLevel gets a level from 1 to 6. After that it refers
    /// to the same array object as the matching trackRoute0N field, so writing into it changes that
    /// stored layout.
    /// </summary>
    public int[] trackRoute;
    /// <summary>
    /// Layouts for levels 1 to 6 in order. Each is filled in by CreateLevels and is null before it
    /// runs.
    /// </summary>
    private int[] trackRoute01;
    private int[] trackRoute02;
    private int[] trackRoute03;
    private int[] trackRoute04;
    private int[] trackRoute05;
    private int[] trackRoute06;

    /// <summary>
    /// Segment codes stored in the route arrays. Routes 5 and 6 write these as plain numbers, so
    /// there 11 is TRACK_FINISH and 19 is TRACK_POST_DOUBLE.
    /// </summary>
    public const int TRACK_GROUND_1 = 0;
    public const int TRACK_GROUND_2 = 1;
    public const int TRACK_GROUND_3 = 2;
    public const int TRACK_UP = 3;
    public const int TRACK_DOWN = 4;
    public const int TRACK_ZIP_LINE = 5;
    public const int TRACK_RAVINE = 6;
    public const int TRACK_WP_1 = 7;
    public const int TRACK_WP_2 = 8;
    public const int TRACK_WP_3 = 9;
    public const int TRACK_STONES = 10;
    public const int TRACK_FINISH = 11;
    public const int TRACK_STONES_MOVE = 12;
    public const int TRACK_RAISED = 13;
    public const int TRACK_GROUND_3_OVER = 14;
    public const int TRACK_GROUND_2_UNDER = 15;
    public const int TRACK_GROUND_THROUGH = 16;
    public const int TRACK_GROUND_DOUBLE = 17;
    public const int TRACK_EMPTY = 18;
    public const int TRACK_POST_DOUBLE = 19;
    public const int TRACK_DOUBLE_OBSTACLE = 20;
    public const int TRACK_PITFALL = 21;
    public const int TRACK_BLOWDARTS = 22;
    public const int TRACK_RAVINE_BALANCE = 23;
    public const int TRACK_LILLY_PADS = 24;

    /// <summary>
    /// Display names for levels 1 to 6; this class does not read them itself.
    /// </summary>
    public const string levelName1 = "JUNGLE JOG";
    public const string levelName2 = "TOUGH TRAIL";
    public const string levelName3 = "HILL CLIMB";
    public const string levelName4 = "SUMMIT ATTACK";
    public const string levelName5 = "PERIL PATH";
    public const string levelName6 = "MOUNTAIN CLIMB";

    public AztecLevelData()
    {
    }

    // Use this for initialization
    void Start()
    {
    }

    /// <summary>
    /// Selects the route for levels 1 to 6; any other value leaves trackRoute as it was. Whatever
    /// the branch, trackRoute ends up referring to the stored layout itself, not to a copy. If
    /// CreateLevels has not run, reading the stored array's Length throws a NullReferenceException.
    /// </summary>
    public void SetLevel(int level)
    {
        if(level == 1)
        {
            trackRoute = new int[trackRoute01.Length];
            trackRoute = trackRoute01;
        }
        else if(level == 2)
        {
            trackRoute = new int[trackRoute02.Length];
            trackRoute = trackRoute02;
        }
        else if(level == 3)
        {
            trackRoute = new int[trackRoute03.Length];
            trackRoute = trackRoute03;
        }
        else if(level == 4)
        {
            trackRoute = new int[trackRoute04.Length];
            trackRoute = trackRoute04;
        }
        else if (level == 5)
        {
            trackRoute = new int[trackRoute05.Length];
            trackRoute = trackRoute05;
        }
        else if (level == 6)
        {
            trackRoute = new int[trackRoute06.Length];
            trackRoute = trackRoute06;
        }
    }

    /// <summary>
    /// Builds all six layouts from scratch, with 25, 20, 15, 19, 34 and 29 entries. Calling it
    /// again replaces the stored arrays, but a trackRoute chosen earlier keeps the old array.
    /// </summary>
    public void CreateLevels()
    {
        // Level 1 mixes ground pieces with under and over obstacles, blow darts, a pitfall, posts
        // and a double obstacle.
        trackRoute01 = new int[25]; 
        trackRoute01[0] = TRACK_GROUND_1;
        trackRoute01[1] = TRACK_GROUND_2;
        trackRoute01[2] = TRACK_GROUND_3;
        trackRoute01[3] = TRACK_GROUND_2;
        trackRoute01[4] = TRACK_GROUND_1;
        trackRoute01[5] = TRACK_GROUND_2_UNDER;
        trackRoute01[6] = TRACK_GROUND_2;
        trackRoute01[7] = TRACK_GROUND_3;
        trackRoute01[8] = TRACK_GROUND_3_OVER;
        trackRoute01[9] = TRACK_GROUND_2;
        trackRoute01[10] = TRACK_GROUND_3;
        trackRoute01[11] = TRACK_BLOWDARTS;
        trackRoute01[12] = TRACK_GROUND_2;
        trackRoute01[13] = TRACK_GROUND_3;
        trackRoute01[14] = TRACK_PITFALL;
        trackRoute01[15] = TRACK_POST_DOUBLE;
        trackRoute01[16] = TRACK_GROUND_1;
        trackRoute01[17] = TRACK_DOUBLE_OBSTACLE;
        trackRoute01[18] = TRACK_GROUND_2;
        trackRoute01[19] = TRACK_GROUND_3;
        // Finish index is Length minus 5, here 25 - 5 = 20; the same rule holds for every route
        // below.
        trackRoute01[20] = TRACK_FINISH;
        trackRoute01[21] = TRACK_GROUND_1;
        trackRoute01[22] = TRACK_GROUND_1;
        trackRoute01[23] = TRACK_GROUND_1;
        trackRoute01[24] = TRACK_GROUND_1;

        // Level 2 sets under and over obstacles at indices 5, 8, 11 and 13 between runs of ground
        // 3, with the finish at index 15 of 20.
        trackRoute02 = new int[20];
        trackRoute02[0] = TRACK_GROUND_1;
        trackRoute02[1] = TRACK_GROUND_2;
        trackRoute02[2] = TRACK_GROUND_1;
        trackRoute02[3] = TRACK_GROUND_1;
        trackRoute02[4] = TRACK_GROUND_3;
        trackRoute02[5] = TRACK_GROUND_2_UNDER;
        trackRoute02[6] = TRACK_GROUND_3;
        trackRoute02[7] = TRACK_GROUND_3;
        trackRoute02[8] = TRACK_GROUND_3_OVER;
        trackRoute02[9] = TRACK_GROUND_3;
        trackRoute02[10] = TRACK_GROUND_3;
        trackRoute02[11] = TRACK_GROUND_2_UNDER;
        trackRoute02[12] = TRACK_GROUND_3;
        trackRoute02[13] = TRACK_GROUND_3_OVER;
        trackRoute02[14] = TRACK_GROUND_2;
        trackRoute02[15] = TRACK_FINISH;
        trackRoute02[16] = TRACK_GROUND_1;
        trackRoute02[17] = TRACK_GROUND_1;
        trackRoute02[18] = TRACK_GROUND_1;
        trackRoute02[19] = TRACK_GROUND_1;

        // Level 3 wraps a ground 3 piece and a TRACK_GROUND_THROUGH piece each in a TRACK_UP and
        // TRACK_DOWN pair; the finish is at index 10 of 15.
        trackRoute03 = new int[15];
        trackRoute03[0] = TRACK_GROUND_1;
        trackRoute03[1] = TRACK_GROUND_2;
        trackRoute03[2] = TRACK_UP;
        trackRoute03[3] = TRACK_GROUND_3;
        trackRoute03[4] = TRACK_DOWN;
        trackRoute03[5] = TRACK_GROUND_2;
        trackRoute03[6] = TRACK_UP;
        trackRoute03[7] = TRACK_GROUND_THROUGH;
        trackRoute03[8] = TRACK_DOWN;
        trackRoute03[9] = TRACK_GROUND_2;
        trackRoute03[10] = TRACK_FINISH;
        trackRoute03[11] = TRACK_GROUND_1;
        trackRoute03[12] = TRACK_GROUND_1;
        trackRoute03[13] = TRACK_GROUND_1;
        trackRoute03[14] = TRACK_GROUND_1;

        // Level 4 has five TRACK_UP pieces, at indices 2, 4, 6, 8 and 10, and no TRACK_DOWN piece;
        // the finish is at index 14 of 19.
        trackRoute04 = new int[19];
        trackRoute04[0] = TRACK_GROUND_1;
        trackRoute04[1] = TRACK_GROUND_2;
        trackRoute04[2] = TRACK_UP;
        trackRoute04[3] = TRACK_GROUND_2;
        trackRoute04[4] = TRACK_UP;
        trackRoute04[5] = TRACK_GROUND_THROUGH;
        trackRoute04[6] = TRACK_UP;
        trackRoute04[7] = TRACK_GROUND_2;
        trackRoute04[8] = TRACK_UP;
        trackRoute04[9] = TRACK_GROUND_3;
        trackRoute04[10] = TRACK_UP;
        trackRoute04[11] = TRACK_GROUND_1;
        trackRoute04[12] = TRACK_DOUBLE_OBSTACLE;
        trackRoute04[13] = TRACK_GROUND_3;
        trackRoute04[14] = TRACK_FINISH;
        trackRoute04[15] = TRACK_GROUND_1;
        trackRoute04[16] = TRACK_GROUND_1;
        trackRoute04[17] = TRACK_GROUND_1;
        trackRoute04[18] = TRACK_GROUND_1;

        // Level 5 uses numeric codes. 15 and 14 are the under and over pieces, 22 blow darts, 10
        // stones, 20 double obstacle, 23 ravine balance, 21 pitfall, 16 ground through and 24 lily
        // pads. The 11 at index 29 is the finish.
        trackRoute05 = new int[34];
        trackRoute05[0] = 0;
        trackRoute05[1] = 1;
        trackRoute05[2] = 2;
        trackRoute05[3] = 1;
        trackRoute05[4] = 0;
        trackRoute05[5] = 15;
        trackRoute05[6] = 1;
        trackRoute05[7] = 14;
        trackRoute05[8] = 0;
        trackRoute05[9] = 22;
        trackRoute05[10] = 1;
        trackRoute05[11] = 2;
        trackRoute05[12] = 10;
        trackRoute05[13] = 19;
        trackRoute05[14] = 1;
        trackRoute05[15] = 0;
        trackRoute05[16] = 20;
        trackRoute05[17] = 1;
        trackRoute05[18] = 2;
        trackRoute05[19] = 23;
        trackRoute05[20] = 19;
        trackRoute05[21] = 0;
        trackRoute05[22] = 21;
        trackRoute05[23] = 19;
        trackRoute05[24] = 16;
        trackRoute05[25] = 0;
        trackRoute05[26] = 24;
        trackRoute05[27] = 19;
        trackRoute05[28] = 2;
        trackRoute05[29] = 11;
        trackRoute05[30] = 0;
        trackRoute05[31] = 0;
        trackRoute05[32] = 0;
        trackRoute05[33] = 0;

        // Level 6 is mostly runs of 3 (TRACK_UP) separated by ground, 16 (ground through) and 20
        // (double obstacle) pieces. Like level 4 it has no 4 (TRACK_DOWN), and the 11 at index 24
        // is the finish.
        trackRoute06 = new int[29];
        trackRoute06[0] = 0;
        trackRoute06[1] = 1;
        trackRoute06[2] = 3;
        trackRoute06[3] = 3;
        trackRoute06[4] = 3;
        trackRoute06[5] = 0;
        trackRoute06[6] = 16;
        trackRoute06[7] = 3;
        trackRoute06[8] = 3;
        trackRoute06[9] = 3;
        trackRoute06[10] = 2;
        trackRoute06[11] = 20;
        trackRoute06[12] = 1;
        trackRoute06[13] = 3;
        trackRoute06[14] = 3;
        trackRoute06[15] = 3;
        trackRoute06[16] = 2;
        trackRoute06[17] = 3;
        trackRoute06[18] = 16;
        trackRoute06[19] = 3;
        trackRoute06[20] = 0;
        trackRoute06[21] = 3;
        trackRoute06[22] = 3;
        trackRoute06[23] = 2;
        trackRoute06[24] = 11;
        trackRoute06[25] = 0;
        trackRoute06[26] = 0;
        trackRoute06[27] = 0;
        trackRoute06[28] = 0;
    }
}
