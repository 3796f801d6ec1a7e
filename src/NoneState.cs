/// <summary>
/// The empty state: the FSM rests here when it has nothing to do.
/// </summary>
public class NoneState : FSMState
{
}
