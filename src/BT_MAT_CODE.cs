/// <summary>
/// Numbers press, release, button and control codes upward from 0 in declared order, with NONE as
/// -1; inserting or reordering members shifts every later value.
/// </summary>
public enum BT_MAT_CODE
{
    NONE = -1,
    LEFT_PRESSED = 0,
    RIGHT_PRESSED,
    RESET,              // 2
    START,
    GAME,               // 4
    LEFT_RELEASED,      //  5   
    RIGHT_RELEASED,
    POWERUP,            //  7
    POWERUP_RELEASED,   //  8
    LEFT_BUTTON,        //  9
    RIGHT_BUTTON,       // 10
    CENTER_BUTTON,      // 11 pause
}
