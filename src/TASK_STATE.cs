/// <summary>
/// A task's state as the server sends it (TaskUnit.state): 1 unfinished, 2 done and waiting to be
/// claimed, 3 claimed, as the task screens read it.
/// </summary>
public enum TASK_STATE
{
	TS_UNFINISH = 1,
	TS_CANREWAED = 2,
	TS_GET = 3
}
