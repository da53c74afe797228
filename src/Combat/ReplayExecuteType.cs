// Written from the callers of the first commit because the combat engine was not in it.

public enum ReplayExecuteType
{
    ChangeGameSpeed,
}
