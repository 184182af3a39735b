/// <summary>
/// Quest states, compared as (int) with QuestBase._state: a fresh 0 is WAIT (the cool-down).
/// </summary>
public enum EQUEST
{
    WAIT,
    ING,
    DONE,
}
